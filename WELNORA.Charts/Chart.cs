/*
 * A waveform chart control that owns its sample rows and turns them into line segments. SetWaves
 * must run first: it sets the Y-axis count from the waves' AxisY values, resets the data, cursor
 * text and ranges, and rebuilds the parts list in drawing order. AddCurves, SetScaleX and
 * SetScaleY change shared state and then call UpdateImage. UpdateImage refills the image part with
 * one Line for each pair of adjacent visible samples and asks for a repaint. Size and mouse
 * changes are passed on to the parts, and OnPaint draws the parts in list order, so later parts
 * appear on top.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELNORA.Models;

namespace WELNORA.Charts
{
    /// <summary>
    /// 波形图表：创建网格、X轴、Y轴、波形及光标部件，把尺寸、范围及鼠标变化交给它们
    /// </summary>
    public class Chart : UserControl
    {
        /// <summary>
        /// image holds the wave segments and coor follows the mouse. axes keeps the Y axes by
        /// index, so SetScaleY can reach one directly.
        /// </summary>
        private Image image;
        private Coor coor;
        private List<AxisY> axes;

        /// <summary>
        /// x轴起始点及显示的数据量
        /// </summary>
        private int startX = 0;
        private int countX = 100;

        /// <summary>
        /// 各Y轴的最小值及最大值
        /// </summary>
        private double[] mins;
        /// <summary>
        /// Both arrays are indexed by Y-axis number, with one entry per axis. ToPoint uses them to
        /// map sample values onto the height of Work.
        /// </summary>
        private double[] maxs;

        private int margin = 40;
        /// <summary>
        /// 边距，每个Y轴占一个边距宽度
        /// </summary>
        public new int Margin
        {
            get { return margin; }
        }

        private int count;
        /// <summary>
        /// Y轴个数
        /// </summary>
        public int Count
        {
            get { return count; }
        }

        /// <summary>
        /// 绘图区域：左边为全部Y轴，上下各留一个边距，右边留两个边距给X轴标题
        /// </summary>
        public RectangleF Work
        {
            // Example: Width 900, Height 520, Margin 40 and two axes give X 80, Y 40, width
            // 900-80-80 = 740 and height 440.
            get { return new RectangleF(Margin * Count, Margin, Width - Margin * Count - 2 * Margin, Height - 2 * Margin); }
        }

        private List<WaveInfo> waves;
        /// <summary>
        /// 波形信息
        /// </summary>
        public List<WaveInfo> Waves
        {
            get { return waves; }
        }

        private List<double[]> curves;
        /// <summary>
        /// 波形数据，一行一个采样点，一个值一个波形
        /// </summary>
        public List<double[]> Curves
        {
            get { return curves; }
        }

        private string[] coorXs;
        /// <summary>
        /// 光标处各波形的x值
        /// </summary>
        public string[] CoorXs
        {
            get { return coorXs; }
        }

        private string[] coorYs;
        /// <summary>
        /// 光标处各波形的y值
        /// </summary>
        public string[] CoorYs
        {
            get { return coorYs; }
        }

        private List<Base> parts;
        /// <summary>
        /// 部件，按绘制顺序：网格、波形、X轴、Y轴、光标
        /// </summary>
        public List<Base> Parts
        {
            get { return parts; }
        }

        public Chart()
        {
            BackColor = Color.Black;
            DoubleBuffered = true;
            SetWaves(new List<WaveInfo>());
        }

        /// <summary>
        /// 设置波形并重建部件，已有数据清空；波形的AxisY决定它所在的Y轴
        /// </summary>
        public void SetWaves(List<WaveInfo> list)
        {
            waves = list;
            curves = new List<double[]>();
            // The axis count is the highest AxisY index plus one, so an index that no wave uses
            // still gets an axis. An empty list still yields one axis.
            count = list.Count == 0 ? 1 : list.Max(w => (int)w.AxisY) + 1;
            coorXs = list.Select(w => "").ToArray();
            coorYs = list.Select(w => "").ToArray();
            mins = new double[Count];
            // Every axis starts with the range 0..100 until SetScaleY changes it.
            maxs = Enumerable.Repeat(100.0, Count).ToArray();

            image = new Image(this);
            coor = new Coor(this);
            axes = new List<AxisY>();
            for (int i = 0; i < Count; i++)
            {
                AxisY axis = new AxisY(this, i);
                axis.Colors = list.Where(w => (int)w.AxisY == i).Select(w => w.Color).ToList();
                axis.Names = list.Where(w => (int)w.AxisY == i).Select(w => w.Name).ToList();
                // Each axis gets one size notification as it is built, because it is created after
                // any earlier resize.
                axis.OnSizeChanged(this, EventArgs.Empty);
                axes.Add(axis);
            }
            AxisX axisX = new AxisX(this);
            parts = new List<Base> { new Grid(this), image, axisX };
            parts.AddRange(axes);
            parts.Add(coor);

            //光标改变时通知各坐标轴
            coor.CallBack += axisX.OnCoorChanged;
            foreach (AxisY axis in axes) coor.CallBack += axis.OnCoorChanged;

            // This call comes last because it notifies every part and calls UpdateImage, which
            // needs image, axes and the cleared Curves in place. The previous X range is kept.
            SetScaleX(startX, countX);
        }

        /// <summary>
        /// 添加采样点，每行一个值一个波形
        /// </summary>
        public void AddCurves(List<double[]> points)
        {
            Curves.AddRange(points);
            UpdateImage();
        }

        /// <summary>
        /// 设置x轴范围：从start开始显示count个数据
        /// </summary>
        public void SetScaleX(int start, int count)
        {
            startX = start;
            countX = count;
            ChartArgs args = new ChartArgs(ArgsType.SCALE_X, string.Format("{0}|{1}", start, count));
            // Every part receives the range as "start|count", for example "50|200".
            foreach (Base part in Parts) part.OnScaleChanged(this, args);
            UpdateImage();
        }

        /// <summary>
        /// 设置第axis个Y轴的范围
        /// </summary>
        public void SetScaleY(int axis, double min, double max)
        {
            mins[axis] = min;
            maxs[axis] = max;
            // Only the chosen axis is notified. The axis must be below Count, because it indexes
            // mins, maxs and axes.
            axes[axis].OnScaleChanged(this, new ChartArgs(ArgsType.SCALE_Y, string.Format("{0}|{1}", min, max)));
            UpdateImage();
        }

        /// <summary>
        /// 按当前范围把显示的相邻采样点连成线段
        /// </summary>
        private void UpdateImage()
        {
            image.Items.Clear();
            // The segment from i to i+1 needs both points, so end stops one short of the row
            // count. With start 50, count 200 and 300 rows, end is 250, so each wave gets 200
            // segments and the last one ends at row 250. With no rows, end is -1 and nothing is
            // added.
            int end = Math.Min(startX + countX, Curves.Count - 1);
            for (int w = 0; w < Waves.Count; w++)
            {
                for (int i = startX; i < end; i++)
                {
                    // Each key joins the wave index and the row index, so every segment has its
                    // own entry.
                    image.Items[w + "_" + i] = new Line(ToPoint(w, i), ToPoint(w, i + 1), Waves[w].Color, 1);
                }
            }
            Invalidate();
        }

        /// <summary>
        /// 第w个波形第i个采样点的像素坐标
        /// </summary>
        private PointF ToPoint(int w, int i)
        {
            int a = (int)Waves[w].AxisY;
            // y is the value's fraction of its axis range. With a range of -100..100, a value of 0
            // gives 0.5 and is plotted halfway up Work.
            double y = (Curves[i][w] - mins[a]) / (maxs[a] - mins[a]);
            // X advances by Work.Width / countX for each row after startX. Row startX falls on the
            // left edge of Work and row startX+countX on its right edge.
            return new PointF(Work.X + (i - startX) * Work.Width / countX, (float)(Work.Bottom - y * Work.Height));
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The parts are told about the new size first, and then the segments are recomputed
            // against the new Work rectangle.
            foreach (Base part in Parts) part.OnSizeChanged(this, e);
            UpdateImage();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The cursor part receives the pixel position as "x|y". The axes learn of it only
            // through coor.CallBack.
            coor.OnCoorChanged(this, new ChartArgs(ArgsType.COOR, string.Format("{0}|{1}", e.X, e.Y)));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Base part in Parts) part.Draw(e.Graphics);
        }
    }
}
