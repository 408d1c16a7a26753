/*
 * Holds the app's small helpers: regex checks of user input, SHA-256 hashing of passwords into
 * hex, reading and writing the account file one entry per line, handing the logged-in user name
 * over through a temp file, reading the main-board serial, and converting text to and from
 * space-separated GBK hex. The methods share only the paths set in the fields and the constructor.
 * CipherFileName and ConfigFileName are built from ConfigFilePath once, in the constructor, so
 * changing ConfigFilePath later does not move them.
 */
using System;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace bravaTix
{
    /// <summary>
    /// 输入格式检查、账号文件读写、登录用户传递、十六进制与 GBK 转换
    /// </summary>
    public class DataConvertAndVerify
    {
        public string SuperUser = "admin";
        public string InitialPassword = "123456";
        public string SuperPassword = "bravaTix@8899";
        public string ConfigFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "bravaTix");
        public string CipherFileName;
        public string ConfigFileName;
        /// <summary>
        /// One fixed file in the user's temp folder, so a later save overwrites the name an earlier
        /// one left.
        /// </summary>
        private string tempUserFileName = Path.Combine(Path.GetTempPath(), "bravaTix_user.tmp");

        public DataConvertAndVerify()
        {
            CipherFileName = Path.Combine(ConfigFilePath, "user.dat");
            ConfigFileName = Path.Combine(ConfigFilePath, "config.ini");
        }

        //检查字符串格式：pint 正整数，ip 地址，mac 地址，stringint_ 字母数字下划线
        public bool StringFormatVerify(string type, string text)
        {
            string pattern = "";
            if (type == "pint") pattern = @"^[0-9]{1,9}$";
            else if (type == "ip") pattern = @"^((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.){3}(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])$";
            else if (type == "mac") pattern = @"^([0-9A-Fa-f]{2}:){5}[0-9A-Fa-f]{2}$";
            else if (type == "stringint_") pattern = @"^[a-zA-Z0-9_]+$";
            else return false;
            // An unknown type has already returned false; null text gives false here rather than
            // reaching Regex.
            return text != null && Regex.IsMatch(text, pattern);
        }

        //密码的存储形式（单向，64 位十六进制）
        public string AnalysisPasswordToMw(string pwd)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // BitConverter gives uppercase pairs joined by dashes, "AB-CD-…"; dropping the
                // dashes leaves 64 characters for the 32-byte hash.
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(pwd))).Replace("-", "");
            }
        }

        //自动登录标志：3 个字符
        public string CreateAutoLogonMarkerString(bool open)
        {
            return open ? "#1#" : "#0#";
        }

        public bool VerifyAutoLogonOpenOrNot(string marker)
        {
            // Only the exact text "#1#" counts as on; "#0#", null or anything else reads as off.
            return marker == CreateAutoLogonMarkerString(true);
        }

        //账号文件：每行一项 用户、密码、……、自动登录标志
        public bool SaveUserAndPasswordToFile(string[] list)
        {
            try
            {
                // Overwrites any earlier file. A missing folder throws DirectoryNotFoundException,
                // an IOException, and so gives false; an access error is not an IOException and
                // reaches the caller.
                File.WriteAllLines(CipherFileName, list);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public string[] GetUserAndPasswordList(string path)
        {
            if (!File.Exists(path))
                return null;
            string[] list = File.ReadAllLines(path);
            // An empty file gives null, the same as a missing one.
            return list.Length > 0 ? list : null;
        }

        //登录用户名传递给主窗体
        public void SaveUserNameToTempFile(string user)
        {
            File.WriteAllText(tempUserFileName, user);
        }

        public string GetUserNameFormTempFile()
        {
            if (!File.Exists(tempUserFileName))
                return "";
            return File.ReadAllText(tempUserFileName);
        }

        //硬件信息：主板序列号，系统不提供时返回 null
        public string GetSystemHardwareInfo(string item)
        {
            if (item != "MainBoardId")
                return null;
            try
            {
                // Off Windows the serial comes from sysfs. A missing file, no permission, or a WMI
                // failure all end in the catch below and give null.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    return File.ReadAllText("/sys/class/dmi/id/board_serial").Trim();
                return GetMainBoardIdFromWmi();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string GetMainBoardIdFromWmi()
        {
            using (ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard"))
            {
                // Takes the first board's serial. No rows gives null below.
                foreach (ManagementObject mo in mos.Get())
                    return mo["SerialNumber"].ToString().Trim();
            }
            return null;
        }

        //字符串转为 GBK 十六进制显示 "XX XX ..."
        public string StringShowToHexString(string text)
        {
            // "AB" gives "41 42"; characters outside ASCII take two bytes each in GBK.
            return BitConverter.ToString(Encoding.GetEncoding("GBK").GetBytes(text)).Replace('-', ' ');
        }

        //十六进制字符串 "XX XX ..." 转为字节数组，格式不正确时返回 null
        public byte[] StringHexToByteArray(string hex)
        {
            // Exactly two hex digits per item, each separated by one space. "0A 1", a double
            // space, a trailing space or "" all fail.
            if (!Regex.IsMatch(hex, @"^[0-9A-Fa-f]{2}( [0-9A-Fa-f]{2})*$"))
                return null;
            string[] items = hex.Split(' ');
            byte[] data = new byte[items.Length];
            for (int i = 0; i < items.Length; i++)
                data[i] = Convert.ToByte(items[i], 16);
            return data;
        }

        public string ByteArrayToFormatString(byte[] data, string encoding)
        {
            // With "GBK" this undoes StringShowToHexString.
            return Encoding.GetEncoding(encoding).GetString(data);
        }
    }
}
