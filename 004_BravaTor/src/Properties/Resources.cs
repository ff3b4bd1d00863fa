using System.ComponentModel;

namespace BravaTor.Properties
{
    /// <summary>
    /// 图片资源。原图缺失，以代码生成的空白图片代替。
    /// </summary>
    internal class Resources : ComponentResourceManager
    {
        /// <summary>
        /// 文件夹图标
        /// </summary>
        internal static Bitmap Folder { get; } = new Bitmap(16, 16);

        /// <summary>
        /// 设计器按名称取的图片（工具栏按钮图标）
        /// </summary>
        public override object GetObject(string name) => new Bitmap(20, 20);
    }
}
