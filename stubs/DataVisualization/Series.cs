// 替身：代表 System.Windows.Forms.DataVisualization.Charting 的数据序列与数据点。
// 只有 ChartControl.cs 用到的成员；Points 照实保存 AddXY 和 Add 给的点。
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series
    {
        public Series() { }

        public Series(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
        /// <summary>
        /// Starts at Line in this stub; the real Series defaults to Column.
        /// </summary>
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public AxisType XAxisType { get; set; }
        public AxisType YAxisType { get; set; }
        public int YValuesPerPoint { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public Font Font { get; set; }
        public Color LabelForeColor { get; set; }
        public PointStyle EmptyPointStyle { get; } = new PointStyle();
    }

    public class PointStyle
    {
        public Color LabelBackColor { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// 文字的 X（如 "50HZ"）只是标签，替身不画标签，X 值记为 0。
        /// </summary>
        public void AddXY(object xValue, double yValue)
        {
            // Unlike the real AddXY, which returns the new point's index and takes a params array
            // of Y values, this returns nothing and takes one Y.
            Add(new DataPoint(xValue is string ? 0 : Convert.ToDouble(xValue), yValue));
        }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        /// <summary>
        /// yValues 是逗号分隔的 Y 值，如 "100,100"。
        /// </summary>
        public DataPoint(double xValue, string yValues)
        {
            XValue = xValue;
            YValues = yValues.Split(',').Select(y => double.Parse(y, CultureInfo.InvariantCulture)).ToArray();
        }

        public double XValue { get; }
        public double[] YValues { get; }
    }
}
