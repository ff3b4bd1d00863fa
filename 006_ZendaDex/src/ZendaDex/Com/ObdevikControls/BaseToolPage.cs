/*
 * Base user control for tool pages. OnToolShow runs OnToolFirstShow on its first call only, and
 * that step hooks HeadPanel to the containing form through FormMoveUtils. For pages flagged
 * NeedRegist, each call then checks the global key info. When the key is not marked VIP, the page
 * is disabled, a notice is written to StatusTips, and a VIP label is added to the head panel once.
 */
using Fenratra.Winform.Com.Utils;

namespace ZendaDex.Com.ObdevikControls;

public class BaseToolPage : UserControl
{
    /// <summary>
    /// 该工具页面是否为首次显示
    /// </summary>
    protected bool _isFirstShow = true;

    /// <summary>
    /// Created on the first restricted show and kept, so later shows don't add a second label.
    /// </summary>
    private Label _lblVipFlag;
    
    /// <summary> 进度提示控件 </summary>
    public ToolStripLabel ProgressTips { get; set; }

    /// <summary> 状态栏提示控件 </summary>
    public ToolStripLabel StatusTips { get; set; }
    
    /// <summary> 进度条 </summary>
    public ProgressBar ProgressBar { get; set; }

    /// <summary> 工具名称  </summary>
    public string ToolName { get; set; }

    /// <summary> 是否需要注册  </summary>
    public bool NeedRegist { get; set; }

    /// <summary> 指定是否切换悬浮模式  </summary>
    public Action<bool> SwitchFloatMode { get; set; }

    /// <summary> 区域头 Panel  </summary>
    public virtual Panel HeadPanel => new Panel();

    public bool NeedTopMost { get; set; }

    public void OnToolShow()
    {
        if (_isFirstShow)
        {
            OnToolFirstShow();
            _isFirstShow = false;
        }

        if (!NeedRegist)
        {
            return;
        }

        // Missing key info counts as not VIP. Enabled is not set back to true here when the key is
        // valid.
        if (Utils.HtbGlobalData.SoftwareKeyInfo?.IsVip != true)
        {
            Enabled = false;
            // StatusTips must be assigned before a restricted page is shown.
            StatusTips.Text = $"{ToolName} -- 此工具为专业版功能，需要购买授权后才可以使用。";
            switch (_lblVipFlag)
            {
                case null:
                    _lblVipFlag = new Label
                    {
                        Dock = DockStyle.Right,
                        Text = "VIP",
                        BackColor = Color.Azure,
                        ForeColor = Color.Goldenrod,
                        AutoSize = true,
                        Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Bold, GraphicsUnit.Point)
                    };
                    HeadPanel.Controls.Add(_lblVipFlag);
                    // Index 0 moves the label to the front of the head panel's z-order.
                    HeadPanel.Controls.SetChildIndex(_lblVipFlag, 0);
                    break;
            }
        }
    }

    public virtual void OnToolFirstShow()
    {
        if (HeadPanel != null)
        {
            // FindForm gives the form only once the page sits inside one, so the page needs a
            // parent by its first show.
            FormMoveUtils.InitPanel(HeadPanel, FindForm());
        }
    }

    public virtual void DoDispose()
    {
    }
}
