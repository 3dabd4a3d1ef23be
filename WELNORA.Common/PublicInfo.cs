/*
 * Holds process-wide static state: serial and Modbus connection settings, refresh intervals and
 * flags, the parameter and group tables, and the language table. Field initializers are the
 * defaults until InitPublicInfo overwrites them from GlobalHelper settings and Setup.ini.
 * SqliteHelper.ReadSqlFile fills the three parameter tables, and UpdataSqlFile writes
 * ParamatersData back. SaveRefreshType and LoadRefreshType store and reload the three refresh
 * flags. GetLanguageText looks up one row of LanguageTable by name and returns the cell in the
 * column named by LanguageText.
 */
using System;
using System.Data;
using System.Linq;
using System.IO.Ports;
using Modbus.Device;

namespace WELNORA.Common
{
    public class PublicInfo
    {
        public static string PortName = "";
        public static int BaudRate = 115200;

        public static int TypeIndex = 0;
        public static int ModeIndex = 0;

        public static ModbusHelper m_modbusMaster = null;

        public static byte SlaveId = 1;
        /// <summary>
        /// Defaults are 3, 0 and 0. InitPublicInfo reads these through Convert.ToByte, so a stored
        /// value above 255 throws OverflowException.
        /// </summary>
        public static int DataBit = 3;
        public static int StopBit = 0;
        public static int CheckBit = 0;
        public static bool LogoFlag = false;
        public static bool JumpOver = false;
        public static bool StopFlag = false;

        #region 串行通信

        //串口通信
        public static SerialPort SerialPort = null;
        public static ModbusMaster SerialMaster = null;
        public static bool SerialState = false;

        #endregion

        #region 参数列表显示

        /// <summary>
        /// Replaced with fresh tables on each ReadSqlFile call, from the Paramaters, RWGroupNames
        /// and AdjustGroupNames tables.
        /// </summary>
        public static DataTable ParamatersData;
        public static DataTable RWGroupNameData;
        public static DataTable AdjustGroupNameData;

        #endregion

        #region 基本软件配置信息

        public static int BlockCount = 12;
        public static int LineCount = 40;

        public static int StateInterval = 2000;
        public static int DataInterval = 2000;
        public static bool DgvRefresh = false;

        public static bool StateRefresh = false;
        public static bool DataRefresh = false;

        /// <summary>
        /// Alpha版本
        /// </summary>
        public static bool Alpha = false;
        public static bool NoLogo = true;
        /// <summary>
        /// 软件版本号
        /// </summary>
        public static string Version = "2.0.0";

        #endregion

        #region 其余基本信息

        public static string BUS1Type = string.Empty;

        #endregion

        #region 运行段基本信息

        public static DataTable RegParamTable;

        #endregion

        /// <summary>
        /// Settings are read one after another. A value that Convert cannot parse throws out at
        /// that point, so fields read before it keep their new values and later ones keep their old
        /// values.
        /// </summary>
        public static void InitPublicInfo()
        {
            #region 初始化系统基本参数

            try
            {
                #region 初始化通信参数

                PortName = GlobalHelper.ReadSettings("PortName");

                BaudRate = Convert.ToInt32(GlobalHelper.ReadSettings("BaudRate"));
                SlaveId = Convert.ToByte(GlobalHelper.ReadSettings("SlaveId"));
                CheckBit = Convert.ToByte(GlobalHelper.ReadSettings("CheckBit"));
                StopBit = Convert.ToByte(GlobalHelper.ReadSettings("StopBit"));
                DataBit = Convert.ToByte(GlobalHelper.ReadSettings("DataBit"));

                #endregion

                #region 初始化时间间隔

                // The stored key is StatusInterval, while the field is StateInterval.
                StateInterval = Convert.ToInt32(GlobalHelper.ReadSettings("StatusInterval"));
                DataInterval = Convert.ToInt32(GlobalHelper.ReadSettings("DataInterval"));

                BlockCount = Convert.ToInt32(GlobalHelper.ReadSettings("BlockCount"));
                LineCount = Convert.ToInt32(GlobalHelper.ReadSettings("LineCount"));

                DataRefresh = Convert.ToBoolean(GlobalHelper.ReadSettings("DataRefresh"));
                StateRefresh = Convert.ToBoolean(GlobalHelper.ReadSettings("StateRefresh"));
                DgvRefresh = Convert.ToBoolean(GlobalHelper.ReadSettings("DgvRefresh"));

                #endregion

                #region 初始化软件版本

                // Setup.ini is looked up in the application base directory. The third argument of
                // each ReadString call is passed as a default: "true", "true" and "V2.0.0".
                string path = AppDomain.CurrentDomain.BaseDirectory + "Setup.ini";
                IniFileHelper iniFile = new IniFileHelper(path);
                Alpha = Convert.ToBoolean(iniFile.ReadString("Version", "Alpha", "true"));
                NoLogo = Convert.ToBoolean(iniFile.ReadString("Version", "NoLogo", "true"));

                Version = iniFile.ReadString("Version", "Software", "V2.0.0");

                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }

            #endregion
        }

        /// <summary>
        /// 保存刷新状态
        /// </summary>
        public static void SaveRefreshType()
        {
            // bool.ToString writes "True" or "False", which Convert.ToBoolean reads back in
            // LoadRefreshType and InitPublicInfo.
            GlobalHelper.WriteSettings("StateRefresh", StateRefresh.ToString());
            GlobalHelper.WriteSettings("DgvRefresh", DgvRefresh.ToString());
            GlobalHelper.WriteSettings("DataRefresh", DataRefresh.ToString());
        }

        /// <summary>
        /// 加载刷新状态
        /// </summary>
        public static void LoadRefreshType(bool type)
        {
            // Reloads the same three flags that SaveRefreshType writes, using the same keys.
            DataRefresh = Convert.ToBoolean(GlobalHelper.ReadSettings("DataRefresh"));
            StateRefresh = Convert.ToBoolean(GlobalHelper.ReadSettings("StateRefresh"));
            DgvRefresh = Convert.ToBoolean(GlobalHelper.ReadSettings("DgvRefresh"));
        }




        /// <summary>
        /// Wraps the private field below, which starts as an empty DataTable with no columns.
        /// </summary>
        public static DataTable LanguageTable
        {
            get { return PublicInfo.languageTable; }
            set { PublicInfo.languageTable = value; }
        }


        /// <summary>
        /// The column that GetLanguageText reads; the default is textcn.
        /// </summary>
        public static string LanguageText = "textcn";
        private static DataTable languageTable = new DataTable();




        public static string GetLanguageText(string name)
        {
            #region 根据选择和name返回语言内容
            // The filter has the form name='Start', and DataTable.Select returns every matching
            // row. Only the first match is used, and no match returns an empty string. For
            // example, with LanguageText "textcn", the row whose name is Start yields its textcn
            // cell.
            string query = string.Format("name='{0}'", name);
            var rowResult = LanguageTable.Select(query).FirstOrDefault();
            if (rowResult == null) return "";
            return rowResult[LanguageText].ToString();
            #endregion
        }
    }
    /// <summary>
    /// Values are explicit from 0 to 6, so reordering members keeps their numbers.
    /// </summary>
    public enum MotorRunType
    {
        STOP = 0,
        PULSE_POS = 1,
        PULSE_NEG = 2,
        CONT_POS = 3,
        CONT_NEG = 4,
        STOP_EMG = 5,
        WAIT = 6,
    }  
}
