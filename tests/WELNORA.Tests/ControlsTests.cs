/*
 * Tests the WELNORA controls: ChartControl's real-time waves, axis formats and Y rescaling as the
 * view moves, both lamp groups, both command text boxes, the Bit field and the split input row's
 * callback. Chart checks read the hosted Chart's series and axes directly; protected handlers are
 * invoked by reflection to imitate user actions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WELNORA.Controls;
using WELNORA.Models;
using Xunit;

namespace WELNORA.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// The ChartControl is expected to host exactly one Chart; Single throws otherwise.
        /// </summary>
        static Chart ChartOf(ChartControl c) => c.Controls.OfType<Chart>().Single();

        /// <summary>左轴“电流”、右轴“电压”两条曲线，视图宽 4 个采样。</summary>
        static ChartControl TwoWaves()
        {
            var c = new ChartControl();
            c.RealTimeInit(new List<WaveInfo>
            {
                new WaveInfo("电流", Color.Lime) { Format = "{0}A" },
                new WaveInfo("电压", Color.Red) { AxisY = AxisY.Secondary, Format = "{0}V" },
            }, show_count: 4);
            return c;
        }

        /// <summary>
        /// Pairs left[i] with right[i] into one row; right must be at least as long as left.
        /// </summary>
        static List<double[]> Rows(double[] left, double[] right) =>
            left.Select((v, i) => new[] { v, right[i] }).ToList();

        // X 1..7；X=4 的极值落在视图边上，不该算进 Y 范围
        static readonly double[] Left = { 1000, 0, 0, -500, 100, 200, 150 };
        static readonly double[] Right = { 0, 0, 0, 5000, 0, 1000, 500 };

        static string Range(Axis a) => a.Minimum + ".." + a.Maximum;

        [Fact]
        public void RealTimeWave_AppendsRows_ScrollsToNewest_RescalesBothYAxesFromPointsInView()
        {
            var c = TwoWaves();
            c.RealTimeWave(Rows(Left, Right));
            var chart = ChartOf(c);
            var area = chart.ChartAreas[0];

            // X values count the rows from 1; the rows carry only Y values.
            Assert.All(chart.Series, s => Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6, 7 }, s.Points.Select(p => p.XValue)));
            Assert.Equal(Right, chart.Series[1].Points.Select(p => p.YValues[0]));
            Assert.Equal(AxisType.Secondary, chart.Series[1].YAxisType);
            // Seven rows and a four-sample view put the view at 4, spanning X 4 to 8.
            Assert.Equal(4, area.AxisX.ScaleView.Position);
            // 视图 (4, 8) 内：左 100..200 加宽 10，右 0..1000 加宽十分之一
            Assert.Equal("90..210", Range(area.AxisY));
            Assert.Equal("-100..1100", Range(area.AxisY2));
            // TwoWaves passes no X format, so '{0}ms' is what RealTimeInit uses by default; each Y
            // axis takes the Format of its wave.
            Assert.Equal(new[] { "{0}ms", "{0}A", "{0}V" }, new[] { area.AxisX, area.AxisY, area.AxisY2 }.Select(a => a.LabelStyle.Format));
        }

        [Fact]
        public void RealTimeWave_WithFrequencyLabels_AppendsValuesAndCountsRowsWithoutMovingView()
        {
            var c = TwoWaves();
            var chart = ChartOf(c);
            c.RealTimeWave(Rows(new double[] { 1, 2, 3 }, new double[] { 4, 5, 6 }), new List<double> { 10, 20, 30 });

            Assert.Equal(new double[] { 1, 2, 3 }, chart.Series[0].Points.Select(p => p.YValues[0]));
            Assert.Equal(new double[] { 4, 5, 6 }, chart.Series[1].Points.Select(p => p.YValues[0]));
            // Rows with frequency labels do not scroll the view, which stays unset.
            Assert.True(double.IsNaN(chart.ChartAreas[0].AxisX.ScaleView.Position));
            // 三行标签也计数：下一行普通采样的 X 是 4
            c.RealTimeWave(Rows(new double[] { 7 }, new double[] { 8 }));
            Assert.Equal(4, chart.Series[0].Points.Last().XValue);
        }

        [Fact]
        public void GetDataTable_OneColumnPerWave_OneRowPerSample()
        {
            var c = new ChartControl();
            // Two waves with the same name are told apart by a 1-based suffix in the column names.
            c.RealTimeInit(new List<WaveInfo> { new WaveInfo("速度"), new WaveInfo("速度") }, show_count: 4);
            c.RealTimeWave(Rows(new double[] { 1.5, 2 }, new double[] { -3, 4 }));

            var dt = c.GetDataTable();
            Assert.Equal(new[] { "速度 1", "速度 2" }, dt.Columns.Cast<System.Data.DataColumn>().Select(col => col.ColumnName));
            Assert.Equal(new[] { "1.5|-3", "2|4" }, dt.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "|" + r[1]));
        }

        static readonly List<StateInfo> Infos = new List<StateInfo>
        {
            new StateInfo { Name = "使能", Bit = 0 },
            new StateInfo { Name = "报警", Bit = 2 },
            new StateInfo { Name = "限位", Bit = 5, Negate = true },
        };

        /// <summary>
        /// A group holds either StateControl or StateControl2 lamps; the cast throws for anything
        /// else.
        /// </summary>
        static int[] States(GroupBase g) =>
            g.Objects.Values.Select(c => c is StateControl s ? s.State : ((StateControl2)c).State).ToArray();

        static string[] Titles(GroupBase g) =>
            g.FlowLayout.Controls.Cast<ControlBase>().Select(c => c.Title).ToArray();

        [Fact]
        public void StateGroups_InitFromList_SetValueLightsListedBits_SetStateSetsAll()
        {
            var g1 = new StateGroup();
            var g2 = new StateGroup2();
            g1.InitGroup(Infos);
            g2.InitGroup(Infos);
            g1.SetValue(0b000101);
            g2.SetValue(0b000101);

            Assert.Equal(new[] { "使能", "报警", "限位" }, Titles(g1));
            Assert.Equal(new[] { "使能", "报警", "限位" }, Titles(g2));
            // 0b000101 sets bits 0 and 2 and leaves bit 5 at 0; StateGroup is expected to show 限位
            // as that raw 0.
            Assert.Equal(new[] { 1, 1, 0 }, States(g1));
            Assert.Equal(new[] { 1, 1, 1 }, States(g2)); // 第 5 位为 0，取反后亮
            g1.SetState(1);
            g2.SetState(0);
            // SetState sets every lamp to the given state, negated or not.
            Assert.Equal(new[] { 1, 1, 1 }, States(g1));
            Assert.Equal(new[] { 0, 0, 0 }, States(g2));
        }

        [Fact]
        public void CmdRichTexts_NewLineWritesAfterPrompt_ClearLeavesPrompt()
        {
            var r1 = new CmdRichText();
            var r2 = new CmdRichText2();
            r1.NewLine("连接");
            r1.NewLine("读取");
            r2.NewLine("连接");
            r2.NewLine("读取");
            // Each NewLine writes its text after the '>>' prompt and opens a new prompt line, so
            // the text ends with a bare '>>'.
            Assert.Equal(new[] { ">>连接", ">>读取", ">>" }, r1.Lines);
            Assert.Equal(new[] { ">>连接", ">>读取", ">>" }, r2.Lines);
            r1.Clear();
            r2.Clear();
            Assert.Equal(">>", r1.Text);
            Assert.Equal(">>", r2.Text);
        }

        // 光标移到提示符前会被拉回最后一个 ">>" 之后，已在该处时不再反复设置
        [Fact]
        public void CmdRichText_HoldsTheCaretAfterTheLastPrompt()
        {
            var r = new CmdRichText();
            // Reading Handle creates the native window, which the RichTextBox needs for its caret
            // handling and selection events.
            IntPtr handle = r.Handle;
            r.NewLine("连接");
            r.SelectionStart = 0;
            // The text is '>>连接', a newline and '>>', so just after the last prompt is the end of
            // the text.
            Assert.Equal(r.Text.Length, r.SelectionStart);
        }

        [Fact]
        public void CmdRichText_RaisesTextChangedAndSelectionChanged()
        {
            var r = new CmdRichText();
            IntPtr handle = r.Handle;
            int text = 0, selection = 0;
            r.TextChanged += (s, e) => text++;
            r.SelectionChanged += (s, e) => selection++;
            r.NewLine("连接");
            Assert.True(text > 0);
            // Reset so only the change made by setting SelectionStart is counted.
            selection = 0;
            r.SelectionStart = 0;
            Assert.True(selection > 0);
        }

        [Fact]
        public void CmdRichText2_Past100Lines_DropsOldestTen()
        {
            var r = new CmdRichText2();
            for (int i = 1; i <= 101; i++) r.NewLine(i.ToString());
            // 101 lines plus the trailing prompt make 102; dropping the oldest ten once leaves 92,
            // from '>>11' at index 0 to '>>101' at 90 and the prompt at 91.
            Assert.Equal(92, r.Lines.Length);
            Assert.Equal(">>11", r.Lines[0]);
            Assert.Equal(">>101", r.Lines[90]);
        }

        [Fact]
        public void Bit_RealKeepsOnlyItsField_ShowReadsItShifted()
        {
            var b = new Bit { Start = 4, Length = 4 };
            b.Real = 0x1234;
            // Start 4 and Length 4 give the mask 0xF0: 0x1234 keeps 0x30, Show shifts it down to
            // 3, and Show 5 is stored back as 0x50.
            Assert.Equal(0x30, b.Real);
            Assert.Equal(3, b.Show);
            b.Show = 5;
            Assert.Equal(0x50, b.Real);
        }

        /// <summary>
        /// Item numbers jump from 4 to 9, so past index 4 a list index and the number before the
        /// dash differ.
        /// </summary>
        static readonly string[] OutputItems = { "0-未定义", "1-报警信号", "2-到位信号", "3-回零完成信号", "4-刹车信号", "9-用户自定义0", "10-用户自定义1" };

        /// <summary>
        /// Calls a protected On... handler by reflection, because SelectionChangeCommitted and a
        /// CheckBox click otherwise come only from the user; CheckBox.OnClick also toggles Checked
        /// while AutoCheck is on.
        /// </summary>
        static void UserDoes(Control c, string handler) =>
            c.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

        [Fact]
        public void InputControl2_SetFunTypeByCode_CallbackOnlyForUserChanges()
        {
            var row = new InputControl_Split { FuncAddr = "0x2325", EnableAddr = "0x2301", EnableBit = 5, Items = OutputItems, EnableVisible = true };
            var got = new List<string>();
            row.Callback += (s, e) => { var a = (InputEventArgs)e; got.Add(a.Message + "|" + a.Address + "|" + a.Type + "|" + a.Bit); };

            row.SetFunType(10);
            row.Checked = true;
            Assert.Equal(10, row.FuncType);
            // Changes made from code, SetFunType and Checked, raise no Callback.
            Assert.Empty(got);

            var list = row.Controls.OfType<ComboBox>().Single();
            list.SelectedIndex = 5; // 用户选“9-用户自定义0”
            // Item 5 reports '9', the number before its dash, at FuncAddr with type FUN.
            UserDoes(list, "OnSelectionChangeCommitted");
            var box = row.Controls.OfType<CheckBox>().Single();
            UserDoes(box, "OnClick");
            UserDoes(box, "OnClick");
            // The two clicks toggle Checked from true to false and back, giving 0 then 1 at
            // EnableAddr with type BIT; every event carries EnableBit 5.
            Assert.Equal(new[] { "9|0x2325|FUN|5", "0|0x2301|BIT|5", "1|0x2301|BIT|5" }, got);
        }

        // ---- 以上各项所依靠的规则与分支 ----

        [Theory]
        [InlineData(0.0, "-100..1100", "-10..10")]            // 滚回开头：只看 X 1..3
        [InlineData(double.NaN, "-650..1150", "-500..5500")] // 视图未设：0 到计数全看
        public void ScrollingTheView_RescalesYFromThePointsNowInView(double position, string left, string right)
        {
            var c = TwoWaves();
            c.RealTimeWave(Rows(Left, Right));
            var area = ChartOf(c).ChartAreas[0];
            // Setting Position raises the chart's AxisViewChanged, upon which the control rescales
            // both Y axes from the points now in view.
            area.AxisX.ScaleView.Position = position;
            // At 0 the view covers X 1 to 3: left 0..1000 widens by 100; right is all 0, and that
            // zero span widens by 10. With NaN all seven count: left -500..1000 widens by 150,
            // right 0..5000 by 500.
            Assert.Equal(left, Range(area.AxisY));
            Assert.Equal(right, Range(area.AxisY2));
        }

        [Fact]
        public void RealTimeWave_BeforeInitOrWithNoRows_ChangesNothing()
        {
            var c = new ChartControl();
            var chart = ChartOf(c);
            // Without RealTimeInit, rows are ignored and the two designer series keep their single
            // point each.
            c.RealTimeWave(Rows(new double[] { 1 }, new double[] { 2 }));
            Assert.Equal(new[] { 1, 1 }, chart.Series.Select(s => s.Points.Count)); // 设计器里的两条
            c = TwoWaves();
            chart = ChartOf(c);
            // After init an empty list adds nothing and leaves the view unset.
            c.RealTimeWave(new List<double[]>());
            Assert.All(chart.Series, s => Assert.Empty(s.Points));
            Assert.True(double.IsNaN(chart.ChartAreas[0].AxisX.ScaleView.Position));
        }

        [Fact]
        public void RealTimeInit_Again_DropsOldSeriesAndRestartsTheCount()
        {
            var c = TwoWaves();
            c.RealTimeWave(Rows(Left, Right));
            c.RealTimeInit(new List<WaveInfo> { new WaveInfo("位置") }, show_count: 4);
            // The rows carry two values but only one series remains after re-init; its X restarts
            // at 1 and its name takes the suffix 1.
            c.RealTimeWave(Rows(new double[] { 1 }, new double[] { 2 }));
            var chart = ChartOf(c);
            Assert.Equal("位置 1", chart.Series.Single().Name);
            Assert.Equal(1, chart.Series[0].Points.Single().XValue);
        }

        [Fact]
        public void OneWave_LeavesTheRightAxisAlone()
        {
            var c = new ChartControl();
            c.RealTimeInit(new List<WaveInfo> { new WaveInfo("电流") { Format = "{0}A" } }, show_count: 4);
            c.RealTimeWave(Rows(Left, Right));
            var area = ChartOf(c).ChartAreas[0];
            Assert.Equal("90..210", Range(area.AxisY));
            // With one wave the right axis is not rescaled and gets no label format.
            Assert.Equal("NaN..NaN", Range(area.AxisY2));
            Assert.Equal("{0}A", area.AxisY.LabelStyle.Format);
            Assert.Null(area.AxisY2.LabelStyle.Format);
        }

        [Fact]
        public void StateValue_NotANumber_ChangesNothing()
        {
            // IOConfig 的设计器先设 State = 1 再设 Value = ""
            var s1 = new StateControl { Bit = 1, State = 1 };
            var s2 = new StateControl2 { Bit = 1, State = 1, Negate = true };
            // An empty Value is not a number, so State keeps the 1 set before it.
            s1.Value = s2.Value = "";
            Assert.Equal(1, s1.State);
            Assert.Equal(1, s2.State);
            s1.Value = s2.Value = "2";
            s1.Value = s2.Value = "abc";
            Assert.Equal(new[] { "2", "2" }, new[] { s1.Value, s2.Value });
            // '2' is binary 10, so bit 1 is set: the plain lamp shows 1, the negated one 0; 'abc'
            // is ignored and keeps Value '2' and both states.
            Assert.Equal(new[] { 1, 0 }, new[] { s1.State, s2.State });
        }

        [Fact]
        public void StateGroups_InitAgain_ReplacesTheLamps()
        {
            var g1 = new StateGroup();
            var g2 = new StateGroup2();
            g1.InitGroup(Infos);
            g2.InitGroup(Infos);
            g1.InitGroup(Infos.Take(2).ToList());
            g2.InitGroup(Infos.Skip(2).ToList());
            Assert.Equal(new[] { "使能", "报警" }, Titles(g1));
            Assert.Equal(new[] { "限位" }, Titles(g2));
            // A second InitGroup replaces the lamps in both FlowLayout and Objects rather than
            // adding to them.
            Assert.Equal(2, g1.Objects.Count);
            Assert.Single(g2.Objects);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(12)]
        public void StateGroup_ResizesToShowEveryLamp_NotBelowItsMinimum(int count)
        {
            var g = new StateGroup { Width = 200 };
            g.InitGroup(count);
            // Starting at width 200, the group must grow to hold all 12 lamps, yet with none it
            // must not shrink below its minimum size.
            Assert.True(g.Width >= g.MinimumWidth && g.Height >= g.MinimumHeight, g.Size.ToString());
            Assert.All(g.FlowLayout.Controls.Cast<Control>(), l => Assert.True(g.ClientRectangle.Contains(l.Bounds), l.Bounds.ToString()));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(17)]
        public void Bit_LengthOutside1To16_IsIgnored(int length)
        {
            var b = new Bit { Length = 3 };
            // Length 3 gives the mask 0x7 at Start 0; 0 or 17 is ignored, so 0xFF still keeps 7.
            b.Length = length;
            b.Real = 0xFF;
            Assert.Equal(7, b.Real);
        }
    }
}
