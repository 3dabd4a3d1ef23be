/*
 * Plots several data channels as live line traces on a Windows Forms chart with a left and a right
 * Y axis. RealTimeInit must run first: it sets SHOW_COUNT, sets up the axes and cursors, and
 * builds one series per WaveInfo. It also resets the shared Count, which RealTimeWave then uses as
 * the X value for each sample row it appends. When the user scrolls or zooms the X axis, the
 * view-changed handler collects the points now in view for each Y axis, and ResetAxisExtremum fits
 * each axis to them. GetDataTable copies the Y values out as text columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WELNORA.Models;

namespace WELNORA.Controls
{
    public class ChartControl : ChartBase, WELNORA.Controls.IChartControl
    {
        /// <summary>
        /// The chart is created in InitializeComponent, and every other method reads or changes it.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart MyChart;
        /// <summary>
        /// Next X index for RealTimeWave; it starts at 1 and RealTimeInit resets it.
        /// </summary>
        private int Count = 1;
        private System.ComponentModel.IContainer components = null;

        public ChartControl()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Reads SHOW_COUNT, so RealTimeInit assigns that value before calling this.
        /// </summary>
        private void InitChartControl()
        {
            MyChart.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            MyChart.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            MyChart.ChartAreas[0].AxisY.ScaleView.Zoomable = false;
            MyChart.ChartAreas[0].AxisY.IsStartedFromZero = false;
            MyChart.ChartAreas[0].AxisY.ScrollBar.Enabled = false;
            // NaN limits let the chart scale the Y axes automatically until ResetAxisExtremum sets
            // fixed limits.
            MyChart.ChartAreas[0].AxisY.Maximum = Double.NaN;
            MyChart.ChartAreas[0].AxisY.Minimum = Double.NaN;
            MyChart.ChartAreas[0].AxisY.MaximumAutoSize = 100;

            MyChart.ChartAreas[0].AxisY2.ScaleView.Zoomable = false;
            MyChart.ChartAreas[0].AxisY2.IsStartedFromZero = false;
            MyChart.ChartAreas[0].AxisY2.ScrollBar.Enabled = false;
            MyChart.ChartAreas[0].AxisY2.Maximum = Double.NaN;
            MyChart.ChartAreas[0].AxisY2.Minimum = Double.NaN;
            MyChart.ChartAreas[0].AxisY2.MaximumAutoSize = 100;

            MyChart.ChartAreas[0].CursorX.AutoScroll = true;
            MyChart.ChartAreas[0].AxisX.ScrollBar.Size = 20;
            // With user selection on CursorX, dragging across the plot zooms X, and this fires
            // MyChart_AxisViewChanged.
            MyChart.ChartAreas[0].CursorX.IsUserEnabled = true;
            MyChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            MyChart.ChartAreas[0].CursorX.SelectionColor = Color.LightGray;
            MyChart.ChartAreas[0].CursorX.Position = -1;

            MyChart.ChartAreas[0].CursorY.IsUserEnabled = false;
            MyChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            MyChart.ChartAreas[0].CursorY.SelectionColor = Color.Transparent;
            MyChart.ChartAreas[0].CursorY.Position = -1;
            // The view spans SHOW_COUNT X units, for example 2000 samples with the default.
            MyChart.ChartAreas[0].AxisX.ScaleView.Size = SHOW_COUNT;

        }



        /// <summary>
        /// Each row points[j] needs at least LINE_COUNT values, and column i goes to series i. Each
        /// row takes the X value OVERFLOW + Count. After the loop the view moves to show the newest
        /// SHOW_COUNT samples. For example, with SHOW_COUNT 2000, after 2500 rows Count is 2501, so
        /// the view starts at 501. Errors are shown in a message box.
        /// </summary>
        public void RealTimeWave(List<double[]> points)
        {
            if (this.LINE_COUNT == 0) return;
            if (points.Count == 0) return;
            try
            {
                for (int j = 0; j < points.Count; j++)
                {
                    for (int i = 0; i < LINE_COUNT; i++)
                    {
                        this.MyChart.Series[i].Points.AddXY(OVERFLOW + Count, points[j][i]);
                    }
                    Count++;
                }
                MyChart.ChartAreas[0].AxisX.ScaleView.Position = Count - SHOW_COUNT;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Labels each row with xPoints[j] followed by "HZ", so xPoints needs one entry per row.
        /// Count still advances, but the view is not scrolled.
        /// </summary>
        public void RealTimeWave(List<double[]> points, List<double> xPoints)
        {
            if (this.LINE_COUNT == 0) return;
            if (points.Count == 0) return;

            try
            {
                for (int j = 0; j < points.Count; j++)
                {
                    for (int i = 0; i < LINE_COUNT; i++)
                    {
                        this.MyChart.Series[i].Points.AddXY(string.Format("{0}HZ", xPoints[j]), points[j][i]);
                    }
                    Count++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the chart for a new set of waves and clears ShowPoints. Series are named Name
        /// plus a one-based position, so two waves named "Ch" become "Ch 1" and "Ch 2". AxisY and
        /// AxisX are cast to the chart's AxisType, so 0 selects the primary axis and 1 the
        /// secondary.
        /// </summary>
        public void RealTimeInit(List<WaveInfo> Waves, string title = "", string xFormat = "{0}ms", int show_count = 2000)
        {
            SHOW_COUNT = show_count;
            InitChartControl();
            Count = 1;
            MyChart.Series.Clear();
            ShowPoints.Clear();
            LINE_COUNT = Waves.Count;
            OVERFLOW = 0;
            for (int i = 0; i < Waves.Count; i++)
            {
                // The position suffix keeps the names different when two waves share a name.
                var s = new Series(Waves[i].Name + " " + (i + 1));
                s.ChartType = SeriesChartType.FastLine;
                s.Color = Waves[i].Color;
                s.BorderWidth = 2;
                s.YValueType = ChartValueType.Int32;
                s.XValueType = ChartValueType.Int32;
                s.YAxisType = (AxisType)Waves[i].AxisY;
                s.XAxisType = (AxisType)Waves[i].AxisX;
                MyChart.Series.Add(s);
            }

            // Titles[0] is the title added in InitializeComponent.
            MyChart.Titles[0].Text = title;
            MyChart.ChartAreas[0].AxisX.LabelStyle.Format = xFormat;
            // The first wave sets the left axis label format and the second wave the right one, so
            // with fewer waves the method returns early.
            if (Waves.Count == 0) return;
            MyChart.ChartAreas[0].AxisY.LabelStyle.Format = Waves[0].Format;
            if (Waves.Count == 1) return;
            MyChart.ChartAreas[0].AxisY2.LabelStyle.Format = Waves[1].Format;

        }

        /// <summary>
        /// A NaN position or size means the view is not zoomed, so the whole range 0..Count is
        /// used. Only points strictly inside the range count toward the axis limits.
        /// </summary>
        private void MyChart_AxisViewChanged(object sender, ViewEventArgs e)
        {
            try
            {
                double start = e.NewPosition;
                double end = start + e.NewSize;
                Console.WriteLine("Start:{0},End:{1}", start, end);
                if (Double.IsNaN(start)) start = 0;
                if (Double.IsNaN(end)) end = Count;
                // A view of zero width has no points to fit, so the axes are left as they are.
                if (start == end) return;
                //获取范围内的点
                var lstAxisRight = new List<DataPoint>();
                var lstAxisLeft = new List<DataPoint>();
                for (int i = 0; i < MyChart.Series.Count; i++)
                {
                    if (MyChart.Series[i].YAxisType == AxisType.Secondary)
                    {
                        lstAxisRight.AddRange(MyChart.Series[i].Points.Where(m => m.XValue > start && m.XValue < end).ToList());
                    }
                    else if (MyChart.Series[i].YAxisType == AxisType.Primary)
                    {
                        lstAxisLeft.AddRange(MyChart.Series[i].Points.Where(m => m.XValue > start && m.XValue < end).ToList());
                    }
                }
                //重置y轴
                ResetAxisExtremum(lstAxisRight, AxisType.Secondary);
                ResetAxisExtremum(lstAxisLeft, AxisType.Primary);
            }
            catch (Exception ex)
            {
                // If anything fails, every point of each series is used instead of only the
                // visible ones.
                Console.WriteLine(ex.ToString());
                var lstAxisRight = new List<DataPoint>();
                var lstAxisLeft = new List<DataPoint>();
                for (int i = 0; i < MyChart.Series.Count; i++)
                {
                    if (MyChart.Series[i].YAxisType == AxisType.Secondary)
                    {
                        lstAxisRight.AddRange(MyChart.Series[i].Points.ToList());
                    }
                    else if (MyChart.Series[i].YAxisType == AxisType.Primary)
                    {
                        lstAxisLeft.AddRange(MyChart.Series[i].Points.ToList());
                    }
                }
                //重置y轴
                ResetAxisExtremum(lstAxisRight, AxisType.Secondary);
                ResetAxisExtremum(lstAxisLeft, AxisType.Primary);
            }
        }
        /// <summary>
        /// 根据可见点重置坐标极值
        /// </summary>
        private void ResetAxisExtremum(IEnumerable<DataPoint> list, AxisType type)
        {
            // An empty list leaves that axis unchanged.
            if (list.Count() == 0) return;
            double max = list.Max(m => m.YValues[0]);
            double min = list.Min(m => m.YValues[0]);
            // The margin is a tenth of the span but at least 10. For example, max 250 and min 50
            // give a margin of 20 and limits 30..270. Max 60 and min 40 give a margin of 2, which
            // is raised to 10, so the limits are 30..70.
            double sub = (max - min) / 10;
            if (sub < 10) sub = 10;
            if (type == AxisType.Secondary)
            {
                this.MyChart.ChartAreas[0].AxisY2.Maximum = max + sub;
                this.MyChart.ChartAreas[0].AxisY2.Minimum = min - sub;
            }
            else if (type == AxisType.Primary)
            {
                this.MyChart.ChartAreas[0].AxisY.Maximum = max + sub;
                this.MyChart.ChartAreas[0].AxisY.Minimum = min - sub;
            }
        }

        /// <summary>
        /// Shows the hovered point's first Y value with three decimals.
        /// </summary>
        private void MyChart_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                int i = e.HitTestResult.PointIndex;
                DataPoint dp = e.HitTestResult.Series.Points[i];
                e.Text = string.Format("{0:F3}", dp.YValues[0]);
            }
        }




        /// <summary>
        /// One string column per series, named after it. The row count comes from the first series,
        /// so every series needs at least that many points.
        /// </summary>
        public DataTable GetDataTable()
        {
            DataTable dt = new DataTable();
            for (int i = 0; i < MyChart.Series.Count; i++)
            {
                dt.Columns.Add(MyChart.Series[i].Name, typeof(string));
            }
            for (int i = 0; i < MyChart.Series[0].Points.Count; i++)
            {
                DataRow dr = dt.NewRow();
                for (int j = 0; j < MyChart.Series.Count; j++)
                {
                    dr[j] = MyChart.Series[j].Points[i].YValues[0].ToString();
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Frees the components container when it was set, then lets the base class dispose of the
        /// control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Styles the chart with a black background and dark green grid, docks it to fill the
        /// control, and hooks up the tooltip and view-changed handlers. RealTimeInit clears the two
        /// series built here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, "100,100");
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(100D, 100D);
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.MyChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.MyChart)).BeginInit();
            this.SuspendLayout();
            // 
            // MyChart
            // 
            this.MyChart.BackColor = System.Drawing.Color.Black;
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisX.MajorGrid.LineWidth = 2;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisX.MajorTickMark.LineWidth = 2;
            chartArea1.AxisX.MinorGrid.Enabled = true;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisX.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisX.MinorTickMark.Enabled = true;
            chartArea1.AxisX.MinorTickMark.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.Color.Black;
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX2.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX2.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisX2.MajorGrid.LineWidth = 2;
            chartArea1.AxisX2.MajorTickMark.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisX2.MajorTickMark.LineWidth = 2;
            chartArea1.AxisX2.MinorGrid.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisX2.MinorTickMark.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisX2.TitleForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisY.MajorGrid.LineWidth = 2;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisY.MajorTickMark.LineWidth = 2;
            chartArea1.AxisY.MinorGrid.Enabled = true;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisY.MinorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.MinorTickMark.Enabled = true;
            chartArea1.AxisY.MinorTickMark.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisY.TitleForeColor = System.Drawing.Color.White;
            chartArea1.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY2.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisY2.MajorGrid.LineWidth = 2;
            chartArea1.AxisY2.MajorTickMark.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisY2.MajorTickMark.LineWidth = 2;
            chartArea1.AxisY2.MinorGrid.Enabled = true;
            chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisY2.MinorTickMark.Enabled = true;
            chartArea1.AxisY2.MinorTickMark.LineColor = System.Drawing.Color.DarkGreen;
            chartArea1.AxisY2.TitleForeColor = System.Drawing.Color.White;
            chartArea1.BackColor = System.Drawing.Color.Black;
            chartArea1.BorderColor = System.Drawing.Color.Gray;
            chartArea1.CursorX.LineColor = System.Drawing.Color.White;
            chartArea1.CursorY.LineColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 100F;
            chartArea1.Position.Width = 99F;
            this.MyChart.ChartAreas.Add(chartArea1);
            this.MyChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Alignment = System.Drawing.StringAlignment.Far;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.ForeColor = System.Drawing.Color.White;
            legend1.IsDockedInsideChartArea = false;
            legend1.LegendItemOrder = System.Windows.Forms.DataVisualization.Charting.LegendItemOrder.SameAsSeriesOrder;
            legend1.Name = "Legend1";
            legend1.TitleForeColor = System.Drawing.Color.White;
            legend1.TitleSeparatorColor = System.Drawing.Color.White;
            this.MyChart.Legends.Add(legend1);
            this.MyChart.Location = new System.Drawing.Point(0, 0);
            this.MyChart.Name = "MyChart";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.EmptyPointStyle.LabelBackColor = System.Drawing.Color.Black;
            series1.LabelForeColor = System.Drawing.Color.White;
            series1.Legend = "Legend1";
            series1.Name = "Channel 1";
            series1.Points.Add(dataPoint1);
            series1.YValuesPerPoint = 2;
            series2.BorderWidth = 2;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series2.LabelForeColor = System.Drawing.Color.White;
            series2.Legend = "Legend1";
            series2.Name = "Channel 2";
            series2.Points.Add(dataPoint2);
            this.MyChart.Series.Add(series1);
            this.MyChart.Series.Add(series2);
            this.MyChart.Size = new System.Drawing.Size(836, 515);
            this.MyChart.TabIndex = 0;
            this.MyChart.Text = "chart1";
            title1.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title1.DockedToChartArea = "ChartArea1";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.ForeColor = System.Drawing.Color.White;
            title1.Name = "Title 1";
            title1.Text = "Title1";
            title1.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            this.MyChart.Titles.Add(title1);
            this.MyChart.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.MyChart_GetToolTipText);
            this.MyChart.AxisViewChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ViewEventArgs>(this.MyChart_AxisViewChanged);
            // 
            // ChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MyChart);
            this.Name = "ChartControl";
            this.Size = new System.Drawing.Size(836, 515);
            ((System.ComponentModel.ISupportInitialize)(this.MyChart)).EndInit();
            this.ResumeLayout(false);

        }

    }

}
