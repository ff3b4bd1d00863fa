/*
 * Header strip for a rename rule that shows "number. name" and has three buttons. Each button
 * calls the MoveUp, MoveDown or DeleteRule callback when one is set. Setting RuleName or RuleNo
 * rewrites the title.
 */
namespace ZendaDex.Com.MyWinform;

/// <summary>
/// 规则的标题栏：显示序号和规则名称，带上移、下移和删除按钮。
/// </summary>
public class RuleHeadBar : UserControl
{
    private string _ruleName;
    private int _ruleNo;

    public RuleHeadBar()
    {
        InitializeComponent();
    }

    /// <summary> 规则名称 </summary>
    public string RuleName { get => _ruleName; set { _ruleName = value; ShowTitle(); } }

    /// <summary> 规则的序号 </summary>
    public int RuleNo { get => _ruleNo; set { _ruleNo = value; ShowTitle(); } }

    /// <summary> 删除规则事件 </summary>
    public Action DeleteRule { get; set; }

    /// <summary> 上移规则事件 </summary>
    public Action MoveUp { get; set; }

    /// <summary> 下移规则事件 </summary>
    public Action MoveDown { get; set; }

    private void ShowTitle()
    {
        // When RuleName is set before RuleNo, as in the rule controls' InitializeComponent, the
        // title reads "0. name" until RuleNo is assigned. RuleNo 3 then gives "3. name".
        lblTitle.Text = $"{RuleNo}. {RuleName}";
    }

    private void btnDelete_Click(object sender, EventArgs e) => DeleteRule?.Invoke();

    private void btnMoveUp_Click(object sender, EventArgs e) => MoveUp?.Invoke();

    private void btnMoveDown_Click(object sender, EventArgs e) => MoveDown?.Invoke();

    #region 设计器代码

    private Label lblTitle;
    private Button btnMoveUp;
    private Button btnMoveDown;
    private Button btnDelete;

    private void InitializeComponent()
    {
        lblTitle = new Label();
        btnMoveUp = new Button();
        btnMoveDown = new Button();
        btnDelete = new Button();
        SuspendLayout();
        // 
        // lblTitle
        // 
        lblTitle.Dock = DockStyle.Fill;
        lblTitle.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
        lblTitle.Name = "lblTitle";
        lblTitle.TabIndex = 0;
        lblTitle.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // btnMoveUp
        // 
        btnMoveUp.Dock = DockStyle.Right;
        btnMoveUp.Name = "btnMoveUp";
        btnMoveUp.Size = new Size(50, 31);
        btnMoveUp.TabIndex = 1;
        btnMoveUp.Text = "上移";
        btnMoveUp.UseVisualStyleBackColor = true;
        btnMoveUp.Click += btnMoveUp_Click;
        // 
        // btnMoveDown
        // 
        btnMoveDown.Dock = DockStyle.Right;
        btnMoveDown.Name = "btnMoveDown";
        btnMoveDown.Size = new Size(50, 31);
        btnMoveDown.TabIndex = 2;
        btnMoveDown.Text = "下移";
        btnMoveDown.UseVisualStyleBackColor = true;
        btnMoveDown.Click += btnMoveDown_Click;
        // 
        // btnDelete
        // 
        btnDelete.Dock = DockStyle.Right;
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new Size(50, 31);
        btnDelete.TabIndex = 3;
        btnDelete.Text = "删除";
        btnDelete.UseVisualStyleBackColor = true;
        btnDelete.Click += btnDelete_Click;
        // 
        // RuleHeadBar
        // 
        Controls.Add(lblTitle);
        Controls.Add(btnMoveUp);
        Controls.Add(btnMoveDown);
        Controls.Add(btnDelete);
        Name = "RuleHeadBar";
        Size = new Size(487, 35);
        ResumeLayout(false);
    }

    #endregion
}
