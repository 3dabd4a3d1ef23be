/*
 * Describes one channel by name, unit and index, all kept as strings.
 */
using System;

namespace WELNORA.Models
{
    public class ChannelInfo
    {
        private string _name;
        private string _unit;
        private string _index;

        public string Name { get => _name; set => _name = value; }
        public string Unit { get => _unit; set => _unit = value; }
        public string Index { get => _index; set => _index = value; }
        /// <summary>
        /// Builds a composite format string: Unit "rpm" gives "{0}rpm", so string.Format(Format,
        /// 12) yields "12rpm".
        /// </summary>
        public string Format { get { return "{0}" + Unit; } }

    }
}
