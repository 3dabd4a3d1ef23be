/*
 * Event data with a message text plus either a single package object or a string-keyed dictionary
 * of objects.
 */
using System;
using System.Collections.Generic;

namespace WELNORA.Models
{
    public class MessageArgs : EventArgs
    {
        private string _message;
        private object _package;
        private Dictionary<string, object> _dict;

        public string Message { get => _message; set => _message = value; }
        public object Package { get => _package; set => _package = value; }
        public Dictionary<string, object> ObjDict { get => _dict; set => _dict = value; }

        /// <summary>
        /// Creates an empty ObjDict and leaves Package null.
        /// </summary>
        public MessageArgs(string message)
        {
            this.Message = message;
            this.ObjDict = new Dictionary<string, object>();
        }

        /// <summary>
        /// Does not create ObjDict, so it stays null here; assign it before adding entries.
        /// </summary>
        public MessageArgs(string message,object package)
        {
            this.Message = message;
            this.Package = package;
        }

    }
}
