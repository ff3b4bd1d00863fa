using Fenratra.Core.Utils;

namespace MelteLin.Utils
{
    /// <summary>
    /// 描述软件基本信息的静态类
    /// </summary>
    public static class SoftwareInfo
    {

        /// <summary>
        /// 版权信息
        /// </summary>
        public const string Copyright = "Copyright © 示例软件 2008-2023";
        /// <summary>
        /// 软件的描述
        /// </summary>
        public const string SoftwareDescription = "本软件由示例工作室独立开发，一切权力由示例工作室所有。\r\n使用本软件需要获得授权。\r\n使用本软件请事先备份好您的文件，本软件开发者不承担您使用过程中造成的任何损失责任。";

        /// <summary>
        /// 软件的中文名称
        /// </summary>
        public static readonly string SoftwareNameCn = "示例Excel工具箱";
        /// <summary>
        /// 软件的英文名称
        /// </summary>
        public static readonly string SoftwareNameEn = "MelteLin";
        /// <summary>
        /// 软件的版本号
        /// </summary>
        public static readonly string Version = VersionUtils.GetInformationalVersion();
        public static readonly string Author = "示例工作室";
        public const string ContactUS = "联系开发者：support@mail.example";

        /// <summary>
        /// Static initialisers run in textual order, so these two fields must stay below
        /// SoftwareNameCn, SoftwareNameEn and Version. If moved above Version, they would be built
        /// while Version is still null and would end in just " v".
        /// </summary>
        public static readonly string SoftwareNameCnWithVer = SoftwareNameCn + " v" + Version;
        public static readonly string SoftwareNameEnWithVer = SoftwareNameEn + " v" + Version;
    }
}
