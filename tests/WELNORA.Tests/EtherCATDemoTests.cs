/*
 * Tests the EtherCAT demo screens against a drive opened from a temporary text file of key=value
 * lines, and read the drive's values back to check what the screens wrote. User input is simulated
 * by calling a control's protected OnXxx handler through reflection. Pump runs the Windows message
 * loop so that work posted to controls gets executed on the test thread. Other tests cover the
 * language tables in a temporary SQLite file, little-endian byte decoding, and Setup.ini parsing.
 * The tests share static state (PublicInfo.TabControlIndex, Version, Custom and
 * SqliteHelper.DataFile), and several restore it in finally blocks.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WELNORA.Controls;
using WELNORA.EtherCAT;
using WELNORA.EtherCATDemo;
using WELNORA.Models;
using Xunit;

namespace WELNORA.Tests
{
    public class EtherCATDemoTests
    {
        // 替身驱动器：Slave.ini 的各行写在临时文件里
        static EthCATDevice Drive(params string[] lines)
        {
            // Every call gets a new temp file, so values written by one test never reach another;
            // the Name line always comes first, followed by the given address=value lines.
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "Name=WELNORA YKD2608PE" }.Concat(lines));
            return EthCATDevice.Open(file);
        }

        static int Read(EthCATDevice drive, int index)
        {
            int size;
            // ReadPDO hands back the bytes and their count in size, and CalculateValue turns them
            // into an int little-endian, as the CalculateValue test at the end of this class
            // shows.
            return EtherCATDemo.Common.CalculateValue(drive.ReadPDO(index, 0, out size, true), size);
        }

        // 先建句柄再交驱动器：Worker 会 BeginInvoke 到它
        static IOConfig LoadedIOConfig(EthCATDevice drive)
        {
            IOConfig io = new IOConfig();
            // Only the read matters here, because it forces the window to exist; the local
            // variable is never used.
            IntPtr handle = io.Handle;
            io.SetReadWritePDOSlave(drive);
            return io;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and takes the first match; no match fails on the index, and
            // a wrong type fails on the cast.
            return (T)parent.Controls.Find(name, true)[0];
        }

        static bool Pump(Func<bool> done, int ms = 3000)
        {
            // Runs queued messages every 20 ms until done() holds or ms elapses, then returns the
            // last check so the caller can assert on it; with () => false it is simply a timed
            // wait.
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        // 用户操作：调用控件受保护的 OnXxx
        static void User(Control control, string method)
        {
            // If no instance method with exactly one EventArgs parameter is found, GetMethod
            // yields null and the Invoke call throws.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        // 程序数据库换成临时文件，LanguageTable 的 textcn 列取给出的 名称, 文本 对
        static void LanguageDb(params string[] nameText)
        {
            // The path is static, so every later database read goes to this file until another
            // call replaces it.
            Common.SqliteHelper.DataFile = Path.GetTempFileName();
            using (SQLiteConnection conn = new SQLiteConnection("data source=" + Common.SqliteHelper.DataFile))
            {
                conn.Open();
                new SQLiteCommand("create table LanguageTable(name text primary key, textcn text, texten text, form text, type text)", conn).ExecuteNonQuery();
            }
            // Rows are added to the table read back from the file and written with
            // ReplaceTableData, so they take the schema created above.
            var table = Common.SqliteHelper.GetTableData("LanguageTable");
            // Arguments are consumed in name/text pairs; an odd count throws on nameText[i + 1].
            for (int i = 0; i < nameText.Length; i += 2)
                table.Rows.Add(nameText[i], nameText[i + 1], "", "", "");
            Common.SqliteHelper.ReplaceTableData("LanguageTable", table);
        }

        [Fact]
        public void IOConfigLoadsFunctionAndEnableOfEachRow()
        {
            // Worked example: 0x2311=2 sets x1 to function 2, and x0 keeps 0 because it has no
            // entry; 0x2321=9 sets y1 to 9. 0x2300=0x0006 (binary 110) checks x1 and x2 only, and
            // 0x2301=1 checks y0 only.
            var io = LoadedIOConfig(Drive("0x2311=0x0002", "0x2321=0x0009", "0x2300=0x0006", "0x2301=0x0001"));

            Assert.True(io.Enabled);
            Assert.Equal(new[] { 0, 2 }, new[] { "x0", "x1" }.Select(n => Find<InputControl2>(io, "inputControl" + n).FuncType));
            Assert.Equal(9, Find<InputControl2>(io, "inputControly1").FuncType);
            Assert.Equal(new[] { false, true, true, false }, new[] { "x0", "x1", "x2", "x3" }.Select(n => Find<InputControl2>(io, "inputControl" + n).Checked));
            Assert.Equal(new[] { true, false }, new[] { "y0", "y1" }.Select(n => Find<InputControl2>(io, "inputControl" + n).Checked));
        }

        [Fact]
        public void FunctionEditWritesTheCode()
        {
            var drive = Drive();
            var io = LoadedIOConfig(drive);
            var combo = Find<InputControl2>(io, "inputControlx3").Controls.OfType<ComboBox>().Single();

            // Index 9 chosen for row x3 must land as 9 at 0x2313, the function address of input 3.
            combo.SelectedIndex = 9;
            User(combo, "OnSelectionChangeCommitted");

            Assert.Equal(9, Read(drive, 0x2313));
        }

        [Theory]
        [InlineData("inputControlx3", 0x2300, "0x00A5", 0x00AD)]
        [InlineData("inputControly0", 0x2301, "0x80FF", 0x80FE)]
        public void EnableEditChangesOnlyItsBit(string row, int address, string word, int expected)
        {
            // Worked example: 0x00A5 with bit 3 (x3) flipped gives 0x00AD, and 0x80FF with bit 0
            // (y0) flipped gives 0x80FE; all other bits, including the high byte, are unchanged.
            var drive = Drive(string.Format("0x{0:X4}={1}", address, word));
            var io = LoadedIOConfig(drive);

            User(Find<InputControl2>(io, row).Controls.OfType<CheckBox>().Single(), "OnClick");

            Assert.Equal(expected, Read(drive, address));
        }

        [Fact]
        public void InputsReachTheLampsOnlyAtTabIndexFour()
        {
            // 0x2004=5 (binary 101) should light x0 and x2, and 0x2005=2 should light y1 but not
            // y0.
            var io = LoadedIOConfig(Drive("0x2004=0x0005", "0x2005=0x0002"));
            Func<string, int> lamp = name => Find<StateControl2>(io, "stateControl" + name).State;
            try
            {
                PublicInfo.TabControlIndex = 0;
                // The 1.2 s wait at index 0 gives updates time to arrive, so an unlit y1 shows
                // that none were applied.
                Pump(() => false, 1200);
                Assert.Equal(0, lamp("y1"));

                PublicInfo.TabControlIndex = 4;
                Assert.True(Pump(() => lamp("y1") == 1));
                Assert.Equal(new[] { 1, 0, 1, 0, 0, 0, 0, 0 }, Enumerable.Range(0, 8).Select(i => lamp("x" + i)));
                Assert.Equal(0, lamp("y0"));
                // 释放后 Worker 停下，不再 BeginInvoke 到它
                io.Dispose();
                Pump(() => false, 700);
            }
            finally
            {
                // Always put the index back, so later tests do not run with the IO page marked
                // active.
                PublicInfo.TabControlIndex = 0;
            }
        }

        // 只看低字节：0x0107 亮第 8 灯；窗口建好前和释放后 Worker 都不 BeginInvoke 到它
        [Theory]
        [InlineData("3", 3)]
        [InlineData("0x0107", 7)]
        public void DriveStateLightsTheLampOfTheState(string state, int lit)
        {
            // Eight lamps numbered 0 to 7. The state value picks one lamp by number rather than by
            // bits: 3 lights only lamp 3, although binary 011 would mean two bits.
            var driveState = new DriveState { StateInfos = Enumerable.Range(0, 8).Select(i => new StateInfo { Name = "状态" + (i + 1), Bit = i }).ToArray() };
            var lamps = Find<StateGroup>(driveState, "stateGroup1").Objects.Values.Cast<StateControl>();
            // The drive is attached while the control has no handle yet, and the 700 ms pump runs
            // before Handle is read and the window is created.
            driveState.SetReadWritePDOSlave(Drive("0x0001=" + state));
            Pump(() => false, 700);
            IntPtr handle = driveState.Handle;

            Assert.True(Pump(() => lamps.ElementAt(lit).State == 1));
            // Exactly one lamp may be on.
            Assert.Equal(1, lamps.Sum(l => l.State));
            driveState.Dispose();
            Pump(() => false, 700);
        }

        [Fact]
        public void MainDialogHandsTheDriveOverAndKeepsTabIndexFourOnTheIOPage()
        {
            // The database is swapped before MainDialog is built; the title check below expects
            // the translated name followed by " V" and the version.
            LanguageDb("MainDialog", "主窗口");
            var form = new MainDialog();
            form.Show();
            var tabs = Find<TabControl>(form, "tabControl1");
            try
            {
                Assert.Equal("主窗口 V" + PublicInfo.Version, form.Text);
                Assert.True(Find<IOConfig>(form, "ioConfig1").Enabled);
                // Tab 1 holds the IO page, and selecting it must set the shared index to 4; going
                // back to tab 0 resets it to 0.
                tabs.SelectedIndex = 1;
                Assert.Equal(4, PublicInfo.TabControlIndex);
                tabs.SelectedIndex = 0;
                Assert.Equal(0, PublicInfo.TabControlIndex);
            }
            finally
            {
                PublicInfo.TabControlIndex = 0;
                // Detaching the drive before hiding leaves no drive attached to this form.
                Find<DriveState>(form, "driveState1").SetReadWritePDOSlave(null);
                form.Hide();
            }
        }

        [Fact]
        public void LanguageHelperTranslatesAFormWithARowAndLeavesOneWithout()
        {
            // The form is built first, so the runtime name of the lamp label can go into its
            // translation key.
            var form = new MainDialog();
            // 状态4 灯的标题，经 GroupBase 与 ControlBase 两层
            Label title = Find<StateGroup>(form, "stateGroup1").Objects["state_3"].Controls.OfType<Label>().Single(l => l.Text == "状态4");
            // Keys are dotted control-name paths that start at the form; the lamp key goes through
            // stateGroup1 and state_3 to the label's own name.
            LanguageDb("MainDialog", "主窗口", "MainDialog.tabControl1.tabPage2", "输入输出",
                "MainDialog.tabControl1.tabPage2.ioConfig1.tableLayoutPanel1.label1", "状态值", "MainDialog.tabControl1.tabPage1", "驱动器",
                "MainDialog.tabControl1.tabPage1.driveState1.stateGroup1.state_3." + title.Name, "报警", "Other.label1", "别的");
            // Other has no row of its own, only one for Other.label1; the last assertion expects
            // both texts to stay as they were.
            var other = new Form { Name = "Other", Text = "原标题" };
            other.Controls.Add(new Label { Name = "label1", Text = "原文" });

            LanguageHelper.ForeachAllControls(form);
            LanguageHelper.ForeachAllControls(other);

            Assert.Equal("主窗口", form.Text);
            Assert.Equal(new[] { "驱动器", "输入输出" }, Find<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal("状态值", Find<Label>(form, "label1").Text);
            Assert.Equal("报警", title.Text);
            Assert.Equal(new[] { "原标题", "原文" }, new[] { other.Text, other.Controls[0].Text });
        }

        // 译文为空：保留原文，仍翻译其子控件
        [Fact]
        public void EmptyTranslationKeepsTheTextAndStillTranslatesTheChildren()
        {
            var form = new MainDialog();
            LanguageDb("MainDialog", "主窗口", "MainDialog.tabControl1.tabPage2", "",
                "MainDialog.tabControl1.tabPage2.ioConfig1.tableLayoutPanel1.label1", "状态值");

            LanguageHelper.ForeachAllControls(form);

            Assert.Equal("IO配置", Find<TabPage>(form, "tabPage2").Text);
            Assert.Equal("状态值", Find<Label>(form, "label1").Text);
        }

        [Theory]
        [InlineData("连接", "已连接")]
        [InlineData("断开", "")]
        public void GetLanguageTextReadsMainDialogLabelRows(string name, string expected)
        {
            // Translating a form that has a row runs before the lookup; GetLanguageText reads the
            // row MainDialog.label.<name>, and a name without a row gives "".
            LanguageDb("Any", "任意", "MainDialog.label.连接", "已连接");
            LanguageHelper.ForeachAllControls(new Form { Name = "Any" });

            Assert.Equal(expected, LanguageHelper.GetLanguageText(name));
        }

        [Theory]
        [InlineData(new byte[] { 0x34, 0x12, 0xFF }, 2, 0x1234)]
        [InlineData(new byte[] { 0x05, 0x00, 0x00, 0x00 }, 4, 5)]
        public void CalculateValueIsLittleEndianOverBytesize(byte[] bytes, int bytesize, int expected)
        {
            // Only the first bytesize bytes count: { 0x34, 0x12, 0xFF } with size 2 gives 0x1234,
            // and the 0xFF is ignored.
            Assert.Equal(expected, EtherCATDemo.Common.CalculateValue(bytes, bytesize));
        }

        [Theory]
        [InlineData("Software=2.0.1\nCustom=True", "2.0.1", true)]
        [InlineData("Custom=false", "1.4.0", false)]
        public void InitInfoReadsSetupIni(string lines, string version, bool custom)
        {
            // The file sits in the test base directory under a [Version] section. Without a
            // Software key the version stays 1.4.0, and Custom accepts both "True" and "false".
            string file = AppDomain.CurrentDomain.BaseDirectory + "Setup.ini";
            File.WriteAllText(file, "[Version]\n" + lines);
            try
            {
                PublicInfo.InitInfo();
                Assert.Equal(version, PublicInfo.Version);
                Assert.Equal(custom, PublicInfo.Custom);
            }
            finally
            {
                File.Delete(file);
                // Restore the values that the second case expects as defaults.
                PublicInfo.Version = "1.4.0";
                PublicInfo.Custom = false;
            }
        }

        [Fact]
        public void InitInfoThrowsOnCustomThatIsNoBool()
        {
            string file = AppDomain.CurrentDomain.BaseDirectory + "Setup.ini";
            File.WriteAllText(file, "[Version]\nCustom=yes");
            try
            {
                Assert.Throws<FormatException>(() => PublicInfo.InitInfo());
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
