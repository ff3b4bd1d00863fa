/*
 * Converts text to Base64 DES ciphertext and back; Decrypt restores Encrypt's input only with the
 * same key and IV strings.
 */
using System.Security.Cryptography;
using System.Text;

namespace Fenratra.KeyCore
{
    public class DesUtils
    {
      

        /// <summary>
        /// 加密时使用的函数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <returns></returns>
        public static string Encrypt(string data, string key, string iv)
        {
            //构建秘钥和偏移向量
            byte[] keyArray = Encoding.ASCII.GetBytes(key);
            byte[] ivArray = Encoding.ASCII.GetBytes(iv);
            //实例化des 
            DES des = DES.Create();
            //获取到秘钥的长度
            var size = des.KeySize;
            MemoryStream ms = new MemoryStream();
            // DES needs an 8-byte key and IV, and ASCII yields one byte per character, so both
            // strings must be 8 characters or this call throws.
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(keyArray, ivArray), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cs);
            sw.Write(data);
            sw.Flush();
            // The writer's buffered text must reach the CryptoStream before FlushFinalBlock pads
            // and writes the last block.
            cs.FlushFinalBlock();
            sw.Flush();
            // GetBuffer can be longer than the data, so only the first Length bytes are encoded.
            return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
        }

        /// <summary>
        /// 解密的函数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <returns></returns>
        public static string Decrypt(string data, string key, string iv)
        {
            //构建秘钥和偏移向量
            byte[] keyArray = Encoding.ASCII.GetBytes(key);
            byte[] ivArray = Encoding.ASCII.GetBytes(iv);

            byte[] byteArrayInput = null;

            try
            {
                // Text that is not Base64 returns null; a wrong key or IV can still throw while
                // reading.
                byteArrayInput = Convert.FromBase64String(data);
            }
            catch
            {
                return null;
            }

            DES des = DES.Create();
            CryptoStream cs = new CryptoStream(new MemoryStream(byteArrayInput), des.CreateDecryptor(keyArray, ivArray),
                CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cs);
            return sr.ReadToEnd();
        }
    }
}
