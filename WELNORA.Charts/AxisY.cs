/*
 * Builds one vertical axis as named drawable items: value labels spaced evenly from Min to Max,
 * the axis line, a stack of channel names in their colours, and a label at the cursor height. Its
 * x position comes from Index, so several axes stand one Chart.Margin apart to the left of the
 * work area. "min|max" scale messages and "x|y" fractional cursor messages update state, then
 * OnSizeChanged rebuilds all items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WELNORA.Charts
{
    public class AxisY : Base, IDraw
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="chart">所属图表</param>
        public AxisY(Chart chart)
            : this(chart, 0)
        {
        }

        /// <summary>
        /// Max and Min are the value range mapped onto the work-area height, with Min at the bottom
        /// and Max at the top.
        /// </summary>
        private double max;
        /// <summary>
        /// y轴数据刻度最大值
        /// </summary>
        private double Max
        {
            get { return max; }
            set { max = value; }
        }

        private double min;
        /// <summary>
        /// y轴数据刻度最小值
        /// </summary>
        private double Min
        {
            get { return min; }
            set { min = value; }
        }

        /// <summary>
        /// Index sets the axis x as (Index+1)*Margin, so Index 0 with Margin 40 sits at x 40 and
        /// Index 1 at x 80. It also decides on which end the names are drawn.
        /// </summary>
        private int axisIndex;
        /// <summary>
        /// y轴索引；根据索引进行绘制顺序
        /// </summary>
        public int Index
        {
            get { return axisIndex; }
            set { axisIndex = value; }
        }

        /// <summary>
        /// y轴刻度刻度个数
        /// </summary>
        public int Block = 5;

        private PointF pt1;
        /// <summary>
        /// y轴坐标原点端点
        /// </summary>
        public PointF Pt1
        {
            get { return pt1; }
            set { pt1 = value; }
        }

        private PointF pt2;
        /// <summary>
        /// y轴坐标终点
        /// </summary>
        public PointF Pt2
        {
            get { return pt2; }
            set { pt2 = value; }
        }

        private double coorX;
        /// <summary>
        /// X轴坐标
        /// </summary>
        public double CoorX
        {
            get { return coorX; }
            set { coorX = value; }
        }

        /// <summary>
        /// Vertical cursor position as a fraction of the work-area height, measured up from the
        /// bottom.
        /// </summary>
        private double coorY;
        /// <summary>
        /// Y轴坐标
        /// </summary>
        public double CoorY
        {
            get { return coorY; }
            set { coorY = value; }
        }

        /// <summary>
        /// Colors and Names are parallel lists: entry i of each forms one name label. The label
        /// loop counts Colors, so Names needs at least as many entries.
        /// </summary>
        private List<System.Drawing.Color> colors;
        /// <summary>
        /// 当前坐标的刻度颜色
        /// </summary>
        public List<System.Drawing.Color> Colors
        {
            get { return colors; }
            set { colors = value; }
        }

        private List<string> names;
        /// <summary>
        /// 当前坐标的名字
        /// </summary>
        public List<string> Names
        {
            get { return names; }
            set { names = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="chart">所属图表</param>
        /// <param name="index">y轴索引</param>
        public AxisY(Chart chart, int index)
            : base(chart)
        {
            // Colors and Names start empty, so no name labels appear until they are filled and the
            // axis is rebuilt.
            Index = index;
            Name = "通道一";
            Min = 0;
            Max = 100;
            Block = 5;
            Color = Color.White;
            CoorX = 0;
            CoorY = 0;
            Colors = new List<Color>();
            Names = new List<string>();
            OnSizeChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// This per-instance lock guards Items during rebuilds; it is a separate object from the
        /// itemsLock that AxisX uses.
        /// </summary>
        private object sizeLock = new object();
        public override void OnSizeChanged(object sender, EventArgs e)
        {
            lock (sizeLock)
            {
                Items.Clear();

                // Both ends share one x. The top sits at y = Margin and the bottom on the work
                // area's bottom edge.
                Pt1 = new PointF(Index * this.Chart.Margin + this.Chart.Margin, this.Chart.Margin);
                Pt2 = new PointF(Index * this.Chart.Margin + this.Chart.Margin, this.Chart.Work.Bottom);

                //坐标刻度间隔
                float h = this.Chart.Work.Height / Block;
                // With Min 0, Max 100 and Block 5, h is a fifth of the height and step is 20,
                // giving labels 0, 20 … 100 upward from the bottom.
                float step = (float)((Max - Min) / Block);

                for (int i = 0; i <= Block; i++)
                {
                    // Labels are truncated to int, so Min 0 and Max 1 give step 0.2 and labels 0,
                    // 0, 0, 0, 0, 1.
                    ScaleY c1 = new ScaleY(new PointF(Pt1.X, Pt2.Y - (i * h)), ((int)(Min + (i * step))).ToString(), this);
                    Items["scale" + i.ToString()] = c1;
                }

                Line line = new Line(Pt1, Pt2, Color, 2);
                Items["line"] = line;

                for (int i = 0; i < Colors.Count; i++)
                {
                    // The condition holds when Index and Count have opposite parity. The axis with
                    // Index Count-1 therefore always puts its names above the top, and its
                    // neighbours alternate below and above.
                    if (1 - Index % 2 == this.Chart.Count % 2)
                    {
                        // Names stack 15 pixels apart, upward from the top end or downward from
                        // the bottom end.
                        TextX text = new TextX(Names[i], new PointF(Pt1.X, Pt1.Y - 15 * i), Colors[i]);
                        text.Above = true;
                        Items["text" + i.ToString()] = text;
                    }
                    else
                    {
                        TextX text = new TextX(Names[i], new PointF(Pt2.X, Pt2.Y + 15 * i), Colors[i]);
                        text.Above = false;
                        Items["text" + i.ToString()] = text;
                    }
                }

                //往坐标显示tips
                int index = (int)Math.Round(Min + (CoorY * (Max - Min)),0);
                string value = index.ToString();
                float y = (float)(this.Chart.Work.Bottom - this.Chart.Work.Height * CoorY);
                ScaleY c2 = new ScaleY(new PointF(Pt1.X, y), value, this);
                Items["scaleCoor"] = c2;
            }
        }

        public override void OnScaleChanged(object sender, EventArgs e)
        {
            ChartArgs ce = e as ChartArgs;
            if (ce == null || ce.ArgsType != ArgsType.SCALE_Y) return;
            // Only SCALE_Y messages are handled, as "min|max"; both values may be fractional.
            Min = Convert.ToDouble(ce.Message.Split('|')[0]);
            Max = Convert.ToDouble(ce.Message.Split('|')[1]);

            OnSizeChanged(this, new EventArgs());
        }

        public override void OnCoorChanged(object sender, EventArgs e)
        {
            ChartArgs ce = e as ChartArgs;
            if (ce == null || ce.ArgsType != ArgsType.COOR) return;
            // Cursor messages carry fractions of the work area, so CoorY 0 is the bottom and 1 the
            // top.
            CoorX = Convert.ToDouble(ce.Message.Split('|')[0]);
            CoorY = Convert.ToDouble(ce.Message.Split('|')[1]);

            OnSizeChanged(this, new EventArgs());
        }
    }
}
