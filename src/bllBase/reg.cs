using System;
using System.Security.Cryptography;
using System.Text;

namespace ZalviTra.bllBase
{
    /// <summary>
    /// 注册校验：config.ini [App] RegCode 与本机注册码相同才算注册
    /// </summary>
    public class reg
    {
        /// <summary>
        /// Computed once per process. Without a usable MAC address the machine name is hashed
        /// instead.
        /// </summary>
        private static readonly Lazy<string> machineCode = new Lazy<string>(() =>
        {
            string mac = pubMethod.macAddress();
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(mac != "" ? mac : Environment.MachineName));
            // Uses the first 8 bytes of MD5 as 16 upper-case hex digits, grouped 4-4-4-4 below.
            string hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
            return hex.Substring(0, 4) + "-" + hex.Substring(4, 4) + "-" + hex.Substring(8, 4) + "-" + hex.Substring(12, 4);
        });

        /// <summary>
        /// 本机机器码，由网卡地址算出，每次运行相同
        /// </summary>
        public string machine_code
        {
            get { return machineCode.Value; }
        }

        /// <summary>
        /// 机器码对应的注册码。由机器码得出注册码的规则不在本程序中，这里如同一个总是拒绝的授权服务器：
        /// 返回 null，任何输入或保存的文字都不会等于它
        /// </summary>
        public string get_reg_code(string machineCode)
        {
            return null;
        }

        public bool Is_Reg()
        {
            // read_ini returns "" rather than null when RegCode is absent, so an empty entry never
            // equals the expected code.
            string stored = ini_config.read_ini("RegCode", "App");
            return stored == get_reg_code(machine_code);
        }

        /// <summary>
        /// 把注册码写入 config.ini，成功返回 true
        /// </summary>
        public bool write_reg_code(string code)
        {
            try
            {
                new ini_config("config.ini").write_ini("RegCode", code, "App");
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
