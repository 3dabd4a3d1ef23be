// 替身：代表 System.Windows.Forms.DataVisualization.Charting 的图例与标题。
// 只有 ChartControl.cs 设置的属性，照实保存，不绘制。
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Legend
    {
        public string Name { get; set; }
        public StringAlignment Alignment { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Docking Docking { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
        public LegendItemOrder LegendItemOrder { get; set; }
        public Color TitleForeColor { get; set; }
        public Color TitleSeparatorColor { get; set; }
    }

    public class Title
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public ContentAlignment Alignment { get; set; }
        public string DockedToChartArea { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        /// <summary>
        /// Starts at Horizontal in this stub, its enum's only value; the real Title defaults to
        /// TextOrientation.Auto.
        /// </summary>
        public TextOrientation TextOrientation { get; set; }
    }
}
