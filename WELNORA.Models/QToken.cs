/*
 * Groups a command string, a code and a QCommand, with no logic tying the three together.
 */
namespace WELNORA.Models
{
    public class QToken
    {
        private string _strCmd;
        private string _code;
        private QCommand _command;

        public string strCmd { get => _strCmd; set => _strCmd = value; }
        public string Code { get => _code; set => _code = value; }
        public QCommand Command { get => _command; set => _command = value; }
    }
}
