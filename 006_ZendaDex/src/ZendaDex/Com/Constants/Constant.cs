/*
 * Holds the program's fixed web addresses, display names and version. The static constructor sets
 * these once, before first use, and reads the version through VersionUtils for this class's type.
 */
using Fenratra.Core.Utils;

namespace ZendaDex.Com.Constants;

public class Constant
{
    public const string HomePage = "https://tool.toolbox.example";
    public const string PrivacyPolicyPage = "https://tool.toolbox.example/privacy-policy.html";
    public const string ShopPage = "https://tool.toolbox.example/buy.html";
    public const string FeedbackPage = "https://tool.toolbox.example/feedback.html";

    /// <summary>  软件名称  </summary>
    public static string SoftwareName { get; private set; }

    /// <summary>  软件名称  </summary>
    public static string SoftwareShortName { get; private set; }

    /// <summary>  软件版本  </summary>
    public static string SoftwareVer { get; private set; }

    /// <summary>
    /// Keeps the text before the first dot. For "2.5.1" the result is "2", and a version with no
    /// dot is returned whole.
    /// </summary>
    public static string SoftwareVerForRegist => SoftwareVer.Split('.')[0];

    static Constant()
    {
        SoftwareVer = VersionUtils.GetInformationalVersion<Constant>()!;
        SoftwareName = "万能工具箱";
        SoftwareShortName = "万能工具箱";
    }
}
