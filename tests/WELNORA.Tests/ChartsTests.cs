/*
 * Tests the custom-drawn WELNORA.Charts.Chart by reading its drawn parts back: scale label texts,
 * cursor readouts after simulated mouse moves, and grid and wave line positions. Each test builds
 * a fresh 520×380 chart with Make, and expected pixels follow from the Work rectangles in Make's
 * summary.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WELNORA.Charts;
using Xunit;
using M = WELNORA.Models;

namespace WELNORA.Tests
{
    public class ChartsTests
    {
        /// <summary>
        /// 让测试像鼠标一样移动光标
        /// </summary>
        private class TestChart : Chart
        {
            public void MoveTo(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0)); }
        }

        /// <summary>
        /// 每个参数一个波形，值为其Y轴；520×380，单Y轴时 Work 为 (40,40,400,300)，双Y轴时为 (80,40,360,300)
        /// </summary>
        private static TestChart Make(params M.AxisY[] axes)
        {
            TestChart chart = new TestChart { Width = 520, Height = 380 };
            chart.SetWaves(axes.Select((a, i) => new M.WaveInfo("w" + i, System.Drawing.Color.Red) { AxisY = a }).ToList());
            return chart;
        }

        private static List<double[]> Rows(int from, int to, params double[] k)
        {
            // Row i, for i from "from" up to but not including "to", holds i times each factor:
            // Rows(1, 3, 1.5, -1) gives {1.5, -1} and {3, -2}.
            return Enumerable.Range(from, to - from).Select(i => k.Select(v => i * v).ToArray()).ToList();
        }

        /// <summary>
        /// TextBase.Text 是 protected，测试通过反射读取刻度文字
        /// </summary>
        private static string TextOf(IDraw item)
        {
            return (string)typeof(TextBase).GetProperty("Text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item);
        }

        private static string Labels<T>(Base part) where T : TextBase
        {
            // Takes every scale label except scaleCoor, the cursor's value readout, in item order.
            return string.Join(",", part.Items.Where(kv => kv.Key.StartsWith("scale") && kv.Key != "scaleCoor").Select(kv => TextOf((T)kv.Value)));
        }

        private static string Steps(int start, int step, int count)
        {
            return string.Join(",", Enumerable.Range(0, count).Select(i => start + i * step));
        }

        [Fact]
        public void ScaleX_labels_the_range()
        {
            TestChart chart = Make(M.AxisY.Primary);
            chart.SetScaleX(0, 5);
            // The second call must replace the first call's labels, not add to them: 200 to 300 in
            // eleven steps of 10.
            chart.SetScaleX(200, 100);
            Assert.Equal(Steps(200, 10, 11), Labels<ScaleX>(chart.Parts.OfType<AxisX>().Single()));
        }

        [Theory]
        [InlineData(0, 5, 0, 1, 6)]      // 数据量小于10：每个数据一个刻度
        [InlineData(50, 105, 50, 10, 11)] // 不能整除：刻度止于最后一个整步
        public void ScaleX_ticks_follow_the_count(int start, int count, int first, int step, int ticks)
        {
            TestChart chart = Make(M.AxisY.Primary);
            chart.SetScaleX(start, count);
            Assert.Equal(Steps(first, step, ticks), Labels<ScaleX>(chart.Parts.OfType<AxisX>().Single()));
        }

        [Fact]
        public void ScaleY_labels_the_range()
        {
            TestChart chart = Make(M.AxisY.Primary);
            // -100 to 100 splits into five intervals of 40, giving six labels.
            chart.SetScaleY(0, -100, 100);
            Assert.Equal("-100,-60,-20,20,60,100", Labels<ScaleY>(chart.Parts.OfType<AxisY>().Single()));
        }

        [Fact]
        public void ScaleY_reaches_only_its_axis_and_truncates_labels()
        {
            TestChart chart = Make(M.AxisY.Primary, M.AxisY.Secondary);
            // Only axis 1 changes; axis 0 keeps its 0..100 scale. The six values 0, 0.7, 1.4, 2.1,
            // 2.8 and 3.5 are shown cut to whole numbers.
            chart.SetScaleY(1, 0, 3.5);
            AxisY[] axes = chart.Parts.OfType<AxisY>().ToArray();
            Assert.Equal("0,20,40,60,80,100", Labels<ScaleY>(axes[0]));
            Assert.Equal("0,0,1,2,2,3", Labels<ScaleY>(axes[1]));
        }

        [Fact]
        public void Cursor_reads_the_sample_under_it()
        {
            TestChart chart = Make(M.AxisY.Primary, M.AxisY.Primary);
            chart.AddCurves(Rows(0, 150, 1.5, -1));
            chart.MoveTo(183, 190); // 0.3575 → 第36个采样点（四舍五入），y 为 0.5
            Assert.Equal(new[] { "36", "36" }, chart.CoorXs);
            // Both waves read sample 36: 1.5 × 36 = 54 and -36; the Y readout 50 is the middle of
            // the default 0..100 scale.
            Assert.Equal(new[] { "54", "-36" }, chart.CoorYs);
            Assert.Equal("50", TextOf(chart.Parts.OfType<AxisY>().Single().Items["scaleCoor"]));

            chart.SetScaleX(100, 100);
            chart.MoveTo(236, 190); // 第149个：最后一个采样点
            Assert.Equal(new[] { "149", "149" }, chart.CoorXs);
            chart.MoveTo(240, 190); // 第150个：超出数据，保持不变
            Assert.Equal(new[] { "149", "149" }, chart.CoorXs);
            // 1.5 × 149 = 223.5 is expected to read 223, so the readout drops the fraction.
            Assert.Equal(new[] { "223", "-149" }, chart.CoorYs);
        }

        [Theory]
        [InlineData(440, 340, "100", "0")] // 右下角仍在 Work 内
        [InlineData(40, 40, "0", "100")]   // 左上角仍在 Work 内
        [InlineData(441, 190, "36", "50")]
        [InlineData(39, 190, "36", "50")]
        [InlineData(200, 39, "36", "50")]
        [InlineData(200, 341, "36", "50")]
        public void Cursor_outside_work_passes_nothing_on(int x, int y, string sample, string value)
        {
            TestChart chart = Make(M.AxisY.Primary);
            chart.AddCurves(Rows(0, 150, 1));
            // Sets a known reading first (sample 36, value 50); a move outside Work must keep it,
            // while the corners (40, 40) and (440, 340) still count as inside and read 0/100 and
            // 100/0.
            chart.MoveTo(183, 190);
            chart.MoveTo(x, y);
            Assert.Equal(sample, chart.CoorXs[0]);
            Assert.Equal(value, TextOf(chart.Parts.OfType<AxisY>().Single().Items["scaleCoor"]));
        }

        private static string Xs(Base part, bool vertical)
        {
            // Vertical lines (equal X ends) give their X, horizontal ones their Y, in item order.
            return string.Join(",", part.Items.Values.Cast<Line>().Where(l => (l.Pt1.X == l.Pt2.X) == vertical).Select(l => vertical ? l.Pt1.X : l.Pt1.Y));
        }

        [Fact]
        public void Grid_lines_follow_the_scale_and_size()
        {
            TestChart chart = Make(M.AxisY.Primary);
            Grid grid = chart.Parts.OfType<Grid>().Single();
            chart.SetScaleX(0, 5);
            // Five samples over the 400-pixel Work give 80 pixels each; lines sit at every step
            // except the left edge at 40.
            Assert.Equal(Steps(120, 80, 5), Xs(grid, true));
            chart.SetScaleX(0, 50);
            Assert.Equal(Steps(80, 40, 10), Xs(grid, true));
            // Horizontal lines follow the Y scale: five steps of 60 over the 300-pixel height, top
            // edge included, bottom edge at 340 left out.
            Assert.Equal(Steps(40, 60, 5), Xs(grid, false));
            chart.Width = 920;
            // Widening the chart by 400 pixels widens Work to 800, so the same ten steps are now
            // 80 apart without another SetScaleX.
            Assert.Equal(Steps(120, 80, 10), Xs(grid, true));
        }

        private static Line[] Lines(Chart chart)
        {
            return chart.Parts.OfType<WELNORA.Charts.Image>().Single().Items.Values.Cast<Line>().ToArray();
        }

        [Fact]
        public void Waves_lines_follow_the_data()
        {
            TestChart chart = Make(M.AxisY.Primary, M.AxisY.Secondary);
            chart.SetScaleY(1, 0, 200);
            chart.SetScaleX(0, 10);
            chart.AddCurves(Rows(0, 5, 10, 20));
            Line[] lines = Lines(chart);
            // Five samples per wave give four segments each; the second wave's segments follow the
            // first wave's, so lines[5] is its second segment.
            Assert.Equal(8, lines.Length);
            // 第二个波形在第二个Y轴 (0..200) 上，采样点1到2：x 每点36像素
            Assert.Equal(new System.Drawing.PointF(116, 310), lines[5].Pt1);
            // X is 80 plus 36 per sample; Y maps 20 to 340 - 20/200 × 300 = 310 and 40 to 280.
            Assert.Equal(new System.Drawing.PointF(152, 280), lines[5].Pt2);
            chart.AddCurves(Rows(5, 20, 10, 20));
            // With 20 samples the view 0..10 holds eleven samples, both ends included, so each
            // wave draws ten segments.
            Assert.Equal(20, Lines(chart).Length);
        }

        [Theory]
        [InlineData(15, 10, 4)]  // 范围超出数据：到最后一个采样点为止
        [InlineData(25, 10, 0)]  // 范围在数据之后：没有线
        public void Waves_lines_stay_in_view(int start, int count, int perWave)
        {
            TestChart chart = Make(M.AxisY.Primary, M.AxisY.Primary);
            chart.AddCurves(Rows(0, 20, 1, 2));
            chart.SetScaleX(start, count);
            // Data ends at sample 19: view 15..25 draws 15 to 19, four segments per wave; view
            // 25..35 draws none.
            Assert.Equal(2 * perWave, Lines(chart).Length);
        }
    }
}
