using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace NewtonsoftJson
{
    public class SoftReg
    {
        public static string GetDiskVolumeSerialNumber()
        {
            ManagementObject m_Disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
            m_Disk.Get();
            return m_Disk.GetPropertyValue("VolumeSerialNumber").ToString();
        }

        public static string GetCpu()
        {
            String strCpu = null;
            ManagementClass mc = new ManagementClass("win32_Processor");
            ManagementObjectCollection instances = mc.GetInstances();
            foreach (ManagementObject mo in instances)
            {
                strCpu = mo.Properties["Processorid"].Value.ToString();
                break;
            }
            return strCpu;
        }

        public static string GetMNum()
        {
            string str = GetCpu() + GetDiskVolumeSerialNumber();
            return GetMd5(str + "YOUR_SALT");
        }

        public static string GetMd5(object text)
        {
            MD5CryptoServiceProvider get_md5 = new MD5CryptoServiceProvider();
            Byte[] textBytes = System.Text.Encoding.GetEncoding("utf-8").GetBytes(text.ToString());
            Byte[] md5Info = get_md5.ComputeHash(textBytes);
            return BitConverter.ToString(md5Info).Replace("-", "");
        }
    }

    public class Crypto3DES
    {
        private Encoding encoding;

        public Crypto3DES()
        {
        }

        public string Key
        {
            get
            {
                return "YOUR_KEY";
            }
        }

        public System.Text.Encoding Encoding
        {
            get
            {
                if (encoding == null)
                {
                    encoding = System.Text.Encoding.UTF8;
                }
                return encoding;
            }
            set
            {
                encoding = value;
            }
        }

        /// <summary>
        /// 对数据进行DES加密
        /// </summary>
        /// <param name="strString">要加密的字符串</param>
        /// <returns>加密后的字符串</returns>
        public string Encrypt3DES(string strString)
        {
            try
            {

                DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                DES.Key = Encoding.GetBytes(Key);
                DES.Mode = CipherMode.ECB;
                DES.Padding = PaddingMode.Zeros;
                ICryptoTransform DESEncrypt = DES.CreateEncryptor();
                Byte[] Buffer = encoding.GetBytes(strString);
                return Convert.ToBase64String(DESEncrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));
            }
            catch
            {
                return "错误";
            }
        }

        /// <summary>
        /// 对数据进行DES解密
        /// </summary>
        /// <param name="strContent">要解密的数据</param>
        /// <returns>解密后的数据</returns>
        public string DESDecoding(string strContent)
        {
            try
            {
                DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                DES.Key = Encoding.GetBytes(Key);
                DES.Padding = PaddingMode.Zeros;
                DES.Mode = CipherMode.ECB;
                ICryptoTransform DESDecrypt = DES.CreateDecryptor();
                byte[] Buffer = Convert.FromBase64String(strContent);
                return encoding.GetString(DESDecrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));
            }
            catch
            {
                return "error";
            }
        }
    }
}
