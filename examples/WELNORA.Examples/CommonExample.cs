/*
 * Demonstrates the common helpers in order: creates a parameter database in the temp folder, reads
 * it back, prints each table's row count, then loads the settings and Setup.ini into PublicInfo
 * and prints the loaded values.
 */
using System;
using System.IO;
using WELNORA.Common;

namespace WELNORA.Examples
{
    /// <summary>
    /// 参数文件、配置与取值范围示例。
    /// </summary>
    internal static class CommonExample
    {
        public static void Run()
        {
            string file = Path.Combine(Path.GetTempPath(), "WELNORA.Example.db");
            SqliteHelper.CreateSqlFile(file);
            Console.WriteLine("参数文件: " + file + ", 读取: " + SqliteHelper.ReadSqlFile(file));
            foreach (string name in SqliteHelper.GetTablesName(file))
                Console.WriteLine("  表 {0}: {1} 行", name, SqliteHelper.GetTableData(file, name).Rows.Count);

            PublicInfo.InitPublicInfo();
            Console.WriteLine("配置: PortName={0} BaudRate={1} SlaveId={2} StateRefresh={3}",
                PublicInfo.PortName, PublicInfo.BaudRate, PublicInfo.SlaveId, PublicInfo.StateRefresh);
            Console.WriteLine("Setup.ini: Version={0} Alpha={1} NoLogo={2}", PublicInfo.Version, PublicInfo.Alpha, PublicInfo.NoLogo);
            // Bounds may be given in either order; the tests expect this to print 65535, because
            // 70000 lies above the larger bound.
            Console.WriteLine("ValidatedRange(70000, 65535, 0) = " + ValidateHelper.ValidatedRange("70000", "65535", "0"));
        }
    }
}
