/*
 * Holds license key data and round-trips it through System.Text.Json; JsonIgnore members are left
 * out by ToJson and keep their defaults after Parse.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Fenratra.KeyCore;

public class KeyInfo
{
    public virtual string KeyID { get; set; }
    public string UserName { get; set; }
    public string MailAddress { get; set; }
    public string MachineKey { get; set; }
    public string Version { get; set; }
    public string SoftwareName { get; set; }

    [JsonIgnore] public virtual string KeyType { get; set; }

    public DateTime LisenceEndDate { get; set; }

    public DateTime CreateDate { get; set; } = DateTime.Now;

    public virtual DateTime RefreshDate { get; set; } = DateTime.Now;

    [JsonIgnore] public string Remarks { get; set; }
    [JsonIgnore] public virtual KeyInfoCode KeyInfoCode { get; set; }
    [JsonIgnore] public virtual bool IsVip { get; set; }

    [JsonIgnore] public virtual string RegistKey { get; set; }

    [JsonIgnore] public virtual string Message { get; set; } = string.Empty;

    /// <summary>
    /// Built from three serialized fields, so SoftwareName "App", KeyID "K1" and MachineKey "M9"
    /// give "App/K1_M9".
    /// </summary>
    [JsonIgnore] public virtual string OssKey => $"{SoftwareName}/{KeyID}_{MachineKey}";

    public string ToJson()
    {
        // The type argument is inferred as KeyInfo, so a derived instance writes only the
        // properties KeyInfo declares.
        return JsonSerializer.Serialize(this);
    }

    public static KeyInfo Parse(string keyInfo)
    {
        // Null or empty input returns null and is not passed to the deserializer.
        if (string.IsNullOrEmpty(keyInfo))
        {
            return null;
        }

        return JsonSerializer.Deserialize<KeyInfo>(keyInfo);
    }
}

public enum KeyInfoCode
{
    InvalidKey = 0,
    ValidKey = 1
}
