/*
 * Keeps the running program's license: a KeyInfo is turned into JSON, DES-encrypted and written to
 * a key file under the common application data folder, then read back and decrypted on later
 * starts. A record whose refresh date is over two months old is replaced by the copy in an OSS
 * object, and every loaded record is checked against expiry, program name, version and this
 * machine's key. SoftwareName and SoftwareVersion should be set first, since the file path, object
 * name and checks use them; with no file, a 30-day trial is created and saved.
 */
using System.Text;
using Fenratra.AliYun;
using Fenratra.Core.Win;

namespace Fenratra.KeyCore
{
    public class RegisterUtils
    {
        /// <summary>
        /// These are the DES key and IV for every key file, so changing either leaves existing
        /// files unreadable.
        /// </summary>
        public static readonly string EncryptionKey1 = "<DES-K1>";
        public static readonly string EncryptionKey2 = "<DES-IV>";

        public const string OSS_ENDPOINT = "oss-cn-zhangjiakou.aliyuncs.com";
        public const string OSS_BUCKET_NAME = "fenratra-software-order";

        /// <summary>
        /// 获取机器码.
        /// 机器码为CPU和BIOS序列号各3位顺序。
        /// </summary>
        /// <returns></returns>
        public static string GetMachineKey()
        {
            string cpuSerialNumber = SystemInfo.GetCPUSerialNumber();

            // Padding to six characters keeps both Substring calls in range: "AB12" becomes
            // "AB1200", giving "AB1" and "200".
            if (cpuSerialNumber.Length < 6)
                cpuSerialNumber = cpuSerialNumber.PadRight(6, '0');

            // The result is the first and last three CPU serial characters followed by the whole
            // BIOS serial.
            return cpuSerialNumber.Substring(0, 3) + cpuSerialNumber.Substring(cpuSerialNumber.Length - 3, 3) + SystemInfo.GetBIOSSerialNumber();
        }

        /// <summary>
        /// 更新注册Key
        /// </summary>
        /// <returns></returns>

        public static KeyInfo ValidLocalKeyInfo()
        {
            var keyInfo = GetLocalRegisterInfo();
            //如本地信息存储的刷新日期是两个月前的，则更新信息。
            if (keyInfo != null)
            {
                // For a stale record the remote copy, with a new RefreshDate, replaces it and is
                // saved; if no remote object exists keyInfo becomes null, nothing is saved and
                // null is returned.
                if (keyInfo.RefreshDate < DateTime.Now.AddMonths(-2))
                {
                    keyInfo = GetRemoteKeyInfo(keyInfo.KeyID);

                    SaveRegisterInfo(keyInfo);
                }
            }
            keyInfo = ValidKeyInfo(keyInfo);

            return keyInfo;
        }

        /// <summary>
        /// 设置是否是专业版和验证注册的返回信息
        /// </summary>
        /// <param name="keyInfo"></param>
        /// <returns></returns>
        private static KeyInfo? ValidKeyInfo(KeyInfo? keyInfo)
        {

            // Checks run in order and only the first failure sets the message: expiry, program
            // name, version, machine key; an expired key from another machine reports only expiry.
            if (keyInfo == null) return null;
            keyInfo.IsVip = false;
            // The end date is compared with today at midnight, so a key ending today still passes.
            if (keyInfo.LisenceEndDate < DateTime.Now.Date)
            {
                keyInfo.Message = $"注册码已过期！";
                keyInfo.KeyType = "免费版";
            }
            else if (keyInfo.SoftwareName != SoftwareName)
            {
                keyInfo.Message = $"非本软件注册码！";
                keyInfo.KeyType = "免费版";
            }
            else if (keyInfo.Version != SoftwareVersion)
            {
                keyInfo.Message = $"软件版本不一致！";
                keyInfo.KeyType = "免费版";
            }
            else if (keyInfo.MachineKey != RegisterUtils.GetMachineKey())
            {
                keyInfo.Message = $"非本机注册码！";
                keyInfo.KeyType = "免费版";
            }
            else
            {
                // A message already present, such as the trial notice, is kept.
                if (string.IsNullOrEmpty(keyInfo.Message))
                    keyInfo.Message = "注册成功。";
                keyInfo.KeyInfoCode = KeyInfoCode.ValidKey;
                keyInfo.KeyType = "专业版";
                keyInfo.IsVip = true;
            }
         
            return keyInfo;
        }

