/*
 * Wraps a QCommand as one table line with a label and a note. It exposes the command's code and
 * operand values as flat properties, which read as empty strings when no command is set.
 */
using System;

namespace WELNORA.Models
{
    [Serializable]
    public class QTabLine
    {
        private string _label;
        private QCommand _cmd;
        private string _note;

        public string Label { get => _label; set => _label = value; }
        public QCommand Cmd { get => _cmd; set => _cmd = value; }
        /// <summary>
        /// The setter writes through to Cmd.Code, changing the command object itself, which is the
        /// same reference a caller passed in.
        /// </summary>
        public string CmdText { get => Cmd == null ? "" : Cmd.Code; set { Cmd.Code = value; } }
        public string Param1 { get => Cmd == null ? "" : Cmd.Param1.Value; }
        public string Param2 { get => Cmd == null ? "" : Cmd.Param2.Value; }
        public string Note { get => _note; set => _note = value; }

        public QTabLine()
        {
            this.Label = string.Empty;
            this.Note = string.Empty;
            Cmd = new QCommand();
        }

        public QTabLine(QCommand cmd) : this()
        {
            this.Cmd = cmd;
        }

        public void SetCommand(QCommand cmd)
        {
            this.Cmd = cmd;
        }

        public QCommand GetCommand()
        {
            return Cmd;
        }
    }
}
