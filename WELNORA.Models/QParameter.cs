/*
 * An instruction operand that holds its text in Value and can copy itself.
 */
using System;

namespace WELNORA.Models
{
    /// <summary>
    /// 指令操作数；Value 保存指令表中的操作数文本。
    /// </summary>
    [Serializable]
    public class QParameter
    {
        private string _value;

        public string Value { get => _value; set => _value = value; }

        public QParameter()
        {
            // The parameterless constructor starts with an empty string rather than null.
            this.Value = string.Empty;
        }

        public QParameter(string text)
        {
            this.Value = text;
        }

        public QParameter Clone()
        {
            // The shallow copy is enough because the only field is an immutable string.
            return (QParameter)this.MemberwiseClone();
        }
    }
}
