/*
 * GroupBox whose string Value reads and sets the checked child RadioButton by its text. It raises
 * ValueChanged when a child becomes checked. Each RadioButton added as a child gets its own
 * CheckedChanged handler.
 */
using System.ComponentModel;

namespace Fenratra.Winform.Com.FenratraControls;

/// <summary>
/// 单选分组框：Value 为选中的单选按钮的文字，可数据绑定。
/// </summary>
public class FenratraRadioGroupBox : GroupBox
{
    public FenratraRadioGroupBox(IContainer container)
    {
        container.Add(this);
    }

    /// <summary> 选中项改变事件 </summary>
    public event EventHandler ValueChanged;

    [Bindable(true)]
    public string Value
    {
        get => Controls.OfType<RadioButton>().FirstOrDefault(x => x.Checked)?.Text;
        set
        {
            var radioButton = Controls.OfType<RadioButton>().FirstOrDefault(x => x.Text == value);
            if (radioButton != null) radioButton.Checked = true;
        }
    }

    protected override void OnControlAdded(ControlEventArgs e)
    {
        base.OnControlAdded(e);
        if (e.Control is RadioButton radioButton)
        {
            radioButton.CheckedChanged += (sender, args) =>
            {
                // Only the newly checked button raises the event, so switching from one button to
                // another fires ValueChanged once.
                if (radioButton.Checked) ValueChanged?.Invoke(this, EventArgs.Empty);
            };
        }
    }
}
