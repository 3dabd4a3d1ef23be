/*
 * Builds the background grid as named line items over the work area. Vertical lines follow the
 * same sample spacing as AxisX ticks, and horizontal lines divide the height into BlockY bands.
 * SCALE_X messages change the visible sample count and rebuild the lines through OnSizeChanged.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WELNORA.Charts
{
    public class Grid : Base, IDraw
    {
        private int countX;
        /// <summary>
        /// x轴总刻度数量
        /// </summary>
        public int CountX
        {
            get { return countX; }
            set { countX = value; }
        }

        /// <summary>
        /// x轴方向刻度区域数量
        /// </summary>
        public int BlockX = 10;

        /// <summary>
        /// y轴方向刻度区域数量
        /// </summary>
        public int BlockY = 5;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="chart">所属图表</param>
        public Grid(Chart chart)
            : base(chart)
        {
            BlockX = 10;
            BlockY = 5;
            CountX = 100;

            OnSizeChanged(this, new EventArgs());
        }

        public override void OnSizeChanged(object sender, EventArgs e)
        {
            Items.Clear();

            // With CountX 100 and BlockX 10, n is 10 samples per column, j is 10 columns and width
            // is Width/10, the same spacing AxisX uses for its ticks.
            float height = this.Chart.Work.Height / BlockY;
            int n = CountX / BlockX;             //刻度区域数
            int j = CountX / n;                 //刻度区域个数
            float width = (float)(this.Chart.Work.Width * n * 1.0 / CountX);

            Color = Color.DarkGreen;

            // The top-left corner of the grid: x matches the start of AxisX, and y matches the top
            // of the AxisY lines.
            PointF pt = new PointF(Chart.Margin * Chart.Count, Chart.Margin);

            //绘制X轴
            for (int i = 0; i < j; i++)
            {
                // Lines start one column right of the origin, so the first one does not overlap
                // the y axis line.
                PointF pt1 = new PointF(pt.X + i * width + width, pt.Y);
                PointF pt2 = new PointF(pt.X + i * width + width, this.Chart.Work.Bottom);
                Line l = new Line(pt1, pt2, Color, 1);
                Items["line" + i.ToString()] = l;
            }

            //绘制Y轴
            for (int i = 0; i < BlockY; i++)
            {
                // Lines run from the top down for i below BlockY; the bottom edge, where the x
                // axis line lies, is left out.
                PointF pt1 = new PointF(pt.X, pt.Y + i * height);
                PointF pt2 = new PointF(Chart.Work.Right, pt.Y + i * height);
                Line l = new Line(pt1, pt2, Color, 1);
                // Keys are offset by CountX so they cannot collide with the vertical keys, because
                // j is never more than CountX.
                Items["line" + (CountX + i).ToString()] = l;
            }
        }

        public override void OnScaleChanged(object sender, EventArgs e)
        {
            ChartArgs ce = e as ChartArgs;
            if (ce == null || ce.ArgsType != ArgsType.SCALE_X) return;
            // Only the count field of a "start|count" message is read, because the grid does not
            // depend on the start sample.
            CountX = Convert.ToInt32(ce.Message.Split('|')[1]);
            //x轴总刻度数小于x轴方向刻度块数 时 赋值给x轴刻度块数
            BlockX = 10;
            if (CountX < BlockX) BlockX = CountX;
            OnSizeChanged(this, new EventArgs());
        }
    }
}
