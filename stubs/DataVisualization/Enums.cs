// 替身：代表 System.Windows.Forms.DataVisualization.Charting 的枚举，只有 ChartControl.cs 用到的值。
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Primary 为 0、Secondary 为 1，与 WELNORA.Models 的 AxisX、AxisY 相同，可直接强转。
    /// </summary>
    public enum AxisType { Primary, Secondary }

    public enum AxisEnabled { True }

    public enum ChartDashStyle { Dash, Dot }

    public enum ChartElementType { DataPoint }

    public enum ChartValueType { Int32 }

    public enum Docking { Top }

    public enum LegendItemOrder { SameAsSeriesOrder }

    public enum SeriesChartType { Line, FastLine }

    public enum TextOrientation { Horizontal }
}
