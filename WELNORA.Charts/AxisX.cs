/*
 * Builds the horizontal axis as named drawable items in Items: tick labels, the axis line and a
 * title along the bottom of the work area. A "start|count" scale message sets the visible sample
 * window, and an "x|y" cursor message sets the cursor fractions. Both rebuild everything through
 * OnSizeChanged. That rebuild also finds the sample under the cursor and writes each wave's value
 * and the sample index into Chart.CoorYs and Chart.CoorXs, which Coor draws.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WELNORA.Charts
{
    public class AxisX : Base, IDraw
    {
        private ScaleX scale;
        /// <summary>
        /// x轴刻度
        /// </summary>
        public ScaleX Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        private int startX;
        /// <summary>
        /// x刻度起始点
        /// </summary>
        private int StartX
        {
            get { return startX; }
            set { startX = value; }
        }

        private int countX;
        /// <summary>
        /// 当前图表显示的数据量
        /// </summary>
        private int CountX
        {
            get { return countX; }
            set { countX = value; }
        }

        private int endX;
        /// <summary>
        /// x刻度终点 = x刻度起始点+当前图表显示的数据量
        /// </summary>
        private int EndX
        {
            get { return endX; }
            set { endX = value; }
        }

        /// <summary>
        /// x轴刻度总数量
        /// </summary>
        public int Block = 10;

        /// <summary>
        /// Horizontal cursor position as a fraction of the work-area width (0 at the left edge),
        /// taken from cursor messages and used to pick the sample shown in the readout.
        /// </summary>
        private double coorX;
        /// <summary>
        /// x轴坐标
        /// </summary>
        public double CoorX
        {
            get { return coorX; }
            set { coorX = value; }
        }

        private double coorY;
        /// <summary>
        /// y轴坐标
        /// </summary>
        public double CoorY
        {
            get { return coorY; }
            set { coorY = value; }
        }

        private PointF pt1;
        /// <summary>
        /// x轴坐标原点端点
        /// </summary>
        public PointF Pt1
        {
            get { return pt1; }
            set { pt1 = value; }
        }

        private PointF pt2;
        /// <summary>
        /// x轴坐标终点
        /// </summary>
        public PointF Pt2
        {
            get { return pt2; }
            set { pt2 = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="chart">所属图表</param>
        public AxisX(Chart chart)
            : base(chart)
        {
            // Defaults give a 100-sample window from sample 0 in 10 divisions, and the items are
            // built at once so the axis can be drawn before any scale message.
            StartX = 0;
            CountX = 100;
            EndX = 100;
            Block = 10;
            CoorX = 0;
            CoorY = 0;
            OnSizeChanged(this, new EventArgs());
        }

        public override void OnSizeChanged(object sender, EventArgs e)
        {
            // Clearing and refilling Items happens under itemsLock so rebuilds started from the
            // constructor and the scale and cursor handlers cannot interleave.
            lock (itemsLock)
            {
                //清除X轴的所有数据项
                Items.Clear();

                //设置X轴端点
                Pt1 = new PointF(Chart.Margin * Chart.Count, Chart.Work.Bottom);
                Pt2 = new PointF(Chart.Work.Right, Chart.Work.Bottom);
                Color = Color.DarkGreen;
                //刻度个数
                int n = CountX / Block;
                int j = CountX / n;
                //刻度坐标刻度间隔
                float p = (float)(Chart.Work.Width * n * 1.0 / CountX);

                //设置刻度
                for (int i = 0; i <= j; i++)
                {
                    //设置刻度
                    ScaleX c1 = new ScaleX(new PointF(Pt1.X + p * i, Pt1.Y),
                        (StartX + i * n).ToString(), Color);
                    // The loop runs j+1 times, so CountX 100 gives keys scale0..scale10 with
                    // labels StartX, StartX+10 … StartX+100.
                    Items["scale" + i.ToString()] = c1;
                }

                //初始化X轴总长度
                Line line = new Line(Pt1, Pt2, Color, 2);
                Items["line"] = line;
                //设置标题
                Items["title"] = new TextX("时间\r\n(ms)", new PointF(Pt2.X + 30, Pt2.Y - 30), Color);

                //移动鼠标X轴超出当前图表显示范围时，不显示通道tips
                if (Chart.Curves.Count == 0) return;
                // Example: StartX 200, CountX 100 and CoorX 0.35 select sample 235.
                int index = (int)Math.Round(StartX + CoorX*CountX, 0);
                if (index >= Chart.Curves.Count) return;

                // Curves is indexed by sample and then by channel. Each Curves row and both
                // Chart.CoorYs and Chart.CoorXs therefore need at least Waves.Count entries; every
                // CoorXs entry receives the same index.
                for (int z = 0; z < Chart.Waves.Count; z++)
                {
                    Chart.CoorYs[z] = ((int)Chart.Curves[index][z]).ToString();
                    Chart.CoorXs[z] = index.ToString();
                }
            }
        }

        public override void OnScaleChanged(object sender, EventArgs e)
        {
            // Only SCALE_X messages are handled, as "start|count". EndX is start plus count.
            ChartArgs ce = e as ChartArgs;
            if (ce == null || ce.ArgsType != ArgsType.SCALE_X) return;
            StartX = Convert.ToInt32(ce.Message.Split('|')[0]);
            CountX = Convert.ToInt32(ce.Message.Split('|')[1]);
            EndX = StartX + CountX;

            Block = 10;

            // Block is reset to 10 each time and clamped so n = CountX / Block is at least 1.
            // CountX 4 gives Block 4, n 1 and five ticks labelled StartX to StartX+4.
            if (CountX < Block) Block = CountX;
            OnSizeChanged(this, new EventArgs());
        }

        public override void OnCoorChanged(object sender, EventArgs e)
        {
            ChartArgs ce = e as ChartArgs;
            if (ce == null || ce.ArgsType != ArgsType.COOR) return;
            // Cursor messages carry fractions of the work area, as produced by Coor, not pixels.
            CoorX = Convert.ToDouble(ce.Message.Split('|')[0]);
            CoorY = Convert.ToDouble(ce.Message.Split('|')[1]);

            OnSizeChanged(this, new EventArgs());
        }
    }
}
