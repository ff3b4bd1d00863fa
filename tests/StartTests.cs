/*
 * Simulates a first start of the main window by backing up and deleting the license key file, then
 * checks that the form recreates it, shows the first-use status text, and opens the config page
 * from the tree. It then clicks the two context-menu buttons and checks the registry key they
 * write and remove.
 */
using Fenratra.KeyCore;
using FileAssistant;
using FileAssistant.FenratraControls;
using Microsoft.Win32;
using Xunit;
using ZendaDex.Com.Constants;
using ZendaDex.Com.Utils;

namespace Toolbox.Tests;

public class StartTests
{
    [Fact]
    public void FirstStartCreatesTrialAndOpensTreeWithConfigPage()
    {
        // Declared with using so the key file is put back even when an assertion fails.
        using var keyFile = new KeyFileBackup(HtbGlobalData.OSS_SOFTWARE_NAME);
        // Forces the static initializer to run now, before the file is deleted, instead of on
        // first use later.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HtbGlobalData).TypeHandle);
        File.Delete(keyFile.Path);
        HtbGlobalData.UpdateSoftwareKeyInfo();

        using var form = new MainForm();
        Assert.True(File.Exists(keyFile.Path));
        Assert.Equal(Constant.SoftwareName, form.Text);
        var status = form.Controls.OfType<StatusStrip>().Single().Items[0].Text;
        Assert.Contains("首次使用本软件", status);

        var tree = form.Controls.OfType<TreeView>().Single();
        var node = tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<MenuTreeNode>()).Single(n => n.Text == "Win10/11系统配置");
        form.Show();
        tree.SelectedNode = node;
        Assert.True(node.ToolPage.Enabled);
        Assert.Same(form, node.ToolPage.FindForm());

        // 恢复经典右键菜单 / 恢复Win11默认右键菜单设置
        var buttons = node.ToolPage.Controls.Find("btnClassicContextMenu", true).Concat(node.ToolPage.Controls.Find("btnDefaultContextMenu", true)).Cast<Button>().ToArray();
        var keyName = AlraRen.Tools.WinConfigTool.Win11ContextMenuKey;
        buttons[0].PerformClick();
        using (var key = Registry.CurrentUser.OpenSubKey(keyName + @"\InprocServer32"))
        {
            // The classic menu shows up as an empty default value under InprocServer32.
            Assert.Equal("", key.GetValue(""));
        }
        buttons[1].PerformClick();
        // Null means the whole key was removed, not just emptied.
        Assert.Null(Registry.CurrentUser.OpenSubKey(keyName));
    }
}

/// <summary>
/// 备份指定软件名称的本地授权文件，结束时还原。
/// </summary>
public sealed class KeyFileBackup : IDisposable
{
    private readonly byte[]? _content;
    public string Path { get; }

    public KeyFileBackup(string softwareName)
    {
        Path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ObdevikStudio", softwareName, "RegisterInfo.key");
        if (File.Exists(Path)) _content = File.ReadAllBytes(Path);
    }

    public void Dispose()
    {
        // A null _content means no file existed at construction, so deleting brings back that
        // state.
        if (_content != null) File.WriteAllBytes(Path, _content);
        else File.Delete(Path);
        HtbGlobalData.UpdateSoftwareKeyInfo();
    }
}
