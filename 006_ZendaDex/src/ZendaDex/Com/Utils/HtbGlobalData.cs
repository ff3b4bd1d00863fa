/*
 * Keeps the validated local key info in one static property. It is loaded when the class is first
 * touched and reloaded by UpdateSoftwareKeyInfo.
 */
using Fenratra.KeyClient;
using Fenratra.KeyCore;
using ZendaDex.Com.Constants;

namespace ZendaDex.Com.Utils;

public static class HtbGlobalData
{
    public const string OSS_SOFTWARE_NAME = "zendadex";

    public static KeyInfo SoftwareKeyInfo { get; private set; }

    static HtbGlobalData()
    {
        SoftwareKeyInfo = UpdateSoftwareKeyInfo();
    }

    /// <summary>
    /// 更新本地授权信息
    /// </summary>
    /// <returns></returns>
    public static KeyInfo UpdateSoftwareKeyInfo()
    {
        // Only the major version is passed, so versions that share it validate against the same
        // key.
        SoftwareKeyInfo = RegistClient.ValidLocalKeyInfo(OSS_SOFTWARE_NAME, Constant.SoftwareVerForRegist);
        return SoftwareKeyInfo;
    }
}
