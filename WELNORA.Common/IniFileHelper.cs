/*
 * Reads string values from an INI file by scanning its lines in managed code. Every ReadString
 * call reads the whole file again, so it sees the current contents but does no caching.
 */
using System;
using System.IO;

namespace WELNORA.Common
{
    /// <summary>
    /// INI文件读取类，托管代码逐行解析 [section] 与 key=value。
    /// </summary>
    public class IniFileHelper
    {
        private string _path;

        public IniFileHelper(string path)
        {
            _path = path;
        }

        /// <summary>
        /// 读取字符串；文件、节或键不存在时返回默认值。节名与键名不区分大小写。
        /// </summary>
        public string ReadString(string section, string key, string defaultValue)
        {
            if (!File.Exists(_path)) return defaultValue;
            // Lines before the first [section] header have a null section and never match a named
            // section.
            string current = null;
            foreach (string raw in File.ReadAllLines(_path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // A header such as "[ Main ]" gives the section "Main" after trimming.
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int pos = line.IndexOf('=');
                // pos <= 0 skips lines with no '=' and lines that start with '=', since they have
                // no key.
                if (pos <= 0 || !string.Equals(current, section, StringComparison.OrdinalIgnoreCase)) continue;
                if (string.Equals(line.Substring(0, pos).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(pos + 1).Trim();
            }
            return defaultValue;
        }
    }
}
