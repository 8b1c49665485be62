using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZalviTra.bllBase
{
    /// <summary>
    /// 多语言文字：程序目录\语言(小写)\Language.ini，段为窗体名或 "Convert.cs"、"ListViewPlus.cs"
    /// </summary>
    public static class GetINI
    {
        private static readonly Dictionary<string, Dictionary<string, string>> cache = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// 读取一条文字，值中的 \n 为换行；没有时返回 ""
        /// </summary>
        public static string Language_Load(string lang, string section, string key)
        {
            string file = Path.Combine(Application.StartupPath, (lang ?? string.Empty).ToLower(), "Language.ini");
            Dictionary<string, string> values;
            lock (cache)
            {
                if (!cache.TryGetValue(file, out values))
                {
                    values = IniFile.Load(file, Encoding.UTF8);
                    cache[file] = values;
                }
            }
            string value;
            return values.TryGetValue(section + "\0" + key, out value) ? value.Replace("\\n", "\n") : string.Empty;
        }

        /// <summary>
        /// 按顺序读取多条文字
        /// </summary>
        public static string[] Language_Load(string lang, string section, string[] keys)
        {
            string[] texts = new string[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                texts[i] = Language_Load(lang, section, keys[i]);
            }
            return texts;
        }

        /// <summary>
        /// 依次用 values 替换 text 中的 mark($S)
        /// </summary>
        public static string strReplace(string text, string mark, string[] values)
        {
            StringBuilder sb = new StringBuilder();
            int start = 0;
            foreach (string value in values)
            {
                int pos = text.IndexOf(mark, start);
                if (pos < 0) break;
                sb.Append(text, start, pos - start).Append(value);
                start = pos + mark.Length;
            }
            return sb.Append(text.Substring(start)).ToString();
        }
    }
}
