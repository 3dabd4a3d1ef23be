/*
 * Models one command with a code, up to two QParameter operands, and enum operation and command
 * types, built either empty or from a table row. GetCmdString joins the code and operand values
 * into text ending in a semicolon, using OperType to choose how many operands. Clone gives a copy
 * whose two parameters are separate objects, so editing the copy's operands leaves the source
 * unchanged.
 */
using System;

namespace WELNORA.Models
{
    [Serializable]
    public class QCommand
    {
        private string _name;
        private string _code;
        private string _address;
        private QOperType _operType;
        private QCmdType _cmdType;
        private string _cmdTypeName;
        private QParameter _param1;
        private QParameter _param2;
        private string _param0;
        private string _mark;
        private bool _visible;

        public string Name { get => _name; set => _name = value; }
        public string Code { get => _code; set => _code = value; }
        public string Address { get => _address; set => _address = value; }
        public QOperType OperType { get => _operType; set => _operType = value; }
        public QCmdType CmdType { get => _cmdType; set => _cmdType = value; }
        public string CmdTypeName { get => _cmdTypeName; set => _cmdTypeName = value; }
        public QParameter Param1 { get => _param1; set => _param1 = value; }
        public QParameter Param2 { get => _param2; set => _param2 = value; }
        public string Param0 { get => _param0; set => _param0 = value; }
        public string Mark { get => _mark; set => _mark = value; }
        public bool Visible { get => _visible; set => _visible = value; }

        public string Note { get { return $"{Code} ({Mark})"; } }

        /// <summary>
        /// Fills Param1 and Param2 so that Clone and GetCmdString can read them without null
        /// checks; OperType stays at its enum zero value.
        /// </summary>
        public QCommand()
        {
            this.Param1 = new QParameter();
            this.Param2 = new QParameter();
            this.Param0 = "";
            this.CmdType = QCmdType.COMMANDNULL;
        }

        /// <summary>
        /// Reads columns by name, so a missing column, or text that bool.Parse or Enum.Parse cannot
        /// read, throws. Name and Code come from the same column, and Visible is the inverse of the
        /// hidden flag.
        /// </summary>
        public QCommand(System.Data.DataRow row):this()
        {
            this.Address = row["地址"].ToString();
            this.Name = row["指令符"].ToString();
            this.Code = row["指令符"].ToString();
            this.Mark = row["说明"].ToString();
            this.Visible = !bool.Parse(row["隐藏"].ToString());
            this.CmdType = (QCmdType)Enum.Parse(typeof(QCmdType), row["指令类型"].ToString());
            this.CmdTypeName = row["指令类别"].ToString();
            this.OperType = (QOperType)Enum.Parse(typeof(QOperType), row["操作类型"].ToString());
            this.Param0 = row["操作数0"].ToString();
            this.Param1 = new QParameter(row["操作数1"].ToString());
            this.Param2 = new QParameter(row["操作数2"].ToString());
        }

        public QCommand Clone()
        {
            // MemberwiseClone is shallow, so the parameters are replaced with their own clones;
            // the strings stay shared, since they are immutable.
            var newObj = (QCommand)this.MemberwiseClone();
            newObj.Param1 = this.Param1.Clone();
            newObj.Param2 = this.Param2.Clone();
            return newObj;
        }

        public string GetCmdString()
        {
            // No separator is added between operands. Code "AB" with values "1" and "2" gives
            // "AB12;" under TWO_PARAM, "AB1;" under ONE_PARAM, and "AB;" for any other OperType.
            string strCmd = string.Empty;
            if (this.OperType == QOperType.ONE_PARAM) //仅有一个操作数
            {
                strCmd = this.Code + this.Param1.Value + ";";
            }
            else if (this.OperType == QOperType.TWO_PARAM) //有两个操作数
            {
                strCmd = this.Code + this.Param1.Value;
                strCmd = strCmd + this.Param2.Value + ";";
            }
            else //仅有指令符
            {
                strCmd = this.Code + ";";
            }
            return strCmd;
        }

    }
}
