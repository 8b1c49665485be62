using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZalviTra.bllBase
{
    /// <summary>
    /// 程序目录下的设置文件(config.ini、set.ini)读写
    /// </summary>
    public class ini_config
    {
        /// <summary>
        /// Static, so every ini_config instance writing any ini file goes through one lock. This
        /// keeps the read-modify-write below from losing concurrent updates.
        /// </summary>
        internal static readonly object fileLock = new object();
        private string iniPath;

        /// <summary>
        /// file 为文件名时相对于程序目录
        /// </summary>
        public ini_config(string file)
        {
            iniPath = FullPath(file);
        }

        /// <summary>
        /// 读取 config.ini，没有该项时返回 ""
        /// (set.ini 由 frmMainInfo.Startup.cs 在启动时构造用于写入，之后的静态读取仍须是 config.ini 的 language)
        /// </summary>
        public static string read_ini(string key, string section)
        {
            return IniFile.ReadValue(FullPath("config.ini"), Encoding.UTF8, section, key) ?? string.Empty;
        }

        /// <summary>
        /// 写入本文件，文件、段、键不存在时创建
        /// </summary>
        public void write_ini(string key, string value, string section)
        {
            lock (fileLock)
            {
                // A missing file starts as an empty list, so the first write creates both the
                // section and the key.
                var lines = new System.Collections.Generic.List<string>(File.Exists(iniPath) ? File.ReadAllLines(iniPath, Encoding.UTF8) : new string[0]);
                int sectionEnd = -1;
                bool inSection = false;
                for (int i = 0; i < lines.Count; i++)
                {
                    string line = lines[i].Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        // Section names match ignoring case and surrounding spaces. A later header
                        // with the same name enters the section again, so appends go to its last
                        // block.
                        inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                        if (inSection) sectionEnd = i + 1;
                        continue;
                    }
                    if (!inSection) continue;
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        // Only the first matching key is replaced. The line is rewritten as
                        // key=value, dropping the old spacing and the old key case.
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(iniPath, lines, new UTF8Encoding(false));
                        return;
                    }
                    // Points just after the last non-blank line of the section, so a new key goes
                    // before trailing blank lines. Example: "[App]","a=1","","[X]" inserts at
                    // index 2.
                    if (line != "") sectionEnd = i + 1;
                }
                if (sectionEnd < 0)
                {
                    lines.Add("[" + section + "]");
                    sectionEnd = lines.Count;
                }
                lines.Insert(sectionEnd, key + "=" + value);
                // Reached only when a line is added; the replace path has already returned.
                Directory.CreateDirectory(Path.GetDirectoryName(iniPath));
                File.WriteAllLines(iniPath, lines, new UTF8Encoding(false));
            }
        }

        /// <summary>
        /// 文件名相对于程序目录；路径中的 \ 按本机分隔符处理，文件名大小写不同也能找到已有文件
        /// </summary>
        internal static string FullPath(string file)
        {
            // Backslashes become the local separator before combining. An already rooted file
            // makes Path.Combine ignore StartupPath.
            string path = Path.Combine(Application.StartupPath, file.Replace('\\', Path.DirectorySeparatorChar));
            string dir = Path.GetDirectoryName(path);
            // Only the file name is matched case-insensitively, and only in an existing directory.
            // With no match, the combined path is returned so a write creates it.
            if (!File.Exists(path) && Directory.Exists(dir))
            {
                foreach (string f in Directory.GetFiles(dir))
                {
                    if (string.Equals(Path.GetFileName(f), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase))
                    {
                        return f;
                    }
                }
            }
            return path;
        }
    }
}
