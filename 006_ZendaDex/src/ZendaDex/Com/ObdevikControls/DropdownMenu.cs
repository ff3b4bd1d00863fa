/*
 * A button that opens its own context menu just below itself when clicked. AddDropdownMenu and
 * AddSeparator fill that menu, and items appear in the order they are added.
 */
namespace ZendaDex.Com.ObdevikControls;

/// <summary>
/// 下拉菜单按钮：单击按钮时在其下方显示菜单。
/// </summary>
public class DropdownMenu : Button
{
    public DropdownMenu()
    {
        ContextMenuStrip = new ContextMenuStrip();
        // The point (0, Height) is relative to the button, so the menu's top-left corner sits at
        // the button's bottom-left corner.
        Click += (sender, e) => ContextMenuStrip.Show(this, new Point(0, Height));
    }

    /// <summary> 工具名称（按钮上的文字） </summary>
    public string ToolName
    {
        get => Text;
        set => Text = value;
    }

    /// <summary>
    /// 添加菜单项；checkOnClick 为 true 时单击切换选中状态。
    /// </summary>
    public void AddDropdownMenu(string text, EventHandler onClick, bool checkOnClick = false)
    {
        ContextMenuStrip.Items.Add(new ToolStripMenuItem(text, null, onClick) { CheckOnClick = checkOnClick });
    }

    public void AddSeparator()
    {
        ContextMenuStrip.Items.Add(new ToolStripSeparator());
    }
}
