// 替身：代表 System.Windows.Forms.DataVisualization.Charting 的 Chart 及其事件参数。
// 只有 ChartControl.cs 用到的成员；数据照实保存，只画背景，不画曲线、坐标轴和提示。
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; }
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        /// <summary>
        /// A plain collection in this stub: duplicate series names are accepted and there is no
        /// lookup by name, whereas the real SeriesCollection throws on a duplicate name and has a
        /// string indexer.
        /// </summary>
        public Collection<Series> Series { get; } = new Collection<Series>();
        public Collection<Title> Titles { get; } = new Collection<Title>();

        /// <summary>
        /// 替身不画图，没有鼠标悬停的提示，所以从不触发。
        /// </summary>
        public event EventHandler<ToolTipEventArgs> GetToolTipText { add { } remove { } }

        /// <summary>
        /// 任一图表区坐标轴的 ScaleView.Position 或 Size 改变时触发。
        /// </summary>
        public event EventHandler<ViewEventArgs> AxisViewChanged;

        internal void OnAxisViewChanged(ViewEventArgs e)
        {
            AxisViewChanged?.Invoke(this, e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// 加入的图表区，其坐标轴的视图变化报给所属的 Chart。
    /// </summary>
    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            foreach (var axis in new[] { item.AxisX, item.AxisX2, item.AxisY, item.AxisY2 })
                axis.ScaleView.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class ViewEventArgs : EventArgs
    {
        internal ViewEventArgs(double newPosition, double newSize)
        {
            NewPosition = newPosition;
            NewSize = newSize;
        }

        public double NewPosition { get; }
        public double NewSize { get; }
    }

    public class ToolTipEventArgs : EventArgs
    {
        public HitTestResult HitTestResult { get; }
        public string Text { get; set; }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; }
        public int PointIndex { get; }
        public Series Series { get; }
    }
}
