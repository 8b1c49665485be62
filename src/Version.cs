using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace ZalviTra.WinForm
{
    /// <summary>
    /// 注册结果上报
    /// </summary>
    public static class Version
    {
        /// <summary>
        /// 以表单 POST 发送 名称,值,名称,值... ；最多等 3 秒，无应答或失败时返回 ""
        /// </summary>
        public static string Post(string url, params string[] nameValues)
        {
            NameValueCollection form = new NameValueCollection();
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                form.Add(nameValues[i], nameValues[i + 1]);
            }
            Task<string> send = Task.Run(() =>
            {
                using (WebClient client = new WebClient())
                {
                    return Encoding.UTF8.GetString(client.UploadValues(url, "POST", form));
                }
            });
            try
            {
                return send.Wait(3000) ? send.Result : string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 表单字段名
        /// </summary>
        public static string GetParamName(string name)
        {
            return name.ToLower();
        }

        /// <summary>
        /// 注册后的标题：Set.ini 中的标题即正式版名称，原样使用
        /// </summary>
        public static string appReg(string title)
        {
            return title;
        }
    }
}
