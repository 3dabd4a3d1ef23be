/*
 * An X-axis tick: a 5-pixel line down from p1, with its label centered below it through TextX.
 */
using System.Drawing;

namespace WELNORA.Charts
{
    /// <summary>
    /// X轴刻度：向下的刻度线及其下方居中的刻度值
    /// </summary>
    public class ScaleX : TextX
    {
        public ScaleX(PointF p1, string str, Color clr)
            : base(str, new PointF(p1.X, p1.Y + 5), clr)
        { }

        public override void Draw(Graphics g)
        {
            using (Pen pen = new Pen(Color))
                g.DrawLine(pen, Location.X, Location.Y - 5, Location.X, Location.Y);
            base.Draw(g);
        }
    }
}
