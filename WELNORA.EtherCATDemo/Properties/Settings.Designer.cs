namespace WELNORA.EtherCATDemo.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// 界面语言，即 LanguageTable 的列名：textcn 或 texten。
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("textcn")]
        public string Language
        {
            get
            {
                return ((string)(this["Language"]));
            }
        }
    }
}
