/*
 * Holds one license record, stored in SQLite through FreeSql and carried as JSON; Column(IsIgnore)
 * keeps a member out of the table and JsonIgnore keeps it out of JSON, so members with both exist
 * only in memory and are filled by the registration checks.
 */
using FreeSql.DataAnnotations;
using System.Text.Json.Serialization;

namespace Fenratra.KeyCore.Entity
{
    public class KeyInfo
    {
        /// <summary>
        /// 许可ID
        /// </summary>
        [Column(IsPrimary = true)]
        public string? KeyID { get; set; }

        public string? UserName { get; set; } 

        public string? MailAddress { get; set; }

        public string? MachineKey { get; set; }

        public string? Version { get; set; }

        public string? SoftwareName { get; set; }

        [Column(IsIgnore = true)]
        [JsonIgnore]
        public string? KeyType { get; set; }

        /// <summary>
        /// 许可结束日期
        /// </summary>
        public DateTime LisenceEndDate { get; set; }   



        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDate { get; set; } = DateTime.Now;

        /// <summary>
        /// Stored in the table but left out of JSON, so it never appears in an encrypted key.
        /// </summary>
        [JsonIgnore]
        public string? Remarks { get; set; }

        /// <summary>
        /// After Parse this holds InvalidKey, the enum's zero value, until a check sets it.
        /// </summary>
        [Column(IsIgnore = true)]
        [JsonIgnore]
        public KeyInfoCode KeyInfoCode { get; set; }

        [Column(IsIgnore = true)]
        [JsonIgnore]
        public bool IsVip { get; set; } = false;

        /// <summary>
        /// 注册key
        /// </summary>
        [Column(IsIgnore = true)]
        [JsonIgnore]
        public string? RegistKey { get; set; }

        /// <summary>
        /// oss中key
        /// </summary>
        [Column(IsIgnore = true)]
        [JsonIgnore]
        public string? OssKey { get { return $"{SoftwareName}/{KeyID}_{MachineKey}"; }  }

        /// <summary>
        /// Kept out of the table but written to JSON, so it survives in the key file and decides
        /// when the record is refreshed.
        /// </summary>
        [Column(IsIgnore = true)]
        public DateTime RefreshDate { get; set; } = DateTime.Now;

        /// <summary>
        /// 注册返回信息
        /// </summary>
        [Column(IsIgnore = true)]
        [JsonIgnore]
        public string Message { get; set; } = string.Empty;

        /// <summary>
        /// 序列化为json
        /// </summary>
        /// <returns></returns>
        public string ToJson()
        {
            // Writes nine properties: KeyID, UserName, MailAddress, MachineKey, Version,
            // SoftwareName, LisenceEndDate, CreateDate and RefreshDate.
            return System.Text.Json.JsonSerializer.Serialize(this);
        }

        /// <summary>
        /// json解析成注册信息
        /// </summary>
        /// <param name="keyInfo"></param>
        /// <returns></returns>
        public static KeyInfo? Parse(string keyInfo)
        {
            // Null or empty text yields null; malformed JSON throws from the deserializer.
            if (string.IsNullOrEmpty(keyInfo))
                return null;
            return System.Text.Json.JsonSerializer.Deserialize<KeyInfo>(keyInfo);
        }
    }

    public enum KeyInfoCode
    {
        /// <summary>
        /// 无效的KEY信息
        /// </summary>
        InvalidKey = 0,

        /// <summary>
        /// 有效的KEY信息
        /// </summary>
        ValidKey = 1
    }
}
