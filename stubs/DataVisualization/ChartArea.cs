// 替身：代表 System.Windows.Forms.DataVisualization.Charting 的图表区与坐标轴。
// 只有 ChartControl.cs 用到的成员；设置的值照实保存，ScaleView 的 Position 或 Size 改变时
// 通过所属 Chart 触发 AxisViewChanged。
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public ChartCursor CursorX { get; } = new ChartCursor();
        public ChartCursor CursorY { get; } = new ChartCursor();
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public string Name { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
    }

    public class Axis
    {
        /// <summary>
        /// Starts at True in this stub, its enum's only value, whereas the real Axis defaults to
        /// AxisEnabled.Auto.
        /// </summary>
        public AxisEnabled Enabled { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public Grid MajorTickMark { get; } = new Grid();
        public Grid MinorTickMark { get; } = new Grid();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public bool IsStartedFromZero { get; set; }
        /// <summary>
        /// Minimum and Maximum start at 0 in this stub, unlike the real Axis, where both default to
        /// NaN for automatic scaling; so a NaN read back here was set by the caller.
        /// </summary>
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public float MaximumAutoSize { get; set; }
        public Color TitleForeColor { get; set; }
    }

    /// <summary>
    /// 坐标轴的可见范围；未设置时 Position 和 Size 为 NaN。
    /// </summary>
    public class AxisScaleView
    {
        private double position = double.NaN;
        private double size = double.NaN;

        internal Chart Chart;

        public bool Zoomable { get; set; }

        public double Position
        {
            get { return position; }
            set { if (position.Equals(value)) return; position = value; Chart?.OnAxisViewChanged(new ViewEventArgs(position, size)); }
        }

        public double Size
        {
            get { return size; }
            set { if (size.Equals(value)) return; size = value; Chart?.OnAxisViewChanged(new ViewEventArgs(position, size)); }
        }
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
        public double Size { get; set; }
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color LineColor { get; set; }
    }

    public class LabelStyle
    {
        public Color ForeColor { get; set; }
        public string Format { get; set; }
    }

    /// <summary>
    /// 网格线，也用作刻度线。
    /// </summary>
    public class Grid
    {
        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class ChartCursor
    {
        public bool AutoScroll { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color SelectionColor { get; set; }
        public Color LineColor { get; set; }
        public double Position { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; }
        public float Height { get; set; }
        public float Width { get; set; }
    }
}
