/*
 * A Y-axis tick: a 5-pixel line that ends at p1 and runs to its left, drawn in the color of its
 * axis.
 */
using System.Drawing;

namespace WELNORA.Charts
{
    /// <summary>
    /// Y轴刻度：向左的刻度线及其左侧的刻度值，颜色取所属Y轴的颜色
    /// </summary>
    public class ScaleY : TextBase
    {
        public ScaleY(PointF p1, string str, AxisY axis)
            : base(str, new PointF(p1.X - 5, p1.Y), axis.Color)
        { }

        public override void Draw(Graphics g)
        {
            using (Pen pen = new Pen(Color))
                g.DrawLine(pen, Location.X, Location.Y, Location.X + 5, Location.Y);
            base.Draw(g);
        }
    }
}
