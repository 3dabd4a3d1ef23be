/*
 * Event data carrying a message and a drive address, optionally with a type and a bit value, all
 * held as strings.
 */
using System;

namespace WELNORA.Models
{
    /// <summary>
    /// 事件传递消息类
    /// </summary>
    public class InputEventArgs : EventArgs
    {
        private string _address; //驱动地址
        private string _type;    //*:99设置驱动编号; *:97设置地址
        private string _bit;

        public string Address { get => _address; set => _address = value; }
        public string Type { get => _type; set => _type = value; }
        public string Bit { get => _bit; set => _bit = value; }
        public string Message { get => _message; set => _message = value; }

        private string _message; //地址，类型，Bit

        /// <summary>
        /// Leaves Type and Bit null; use the four-argument constructor when they are needed.
        /// </summary>
        public InputEventArgs(string message, string address) 
        {
            this.Message = message;
            this.Address = address;
        }

        /// <summary>
        /// Chains to the two-argument constructor first, so Message and Address are set before Type
        /// and Bit.
        /// </summary>
        public InputEventArgs(string message, string address, string type, string bit):this(message,address)
        {
            this.Type = type;
            this.Bit = bit;
        }

    }
}
