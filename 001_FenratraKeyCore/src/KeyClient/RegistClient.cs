/*
 * Sets the software name and version on RegisterUtils, then returns the KeyInfo from its local key
 * check.
 */
using Fenratra.KeyCore;

namespace Fenratra.KeyClient;

public static class RegistClient
{
    /// <summary>
    /// 以指定的软件名称和版本验证本地授权信息
    /// </summary>
    public static KeyInfo ValidLocalKeyInfo(string softwareName, string version)
    {
        RegisterUtils.SoftwareName = softwareName;
        RegisterUtils.SoftwareVersion = version;
        return RegisterUtils.ValidLocalKeyInfo();
    }
}
