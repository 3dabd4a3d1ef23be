/*
 * Tests the common helpers against real files and the process-wide PublicInfo state: the SQLite
 * parameter file (create, read, save back, bad input), settings and Setup.ini read by
 * InitPublicInfo, the refresh-flag round trip, ValidatedRange clamping and language lookup. Tests
 * that change stored settings or PublicInfo restore the old values in finally blocks.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using WELNORA.Common;
using Xunit;

namespace WELNORA.Tests
{
    public class CommonTests
    {
        // InitPublicInfo 按 BaseDirectory + "Setup.ini" 拼接路径，测试把文件放在同一位置。
        private static readonly string SetupIni = AppDomain.CurrentDomain.BaseDirectory + "Setup.ini";

        [Fact]
        public void ParameterFile_CreateThenRead_FillsTheThreeTables()
        {
            // GetTempFileName makes a fresh empty file, into which CreateSqlFile writes the
            // database.
            string file = Path.GetTempFileName();
            Assert.True(SqliteHelper.CreateSqlFile(file));
            Assert.True(SqliteHelper.ReadSqlFile(file));

            Assert.Equal(61, PublicInfo.ParamatersData.Rows.Count);
            Assert.Equal(5, PublicInfo.RWGroupNameData.Rows.Count);
            Assert.Equal(4, PublicInfo.AdjustGroupNameData.Rows.Count);
            Assert.Equal(new[] { "AdjustGroupNames", "Paramaters", "RWGroupNames" }, SqliteHelper.GetTablesName(file));

            DataTable groups = SqliteHelper.GetTableData(file, "RWGroupNames");
            Assert.Equal("电机配置", groups.Rows[0]["Name"]);
            // 每个参数的分组名都能在两张分组表之一中找到
            var names = groups.Rows.Cast<DataRow>().Concat(PublicInfo.AdjustGroupNameData.Rows.Cast<DataRow>()).Select(r => r["Name"].ToString()).ToList();
            Assert.All(PublicInfo.ParamatersData.Rows.Cast<DataRow>(), r => Assert.Contains(r["GroupName"].ToString(), names));
        }

        [Fact]
        public void ParameterFile_EditedRowIsSavedBack()
        {
            string file = Path.GetTempFileName();
            SqliteHelper.CreateSqlFile(file);
            SqliteHelper.ReadSqlFile(file);
            // Edits the table PublicInfo holds after the read; UpdataSqlFile writes it to the file
            // and the second read reloads the table from the file, so the check sees only what was
            // saved.
            PublicInfo.ParamatersData.Rows[0]["SetValue"] = 5;

            Assert.True(SqliteHelper.UpdataSqlFile(file));
            SqliteHelper.ReadSqlFile(file);
            // Convert.ToInt32 keeps the check independent of the type the value comes back as.
            Assert.Equal(5, Convert.ToInt32(PublicInfo.ParamatersData.Rows[0]["SetValue"]));
        }

        [Fact]
        public void ParameterFile_ErrorPaths()
        {
            string notDb = Path.GetTempFileName();
            // A text file is not a database; ReadSqlFile must report false here rather than throw.
            File.WriteAllText(notDb, "not a database file at all, just text................................");
            Assert.False(SqliteHelper.ReadSqlFile(notDb));

            string file = Path.GetTempFileName();
            SqliteHelper.CreateSqlFile(file);
            Assert.ThrowsAny<Exception>(() => SqliteHelper.GetTableData(file, "NoSuchTable"));
            // 表名中的引号作为标识符的一部分，不会拼进 SQL
            Assert.ThrowsAny<Exception>(() => SqliteHelper.GetTableData(file, "Paramaters\" where 1=1 --"));
        }

        [Fact]
        public void InitPublicInfo_ReadsSettingsAndSetupIni()
        {
            // Covers a ';' comment line, spaces around '=' and a second section; 'software =
            // V3.2.1' must read as V3.2.1.
            File.WriteAllText(SetupIni, "; 注释\r\n[version]\r\nsoftware = V3.2.1\r\nAlpha=False\r\n[Other]\r\nNoLogo=false\r\n");
            try
            {
                PublicInfo.InitPublicInfo();
                // These values come from the stored settings, not from Setup.ini, which holds only
                // the version keys and NoLogo.
                Assert.Equal("COM3", PublicInfo.PortName);
                Assert.Equal(57600, PublicInfo.BaudRate);
                Assert.Equal(2, PublicInfo.SlaveId);
                Assert.Equal(1000, PublicInfo.StateInterval);
                Assert.Equal(20, PublicInfo.LineCount);
                Assert.True(PublicInfo.DataRefresh);
                Assert.False(PublicInfo.StateRefresh);
                Assert.Equal("V3.2.1", PublicInfo.Version);
                Assert.False(PublicInfo.Alpha);
                // 节名与键名不区分大小写；NoLogo 在另一节中，[Version] 里没有，取默认值 true
                Assert.True(PublicInfo.NoLogo);

                // Without Setup.ini, Version and Alpha fall back to V2.0.0 and true.
                File.Delete(SetupIni);
                PublicInfo.InitPublicInfo();
                Assert.Equal("V2.0.0", PublicInfo.Version);
                Assert.True(PublicInfo.Alpha);
            }
            finally
            {
                // Deleted again in case an assertion failed before the earlier delete; File.Delete
                // does nothing when the file is already gone.
                File.Delete(SetupIni);
            }
        }

        [Theory]
        [InlineData("BaudRate", "fast", typeof(FormatException))]
        [InlineData("SlaveId", "256", typeof(OverflowException))]
        [InlineData("DgvRefresh", "yes", typeof(FormatException))]
        public void InitPublicInfo_ThrowsOnAValueItCannotConvert(string key, string bad, Type expected)
        {
            // WriteSettings changes the stored settings that InitPublicInfo and other tests read,
            // so the old value is kept and restored.
            string old = GlobalHelper.ReadSettings(key);
            GlobalHelper.WriteSettings(key, bad);
            try
            {
                // Confirms the bad value was stored before checking that InitPublicInfo throws on
                // it: '256' overflows SlaveId's type, 'fast' is no number and 'yes' is no boolean.
                Assert.Equal(bad, GlobalHelper.ReadSettings(key));
                Assert.Throws(expected, () => PublicInfo.InitPublicInfo());
            }
            finally
            {
                GlobalHelper.WriteSettings(key, old);
            }
        }

        [Fact]
        public void SaveRefreshType_ThenLoadRefreshType_RoundTrips()
        {
            // Keeps both the in-memory flags and their stored text so finally can restore both.
            bool data = PublicInfo.DataRefresh, state = PublicInfo.StateRefresh, dgv = PublicInfo.DgvRefresh;
            string[] old = { GlobalHelper.ReadSettings("DataRefresh"), GlobalHelper.ReadSettings("StateRefresh"), GlobalHelper.ReadSettings("DgvRefresh") };
            try
            {
                PublicInfo.DataRefresh = false;
                PublicInfo.StateRefresh = true;
                PublicInfo.DgvRefresh = false;
                PublicInfo.SaveRefreshType();
                // All three are set to true, the opposite of the two false values saved, so the
                // assertions pass only if LoadRefreshType reads what SaveRefreshType stored.
                PublicInfo.DataRefresh = PublicInfo.StateRefresh = PublicInfo.DgvRefresh = true;
                PublicInfo.LoadRefreshType(true);
                Assert.False(PublicInfo.DataRefresh);
                Assert.True(PublicInfo.StateRefresh);
                Assert.False(PublicInfo.DgvRefresh);
            }
            finally
            {
                GlobalHelper.WriteSettings("DataRefresh", old[0]);
                GlobalHelper.WriteSettings("StateRefresh", old[1]);
                GlobalHelper.WriteSettings("DgvRefresh", old[2]);
                PublicInfo.DataRefresh = data; PublicInfo.StateRefresh = state; PublicInfo.DgvRefresh = dgv;
            }
        }

        [Fact]
        public void Settings_AbsentKeyReadsNullAndWriteAddsIt()
        {
            // A fresh GUID-based name makes sure the key is absent before the write.
            string key = "Added" + Guid.NewGuid().ToString("N");
            Assert.Null(GlobalHelper.ReadSettings(key));
            GlobalHelper.WriteSettings(key, "1");
            Assert.Equal("1", GlobalHelper.ReadSettings(key));
        }

        [Theory]
        [InlineData("70000", "65535", "0", "65535")]
        [InlineData("-5", "0", "100", "0")]
        [InlineData("50", "100", "0", "50")]
        [InlineData("abc", "0", "100", "")]
        [InlineData("5", "0", "x", "")]
        public void ValidatedRange_ClampsBetweenBoundsInEitherOrder(string value, string r1, string r2, string expected)
        {
            // The value is clamped between the two bounds whichever comes first: 70000 in 0..65535
            // gives 65535, -5 in 0..100 gives 0; a value or bound that is not a number gives an
            // empty string.
            Assert.Equal(expected, ValidateHelper.ValidatedRange(value, r1, r2));
        }

        [Fact]
        public void GetLanguageText_ReadsTheSelectedColumn()
        {
            var table = new DataTable();
            table.Columns.Add("name");
            table.Columns.Add("textcn");
            table.Columns.Add("texten");
            table.Rows.Add("连接", "连接", "Connect");
            // LanguageTable and LanguageText are shared statics, reset in finally; a row is found
            // by its name column and the text read from the column LanguageText names, textcn at
            // first.
            PublicInfo.LanguageTable = table;
            try
            {
                Assert.Equal("连接", PublicInfo.GetLanguageText("连接"));
                PublicInfo.LanguageText = "texten";
                Assert.Equal("Connect", PublicInfo.GetLanguageText("连接"));
                // A name with no row gives an empty string.
                Assert.Equal("", PublicInfo.GetLanguageText("断开"));
            }
            finally
            {
                PublicInfo.LanguageText = "textcn";
                PublicInfo.LanguageTable = new DataTable();
            }
        }
    }
}
