/*
 * Builds a one-row instruction table with the column names QCommand reads, constructs a QCommand
 * from that row and prints its command string and note, then clones it, sets the clone's second
 * operand to 800 and prints the clone beside the original.
 */
using System;
using System.Data;
using WELNORA.Models;

namespace WELNORA.Examples
{
    /// <summary>
    /// 由指令表的一行构建 QCommand 并复制修改的示例。
    /// </summary>
    internal static class ModelsExample
    {
        public static void Run()
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "地址", "指令符", "说明", "隐藏", "指令类型", "指令类别", "操作类型", "操作数0", "操作数1", "操作数2" })
                table.Columns.Add(column);
            table.Rows.Add("0x10", "VE", "设置速度", "false", "SYSTEMCONFIG", "CONFIG", "TWO_PARAM", "", "1", "500");

            QCommand cmd = new QCommand(table.Rows[0]);
            Console.WriteLine("指令: {0}  说明: {1}", cmd.GetCmdString(), cmd.Note);

            QCommand copy = cmd.Clone();
            copy.Param2.Value = "800";
            Console.WriteLine("复制: {0}  原指令: {1}", copy.GetCmdString(), cmd.GetCmdString());
        }
    }
}
