/*
 * Reads and writes appSettings entries in the application's .exe.config file through
 * System.Configuration. Each call opens the file again, so a read sees values that an earlier
 * write has saved.
 */
using System;
using System.Configuration;

namespace WELNORA.Common
{
    /// <summary>
    /// 读写当前程序 .exe.config 中的 appSettings。
    /// </summary>
    public class GlobalHelper
    {
        private static Configuration OpenConfig()
        {
            // Maps the configuration file named by the current app domain and opens it without
            // user-level overrides.
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// 读取配置；键不存在时返回 null。
        /// </summary>
        public static string ReadSettings(string key)
        {
            var setting = OpenConfig().AppSettings.Settings[key];
            // A missing key gives null rather than an empty string.
            return setting == null ? null : setting.Value;
        }

        /// <summary>
        /// 写入配置并保存；键不存在时添加。
        /// </summary>
        public static void WriteSettings(string key, string value)
        {
            Configuration config = OpenConfig();
            if (config.AppSettings.Settings[key] == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[key].Value = value;
            // Modified mode writes only the changes back to the mapped file.
            config.Save(ConfigurationSaveMode.Modified);
        }
    }
}
