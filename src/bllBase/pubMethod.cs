using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace ZalviTra.bllBase
{
    /// <summary>
    /// 公用方法
    /// </summary>
    public static class pubMethod
    {
        /// <summary>
        /// 取前 length 个字符，截断时加 "..."
        /// </summary>
        public static string GetFirstString(string text, int length)
        {
            // A truncated result is length + 3 characters. text must not be null.
            return text.Length > length ? text.Substring(0, length) + "..." : text;
        }

        /// <summary>
        /// 输出目录过长时保留盘符和末尾的几级目录，供 tbFolder 显示
        /// </summary>
        public static string GetShortName(string path)
        {
            const int maxLength = 30;
            if (path.Length <= maxLength) return path;
            string root = Path.GetPathRoot(path) ?? string.Empty;
            // Keeps the last (30 - root - 3) characters so the result fits in 30. Example: root
            // "C:\" keeps the last 24.
            string tail = path.Substring(path.Length - (maxLength - root.Length - 3));
            int cut = tail.IndexOfAny(new[] { '\\', '/' });
            // Drops the partial folder name at the start of tail. A tail with no separator, or one
            // starting with a separator, is kept whole.
            return root + "..." + (cut > 0 ? tail.Substring(cut) : tail);
        }

        /// <summary>
        /// 网卡物理地址(非回环网卡中地址最小的一个)，没有时返回 ""
        /// </summary>
        public static string macAddress()
        {
            try
            {
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .Where(a => a != "" && a.Trim('0') != "")
                    .OrderBy(a => a)
                    .FirstOrDefault() ?? string.Empty;
            }
            catch
            {
                // Any failure while listing interfaces gives "", which reg turns into a fallback
                // to the machine name.
                return string.Empty;
            }
        }

        /// <summary>
        /// 处理器标识(Windows 的 PROCESSOR_IDENTIFIER)，没有时返回 ""
        /// </summary>
        public static string cpuSeries()
        {
            return Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? string.Empty;
        }

        /// <summary>
        /// 隐藏下载的文件
        /// </summary>
        public static void SetFileAttributes(string path)
        {
            File.SetAttributes(path, File.GetAttributes(path) | FileAttributes.Hidden);
        }

        /// <summary>
        /// 从更新服务器返回的文字中取 sStr 的值
        /// </summary>
        public static string remoteInfoSplit(string sRemoteStr, string sStr, string sKeywordType)
        {
            return ZalviTra.WinForm.frmCheckUpdate.remoteInfoSplit(sRemoteStr, sStr, sKeywordType);
        }
    }
}
