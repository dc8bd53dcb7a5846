/*
 * Looks up a key in TELRABEX.ini in the application's base directory and rereads the whole file on
 * every call. Section and key names match case-insensitively, and the first matching line in the
 * named section wins.
 */
using System;
using System.IO;
using System.Text;

namespace IXRITOR.TELRABEX.Interface.ConstStructInterface
{
    /// <summary>
    /// 读取客户端写入的配置文件 TELRABEX.ini（程序所在目录）
    /// </summary>
    public class INI
    {
        private string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TELRABEX.ini");

        /// <summary>
        /// 读取[section]下key的值，文件或键不存在时返回No，不改变value
        /// </summary>
        public ent INIRead(string section, string key, ref string value)
        {
            if (!File.Exists(path))
                return ent.No;
            string current = "";
            foreach (string line in File.ReadAllLines(path, Encoding.Default))
            {
                string s = line.Trim();
                int eq = s.IndexOf('=');
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    current = s.Substring(1, s.Length - 2).Trim();
                }
                else if (eq > 0 && current.Equals(section, StringComparison.OrdinalIgnoreCase)
                    && s.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    value = s.Substring(eq + 1).Trim();
                    return ent.Yes;
                }
            }
            return ent.No;
        }
    }
}
