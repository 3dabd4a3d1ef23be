/*
 * Draws text centered horizontally on Location, either hanging below the point or resting above it
 * when Above is true.
 */
using System.Drawing;

namespace WELNORA.Charts
{
    /// <summary>
    /// 水平居中的文字，显示在点的上方或下方
    /// 用于X轴标题及Y轴通道名
    /// </summary>
    public class TextX : TextBase
    {
        private bool above;
        /// <summary>
        /// true 显示在点的上方，false 显示在点的下方
        /// </summary>
        public bool Above
        {
            get { return above; }
            set { above = value; }
        }

        public TextX(string str, PointF p1, Color clr)
            : base(str, p1, clr)
        { }

        public override void Draw(Graphics g)
        {
            SizeF s = g.MeasureString(Text, Font);
            // The text is centered by measuring it: text 40 pixels wide at X 100 starts at 80.
            // When Above is true, the text's bottom edge sits on Location.Y.
            g.DrawString(Text, Font, Brush, Location.X - s.Width / 2, Above ? Location.Y - s.Height : Location.Y);
        }
    }
}
