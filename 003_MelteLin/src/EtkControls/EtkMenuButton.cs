using System.Windows.Forms;

namespace MelteLin.EtkControls {
    /// <summary>
    /// 显示某工具界面的按钮
    /// </summary>
    class EtkMenuButton : Button {

        /// <summary>
        /// 该按钮对应的工具界面
        /// </summary>
        public UserControl ToolControl { get; set; }

        /// <summary>
        /// ToolControl stays null until it is set after construction.
        /// </summary>
        public EtkMenuButton() {
        }
    }
}
