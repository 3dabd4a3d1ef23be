/*
 * A straight segment with fixed end points and its own pen. Chart.UpdateImage builds one Line for
 * each visible pair of samples.
 */
using System.Drawing;

namespace WELNORA.Charts
{
    /// <summary>
    /// 直线：坐标轴、网格线及波形线段
    /// </summary>
    public class Line : IDraw
    {
        private Pen pen;

        private PointF pt1;
        /// <summary>
        /// 起点
        /// </summary>
        public PointF Pt1
        {
            get { return pt1; }
        }

        private PointF pt2;
        /// <summary>
        /// 终点
        /// </summary>
        public PointF Pt2
        {
            get { return pt2; }
        }

        public Line(PointF p1, PointF p2, Color clr, int width)
        {
            pt1 = p1;
            pt2 = p2;
            // The pen is created once, here, and reused on every Draw. A different color or width
            // needs a new Line.
            pen = new Pen(clr, width);
        }

        public void Draw(Graphics g)
        {
            g.DrawLine(pen, Pt1, Pt2);
        }
    }
}
