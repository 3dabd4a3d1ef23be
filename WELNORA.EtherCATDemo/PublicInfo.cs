/*
 * Holds application-wide values; InitInfo replaces Version and Custom with values read from
 * Setup.ini in the program folder.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using WELNORA.Common;
using System.Security.Cryptography;

namespace WELNORA.EtherCATDemo
{
    #region 公共信息类
    public class PublicInfo
    {
        public static int TabControlIndex = 0;
        public static string Version = "1.4.0";
        public static bool Custom = false;

        public static void InitInfo()
        {
            IniFileHelper iniFileHelper = new IniFileHelper(AppDomain.CurrentDomain.BaseDirectory + "Setup.ini");

            // The current Version is the default when the key is absent.
            Version = iniFileHelper.ReadString("Version", "Software", Version);

            // bool.Parse accepts only "true" or "false" in any case and throws on anything else.
            Custom = bool.Parse(iniFileHelper.ReadString("Version", "Custom", "false"));
        }
    }
    #endregion
}