        public static KeyInfo Register(KeyInfo keyInfo)
        {
            try
            {
                // Any exception from the checks, or a null result hitting the throw below, returns
                // a new InvalidKey record with an error message.
                keyInfo = ValidKeyInfo(keyInfo);
                if (keyInfo?.KeyInfoCode == KeyInfoCode.ValidKey)
                    keyInfo.Message = "验证成功。";

                return keyInfo ?? throw new InvalidOperationException();
            }
            catch
            {
                return new KeyInfo()
                {
                    Message = "错误的注册信息。",
                    KeyInfoCode = KeyInfoCode.InvalidKey
                };
            }
        }

        public static KeyInfo? GetRemoteKeyInfo(string keyId)
        {
            string machineKey = RegisterUtils.GetMachineKey();
            var bucketName = OSS_BUCKET_NAME;
            var helper = new OssHelper(OSS_ENDPOINT,
                                               "<ACCESS_KEY_ID>",
                                               "<ACCESS_KEY_SECRET>");

            // The object name follows the same SoftwareName/KeyID_MachineKey pattern as
            // KeyInfo.OssKey, so only a key issued for this machine is found.
            var content = helper.GetStringObject(bucketName, $"{SoftwareName}/{keyId}_{machineKey}");
            if (!string.IsNullOrEmpty(content))
            {
                var keyInfo = ConvertToKeyInfo(content);
                keyInfo.RefreshDate= DateTime.Now;

                return keyInfo;
            }
            return null;
        }

        private static string GetLocalKeyInfoFilePath()
        {
            // 用户数据目录
            var directory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            // 添加公司目录
            directory = Path.Combine(directory, "ObdevikStudio");

            // 添加软件目录
            directory = Path.Combine(directory, SoftwareName);
            // File.WriteAllText does not create folders, so the directory must exist before the
            // first save.
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);

            return Path.Combine(directory, "RegisterInfo.key");
        }


        public static void SaveRegisterInfo(KeyInfo? keyInfo)
        {
            if (keyInfo == null) return;

            // This fills RegistKey, the exact text written to the file.
            GenerateRegisterKey(keyInfo);

            File.WriteAllText(GetLocalKeyInfoFilePath(), keyInfo.RegistKey, Encoding.UTF8);
        }

        private static KeyInfo GetLocalRegisterInfo()
        {
            var filePath = GetLocalKeyInfoFilePath();

            KeyInfo? keyInfo;
            if (File.Exists(filePath))
            {
                try
                {
                    var ss = File.ReadAllText(filePath, Encoding.UTF8);
                    // Decryption and JSON errors fall into the catch as a damaged file; text that
                    // is not Base64 gives null instead.
                    keyInfo = ConvertToKeyInfo(ss);
                }
                catch
                {
                    keyInfo = new KeyInfo()
                    {
                        Message = $"本地注册文件破损，请使用注册KEY重新注册。",
                        KeyInfoCode = KeyInfoCode.InvalidKey
                    };

                }
            }
            else
            {
                //首次使用软件，创建30天试用KeyInfo

                keyInfo = GenerateTryKey();

                // Saving the trial means later starts read it from the file rather than issuing a
                // fresh 30 days.
                SaveRegisterInfo(keyInfo);

            }
            return keyInfo;
        }

        private static KeyInfo GenerateTryKey(int days = 30)
        {
            return new KeyInfo()
            {
                Message = $"这是您首次使用本软件，已经自动为您创建{days}天专业版试用许可。试用结束后将自动转变为免费版用户。",
                KeyID = $"{days}天试用许可",
                KeyInfoCode = KeyInfoCode.ValidKey,
                KeyType = "专业版",
                SoftwareName = SoftwareName,
                Version = SoftwareVersion,
                MachineKey = RegisterUtils.GetMachineKey(),
                LisenceEndDate = DateTime.Now.Date.AddDays(days)
            };
        }

 

        /// <summary>
        /// 用文件内容转换KeyInfo对象
        /// </summary>
        /// <param name="registerKey"></param>
        /// <returns></returns>
        private static KeyInfo ConvertToKeyInfo(string registerKey)
        {

            if (!string.IsNullOrEmpty(registerKey))
            {
                //解密注册文件。
                var json = DesUtils.Decrypt(registerKey, EncryptionKey1, EncryptionKey2);
                var keyInfo = KeyInfo.Parse(json);
                return keyInfo;
            }

            return null;
        }

  

        /// <summary>
        /// 生成RegisterInfo序列化的内容
        /// </summary>
        /// <returns></returns>
        public static string GenerateRegisterKey(KeyInfo keyInfo)
        {
            keyInfo.RegistKey = DesUtils.Encrypt(keyInfo.ToJson(), EncryptionKey1, EncryptionKey2);

            return keyInfo.RegistKey;
        }

        public static string SoftwareName { get; set; } = string.Empty;

        public static string SoftwareVersion { get; set; } = string.Empty;
    }
}
