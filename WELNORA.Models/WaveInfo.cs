/*
 * Stores settings for one named item (a color, an X and a Y axis choice, and format and type
 * strings) with no logic beyond plain get and set, and its constructors chain down to the
 * parameterless one for defaults.
 */
using System.Drawing;

namespace WELNORA.Models
{
    public class WaveInfo
    {
        private string _name;
        private Color _color;
        private AxisX _axisX;
        private AxisY _axisY;
        private string _format;
        private string _type;

        /// <summary>
        /// Every constructor chains back here, so each instance starts on the Primary X and Y axes.
        /// </summary>
        public WaveInfo()
        {
            AxisX = AxisX.Primary;
            AxisY = AxisY.Primary;
        }

        public WaveInfo(string name)
            : this()
        {
            Name = name;
        }

        /// <summary>
        /// Other constructors leave Color at default(Color), which is Color.Empty.
        /// </summary>
        public WaveInfo(string name, Color color)
            : this(name)
        {
            Color = color;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public AxisX AxisX
        {
            get { return _axisX; }
            set { _axisX = value; }
        }

        public AxisY AxisY
        {
            get { return _axisY; }
            set { _axisY = value; }
        }

        /// <summary>
        /// No constructor sets Format or Type, so both stay null until assigned.
        /// </summary>
        public string Format
        {
            get { return _format; }
            set { _format = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
