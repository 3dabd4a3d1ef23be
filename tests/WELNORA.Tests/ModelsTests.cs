/*
 * Builds QCommand objects from a one-row DataTable whose columns use the program's Chinese names,
 * then checks the command string each operation type gives, the parse failures, the independence
 * of Clone, and QTabLine's live view of a command.
 */
using System;
using System.Data;
using WELNORA.Models;
using Xunit;

namespace WELNORA.Tests
{
    public class ModelsTests
    {
        /// <summary>
        /// All ten columns are strings; only the operation type, the hidden flag and the command
        /// type vary between tests.
        /// </summary>
        private static DataRow Row(string operType, string hidden = "False", string cmdType = "SYSTEMCONFIG")
        {
            var table = new DataTable();
            foreach (string column in new[] { "地址", "指令符", "说明", "隐藏", "指令类型", "指令类别", "操作类型", "操作数0", "操作数1", "操作数2" })
                table.Columns.Add(column);
            return table.Rows.Add("0x10", "VE", "设置速度", hidden, cmdType, "CONFIG", operType, "p0", "1", "500");
        }

        [Theory]
        [InlineData("NULL_OPER", "VE;")]
        [InlineData("ONE_PARAM", "VE1;")]
        [InlineData("TWO_PARAM", "VE1500;")]
        [InlineData("REGISTER", "VE;")]
        public void QCommand_FromRow_GivesCmdStringPerOperType(string operType, string expected)
        {
            // Worked example: operands are p0, 1 and 500. ONE_PARAM gives VE1;, TWO_PARAM gives
            // VE1500;, and NULL_OPER and REGISTER give VE;, so operand 0 never appears in the
            // string.
            var cmd = new QCommand(Row(operType));
            Assert.Equal(expected, cmd.GetCmdString());
            Assert.Equal("VE (设置速度)", cmd.Note);
            Assert.Equal("0x10", cmd.Address);
            Assert.Equal(QCmdType.SYSTEMCONFIG, cmd.CmdType);
            Assert.Equal("p0", cmd.Param0);
            Assert.True(cmd.Visible);
        }

        [Fact]
        public void QCommand_FromRow_HiddenFlagAndBadValues()
        {
            Assert.False(new QCommand(Row("NULL_OPER", "True")).Visible);
            // The hidden column must read as a bool, and an unknown operation type or command type
            // throws ArgumentException.
            Assert.Throws<FormatException>(() => new QCommand(Row("NULL_OPER", "yes")));
            Assert.Throws<ArgumentException>(() => new QCommand(Row("THREE_PARAM")));
            Assert.Throws<ArgumentException>(() => new QCommand(Row("ONE_PARAM", "False", "NOSUCHTYPE")));
        }

        [Fact]
        public void Clone_IsIndependentOfTheOriginal()
        {
            var cmd = new QCommand(Row("TWO_PARAM"));
            var copy = cmd.Clone();
            // Changing the copy's parameters and code leaves the original's string as VE1500;.
            copy.Param1.Value = "2";
            copy.Param2.Value = "800";
            copy.Code = "AC";
            Assert.Equal("AC2800;", copy.GetCmdString());
            Assert.Equal("VE1500;", cmd.GetCmdString());
        }

        [Fact]
        public void QTabLine_ShowsItsCommand()
        {
            var cmd = new QCommand(Row("TWO_PARAM"));
            var line = new QTabLine(cmd);
            Assert.Equal("VE", line.CmdText);
            Assert.Equal("1", line.Param1);
            Assert.Equal("500", line.Param2);
            // 行保存的是指令的引用，修改指令后行内容随之改变
            line.CmdText = "AC";
            Assert.Equal("AC1500;", cmd.GetCmdString());

            // With no command, the line shows empty strings, and so does a line created without
            // one.
            line.SetCommand(null);
            Assert.Equal("", line.CmdText);
            Assert.Equal("", line.Param1);
            Assert.Equal("", new QTabLine().Param2);
        }
    }
}
