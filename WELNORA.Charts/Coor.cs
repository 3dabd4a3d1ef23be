/*
 * Tracks the mouse over the chart and draws a crosshair with value readouts. OnCoorChanged reads
 * the mouse pixel position from an "x|y" message and keeps it for drawing. When that position lies
 * inside the work area, it re-raises it through CallBack as fractions of the work area. Draw then
 * paints the readouts AxisX wrote into Chart.CoorYs and Chart.CoorXs, followed by the two
 * crosshair lines.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WELNORA.Charts
{
    public class Coor : Base, IDraw
    {
        /// <summary>
        /// Last mouse position in pixels, parsed as integers from incoming cursor messages.
        /// </summary>
        private int MouseX = 0;
        private int MouseY = 0;

        public Coor(Chart chart)
            : base(chart)
        {
            Color = Color.White;
            Font = new Font("宋体", 10.2f);
        }

        public override void OnCoorChanged(object sender, EventArgs e)
        {
            ChartArgs ce = e as ChartArgs;
            if (ce == null || ce.ArgsType != ArgsType.COOR) return;

            // The position is stored before the range check, so Draw still moves the crosshair
            // when the mouse is outside the work area.
            MouseX = Convert.ToInt32(ce.Message.Split('|')[0]);
            MouseY = Convert.ToInt32(ce.Message.Split('|')[1]);

            //计算鼠标坐标 比例值
            double x = (MouseX - Chart.Work.X) / Chart.Work.Width;
            double y = (Chart.Work.Bottom - MouseY) / Chart.Work.Height;

            //判断是否在work区域范围内
            if (x < 0 || x > 1) return;
            if (y < 0 || y > 1) return;

            //触发坐标改变事件
            if (CallBack != null)
                CallBack(this, new ChartArgs(ArgsType.COOR, string.Format("{0}|{1}", x, y)));
        }

        public override void Draw(Graphics g)
        {
            //光标线
            Pen p = new Pen(Color, 1);
            p.DashStyle = DashStyle.Solid;

            //在AxisY 们不同位置显示y坐标值
            DrawMouseY_AxisYTips(g);
            //在AxisX 鼠标处显示x坐标值
            DrawMouseX_AxisXTips(g);
            //绘制光标值
            DrawMouseX_AxisYTips(g);

            // Crosshair lines span the full work area vertically and horizontally through the
            // mouse position.
            g.DrawLine(p, new Point(MouseX, (int)Chart.Work.Y), new Point(MouseX, (int)Chart.Work.Bottom));
            g.DrawLine(p, new Point((int)Chart.Work.X, MouseY), new Point((int)Chart.Work.Right, MouseY));
            p.Dispose();
        }

        /// <summary>
        /// 绘制光标值
        /// </summary>
        /// <param name="g"></param>
        private void DrawMouseX_AxisYTips(Graphics g)
        {
            string s = string.Join(",", Chart.CoorYs);
            SizeF si = g.MeasureString(s, Font);
            // Starting at Work.Right minus the width of all values joined by commas right-aligns
            // the row roughly, just above the work area.
            float x = Chart.Work.Right - si.Width;
            float y = MouseX - si.Width / 2;

            for (int i = 0; i < Chart.Waves.Count; i++)
            {
                Color c = Chart.Waves[i].Color;
                using (SolidBrush brush = new SolidBrush(c))
                    g.DrawString(Chart.CoorYs[i], Font, brush, new PointF(x, Chart.Work.Y - si.Height));
                // Each value is drawn in its wave's colour, and x advances by that value's width
                // plus 3 pixels. CoorYs needs at least Waves.Count entries.
                x += g.MeasureString(Chart.CoorYs[i], Font).Width + 3;
            }
        }

        /// <summary>
        /// 在AxisX 显示鼠标处显示x坐标值
        /// </summary>
        /// <param name="g"></param>
        private void DrawMouseX_AxisXTips(Graphics g)
        {
            // Only entry 0 is read because AxisX writes the same sample index into every CoorXs
            // entry. The text's bottom-right corner sits at the mouse.
            SizeF s = g.MeasureString(Chart.CoorXs[0], Font);
            g.DrawString(Chart.CoorXs[0], Font, Brushes.White, new PointF(MouseX - s.Width, MouseY - s.Height));
        }

        /// <summary>
        /// 在AxisY 们不同位置显示y坐标值
        /// </summary>
        /// <param name="g"></param>
        private void DrawMouseY_AxisYTips(Graphics g)
        {
        }

    }
}
