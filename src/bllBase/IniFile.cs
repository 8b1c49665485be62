using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZalviTra.bllBase
{
    /// <summary>
    /// 按指定编码读取 INI 文件
    /// </summary>
    public class IniFile
    {
        private string path;

        public IniFile(string iniPath)
        {
            path = ini_config.FullPath(iniPath);
        }

        /// <summary>
        /// 读取 section 中 key 的值，没有时返回 def；最多 size-1 个字符
        /// </summary>
        public string IniReadValue(string section, string key, string def, string encoding, int size)
        {
            string value = ReadValue(path, Encoding.GetEncoding(encoding), section, key) ?? def;
            return value.Length > size - 1 ? value.Substring(0, size - 1) : value;
        }

        /// <summary>
        /// 读取整个文件，键为 "段\0键"(不区分大小写)，同名键取第一个
        /// </summary>
        internal static Dictionary<string, string> Load(string file, Encoding encoding)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            lock (ini_config.fileLock)
            {
                if (!File.Exists(file)) return values;
                string section = string.Empty;
                foreach (string raw in File.ReadAllLines(file, encoding))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        section = line.Substring(1, line.Length - 2).Trim();
                        continue;
                    }
                    int eq = line.IndexOf('=');
                    if (eq <= 0 || line.StartsWith(";") || line.StartsWith("#")) continue;
                    string name = section + "\0" + line.Substring(0, eq).Trim();
                    if (!values.ContainsKey(name)) values[name] = line.Substring(eq + 1).Trim();
                }
            }
            return values;
        }

        /// <summary>
        /// 没有该项时返回 null
        /// </summary>
        internal static string ReadValue(string file, Encoding encoding, string section, string key)
        {
            string value;
            return Load(file, encoding).TryGetValue(section + "\0" + key, out value) ? value : null;
        }
    }
}
