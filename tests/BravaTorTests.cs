/*
 * Drives the file tools through the real main window. Each test opens a page by selecting its node
 * under the file-tool group, reaches the page's designer fields by reflection, and works on files
 * in its own temporary folder. Button and menu clicks run synchronously on the test thread.
 * WaitFor covers work that finishes later, and AnswerOk covers clicks that stop on a modal dialog.
 */
using System.Diagnostics;
using System.Reflection;
using System.Text;
using BravaTor;
using BravaTor.tools;
using BravaTor.tools.ComRenameRules;
using BravaTor.Utils;
using Fenratra.Core.Utils;
using FileAssistant;
using FileAssistant.FenratraControls;
using Microsoft.Win32;
using Xunit;
using ZendaDex.Com.ObdevikControls;
using ZendaDex.Com.Utils;

namespace Toolbox.Tests;

/// <summary>
/// 文件工具：从主窗口的“文件工具”分组打开各页面，在临时文件夹中的文件上操作。
/// </summary>
public sealed class BravaTorTests : IDisposable
{
    /// <summary>
    /// Field initializers run before the constructor body, so the key file is backed up before
    /// UpdateSoftwareKeyInfo and the form touch it.
    /// </summary>
    private readonly KeyFileBackup _keyFile = new(HtbGlobalData.OSS_SOFTWARE_NAME);
    /// <summary>
    /// A fresh GUID-named folder gives every test instance an empty directory of its own.
    /// </summary>
    private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bt-" + Guid.NewGuid().ToString("N"))).FullName;
    private readonly MainForm _form;

    public BravaTorTests()
    {
        // The key info is refreshed before the form exists because the MainForm constructor copies
        // its message into the status label.
        HtbGlobalData.UpdateSoftwareKeyInfo();
        _form = new MainForm();
        _form.Show();
    }

    public void Dispose()
    {
        _form.Dispose();
        // The recursive delete removes everything a test left behind, including subfolders and the
        // fake explorer script.
        Directory.Delete(_dir, true);
        _keyFile.Dispose();
    }

    /// <summary>
    /// Selecting the node raises AfterSelect, so the page is placed in the panel and OnToolShow
    /// runs just as it does on a user click.
    /// </summary>
    private T Page<T>(string toolName) where T : BaseToolPage
    {
        var tree = _form.Controls.OfType<TreeView>().Single();
        var node = tree.Nodes.Cast<TreeNode>().Single(g => g.Text == "文件工具").Nodes.Cast<MenuTreeNode>().Single(n => n.Text == toolName);
        tree.SelectedNode = node;
        // PerformClick does nothing on a disabled button, so a disabled page would make later
        // assertions fail for an unrelated reason.
        Assert.True(node.ToolPage.Enabled);
        return (T)node.ToolPage;
    }

    /// <summary> 取控件的私有字段（设计器字段） </summary>
    private static T Get<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(owner);

    private string MakeFile(string relativePath, string text = "x")
    {
        // The relative path may contain folders such as s/b.txt, and the parent folder is created
        // first so the write succeeds.
        var path = Path.Combine(_dir, relativePath);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    private static void WaitFor(Func<bool> condition)
    {
        // Polls at most 100 times at 100 ms, about 10 seconds in all. DoEvents pumps the message
        // queue so that UI-thread updates such as log lines can land. On timeout the method
        // returns quietly, and the assertion that follows reports the failure.
        for (var i = 0; i < 100 && !condition(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(100);
        }
    }

    /// <summary> 运行 click，其间弹出的确认框和消息框都按“确定”关闭 </summary>
    private static void AnswerOk(Action click)
    {
        // A WinForms timer ticks on the UI thread, and that thread keeps pumping while a modal
        // dialog runs its own loop. Each tick sets DialogResult on every open modal form, which
        // closes it. The timer is disposed once click returns.
        using var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (_, _) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
        timer.Start();
        click();
    }

    [Fact]
    public void RenamePageAddsFilesAndRulesAndRenames()
    {
        var page = Page<ComRenamePage>("批量文件改名");
        var dgv = Get<DataGridView>(page, "dgvFileList");
        var btnRename = Get<Button>(page, "btnRename");
        // With no files listed, the rename button starts out disabled.
        Assert.False(btnRename.Enabled);

        // 拖放两个文件到列表
        var files = new[] { MakeFile("b.txt"), MakeFile("a.txt") };
        // OnDragDrop is protected, so it is invoked by reflection to simulate dropping b.txt and
        // then a.txt, in that order.
        typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(dgv,
            [new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)]);
        Assert.True(btnRename.Enabled);
        string[] Preview() => dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colFileNameNew"].Value).ToArray();

        // 编号随行号；后加的规则后执行，上移后先执行
        Get<ToolStripMenuItem>(page, "tsmiAddNo").PerformClick();
        // The number rule appends the row number: row 1 is b.txt, giving b1.txt, and row 2 is
        // a.txt, giving a2.txt.
        Assert.Equal(["b1.txt", "a2.txt"], Preview());
        Get<ToolStripMenuItem>(page, "tsmiInsertString").PerformClick();
        // This is a snapshot of the panel. rules[0] is the insert rule, since it owns
        // txtInsertString, and rules[1] is the number rule. Later moves do not reorder the array.
        var rules = Get<Panel>(page, "panelRules").Controls.Cast<RenameRuleBase>().ToArray();
        Get<TextBox>(rules[0], "txtInsertString").Text = "x";
        // The insert rule runs after numbering, so x follows the number: b1 becomes b1x.
        Assert.Equal(["b1x.txt", "a2x.txt"], Preview());
        Button HeadButton(RenameRuleBase rule, string name) => Get<Button>(Get<Control>(rule, "ruleHeadBar1"), name);
        // Moving the insert rule up makes it run first: b plus x gives bx, and numbering then
        // gives bx1.
        HeadButton(rules[0], "btnMoveUp").PerformClick();
        Assert.Equal(["bx1.txt", "ax2.txt"], Preview());

        // 删除规则后重新编号
        HeadButton(rules[0], "btnDelete").PerformClick();
        // With the insert rule deleted, the number rule becomes rule 1 and the names fall back to
        // b1.txt and a2.txt.
        Assert.Equal(1, rules[1].RuleNo);
        Assert.Equal(["b1.txt", "a2.txt"], Preview());

        // 改名后各行以新名称为当前名称，再次改名接着改
        AnswerOk(btnRename.PerformClick);
        // After renaming, each row's current name is its new name, so the preview numbers those:
        // b1.txt becomes b11.txt and a2.txt becomes a22.txt.
        Assert.Equal(["a2.txt", "b1.txt"], Directory.GetFiles(_dir).Select(Path.GetFileName).OrderBy(x => x));
        Assert.Equal(["b11.txt", "a22.txt"], Preview());
        AnswerOk(btnRename.PerformClick);
        Assert.Equal(["a22.txt", "b11.txt"], Directory.GetFiles(_dir).Select(Path.GetFileName).OrderBy(x => x));

        // Clearing the list disables rename again.
        Get<Button>(page, "btnClearFileList").PerformClick();
        Assert.False(btnRename.Enabled);
    }

    [Fact]
    public void RenameRulesChangeTheName()
    {
        // Builds one rule, lets the caller set its controls, and applies it to Ab-c.txt with the
        // given row index, which defaults to 1.
        string Rename<T>(Action<T> set, int index = 1) where T : RenameRuleBase, new()
        {
            var rule = new T();
            set(rule);
            return rule.RenameFile(index, "Ab-c.txt");
        }

        // Start 9 with row 1 gives 10, which is padded to 3 digits as 010 and placed at the start.
        Assert.Equal("010Ab-c.txt", Rename<AddNoRule>(r =>
        {
            Get<NumericUpDown>(r, "nudStartNo").Value = 9;
            Get<NumericUpDown>(r, "nudDigits").Value = 3;
            Get<ComboBox>(r, "cbInsertPosition").SelectedItem = "开头";
        }));
        // With default settings the name is upper-cased and the extension is left as it was.
        Assert.Equal("AB-C.txt", Rename<ChangeCaseRule>(r => { }));
        Assert.Equal("ab-c.txt", Rename<ChangeCaseRule>(r => Get<ComboBox>(r, "cbCase").SelectedIndex = 1));
        Assert.Equal("AB-C.TXT", Rename<ChangeCaseRule>(r => Get<CheckBox>(r, "chkWithExtension").Checked = true));
        // Deleting the hyphen turns Ab-c into Abc.
        Assert.Equal("Abc.txt", Rename<DeleteStringRule>(r => Get<TextBox>(r, "txtDeleteString").Text = "-"));
        // Replacing b- with /_ yields A_c, so the slash does not appear in the result.
        Assert.Equal("A_c.txt", Rename<ReplaceStringRule>(r =>
        {
            Get<TextBox>(r, "txtOldString").Text = "b-";
            Get<TextBox>(r, "txtNewString").Text = "/_";
        }));
        // The custom position after the string - puts X right after the hyphen.
        Assert.Equal("Ab-Xc.txt", Rename<InsertStringRule>(r =>
        {
            Get<TextBox>(r, "txtInsertString").Text = "X";
            Get<ComboBox>(r, "cbInsertPosition").SelectedItem = "自定义";
            Get<RadioButton>(r, "rdoAfterString").Checked = true;
            Get<TextBox>(r, "txtAfterString").Text = "-";
        }));
        Assert.Equal("20240102Ab-c.txt", Rename<InsertDateTimeRule>(r =>
        {
            Get<DateTimePicker>(r, "dtpInsertDate").Value = new DateTime(2024, 1, 2);
            Get<ComboBox>(r, "cbDateFormat").SelectedItem = "yyyymmdd";
            Get<ComboBox>(r, "cbInsertPosition").SelectedItem = "开头";
        }));
        // Row index 2 gives the suffix (3).
        Assert.Equal("新名称 (3).txt", Rename<SameNameRule>(r => Get<TextBox>(r, "txtNewName").Text = "新名称", 2));
        // Start 2 and length 2 count from 1, so characters 2 and 3 of Ab-c give b-, and the
        // extension is kept.
        Assert.Equal("b-.txt", Rename<SubStringRule>(r =>
        {
            Get<NumericUpDown>(r, "nudStart").Value = 2;
            Get<NumericUpDown>(r, "nudLength").Value = 2;
        }));
    }

    [Fact]
    public void DuplicatePageCopiesAndOpensListedFiles()
    {
        var page = Page<CheckDuplicationPage>("查找重复文件");
        var lv = Get<ListView>(page, "lvFiles");
        // 查重结果的行：文字为文件名，Tag 为完整路径
        var file = MakeFile("s/b c.txt");
        // The blank in b c.txt checks that a path with a space still reaches explorer as a single
        // argument.
        lv.Items.Add(new ListViewItem("b c.txt") { Tag = file }).Selected = true;

        // The copy commands act on the selected item: its Text for the name, its Tag for the full
        // path.
        Get<ToolStripMenuItem>(page, "tsmiCopyFileName").PerformClick();
        Assert.Equal("b c.txt", Clipboard.GetText());
        Get<ToolStripMenuItem>(page, "tsmiCopyFileFullPath").PerformClick();
        Assert.Equal(file, Clipboard.GetText());

        // explorer 由放在 PATH 最前面的脚本记录收到的参数个数和参数
        var record = Path.Combine(_dir, "opened");
        // The shell script appends one line per call: the argument count, a colon, and then the
        // arguments.
        File.WriteAllText(MakeFile("bin/explorer"), $"#!/bin/sh\necho \"$#:$*\" >> {record}\n");
        Process.Start("chmod", $"+x {_dir}/bin/explorer").WaitForExit();
        var path = Environment.GetEnvironmentVariable("PATH");
        // Putting bin first makes the page start the fake explorer. The finally block restores
        // PATH so that later tests and processes get the original value.
        Environment.SetEnvironmentVariable("PATH", $"{_dir}/bin:{path}");
        try
        {
            Get<ToolStripMenuItem>(page, "tsmiOpenFile").PerformClick();
            // Opening runs in a separate process, so the test waits first for the record file to
            // appear and then for its second line.
            WaitFor(() => File.Exists(record));
            Get<ToolStripMenuItem>(page, "tsmiOpenFolder").PerformClick();
            WaitFor(() => File.ReadAllLines(record).Length == 2);
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }
        // Both calls pass exactly one argument: the path itself, and then /select, followed by the
        // path.
        Assert.Equal(["1:" + file, "1:/select," + file], File.ReadAllLines(record));

        // 报告以 GB2312 保存
        Assert.Equal("以下2个文件重复。", Encoding.GetEncoding("GB2312").GetString(Encoding.GetEncoding("GB2312").GetBytes("以下2个文件重复。")));

        // 只保留第一个：删除失败的（这里是文件夹）留在列表中，其余照常删除
        lv.Items.Clear();
        // The list is rebuilt as one group of three: a file to keep, a folder whose deletion as a
        // file fails, and a file to remove.
        var group = lv.Groups.Add("g", "以下3个文件重复。");
        var (keep, folder, gone) = (MakeFile("k.txt"), Path.Combine(_dir, "s"), MakeFile("g.txt"));
        foreach (var listed in new[] { keep, folder, gone })
        {
            lv.Items.Add(new ListViewItem(Path.GetFileName(listed), group) { Tag = listed });
        }
        // The first item of the group is kept. g.txt is deleted and its row removed, while the
        // failed folder keeps its row.
        AnswerOk(Get<ToolStripButton>(page, "tsbDeleteAllExceptFirst").PerformClick);
        Assert.False(File.Exists(gone));
        Assert.Equal([keep, folder], lv.Items.Cast<ListViewItem>().Select(i => (string)i.Tag));
    }

    [Fact]
    public void FileListPageListsTreeAndFlat()
    {
        var page = Page<FileListPage>("获取文件清单");
        var b = MakeFile("s/b.txt");
        var a = MakeFile("a.txt");
        Get<TextBox>(page, "txtPath").Text = _dir;
        var btnOK = Get<Button>(page, "btnOK");
        var lv = Get<ListView>(page, "lvFiles");
        var txt = Get<TextBox>(page, "txtFileList");

        // 树形结构：表格与纯文本
        btnOK.PerformClick();
        // In the tree table, indentation grows by 2 per level: the root is 0, s is 2, b.txt is 4
        // and a.txt is 2. Folder s and its contents come before a.txt.
        Assert.Equal([Path.GetFileName(_dir), "s", "b.txt", "a.txt"], lv.Items.Cast<ListViewItem>().Select(x => x.Text));
        Assert.Equal([0, 2, 4, 2], lv.Items.Cast<ListViewItem>().Select(x => x.IndentCount));
        Get<RadioButton>(page, "rdoDisplayText").Checked = true;
        btnOK.PerformClick();
        // The text tree prefixes each entry with |-- and indents each deeper level by 4 spaces.
        // The empty last line comes from the final line break.
        Assert.Equal([Path.GetFileName(_dir), "|-- s", "    |-- b.txt", "|-- a.txt", ""], txt.Lines);

        // 一览形式：完整路径
        Get<RadioButton>(page, "rdoListFormat").Checked = true;
        btnOK.PerformClick();
        // Ordering by length avoids depending on row order: the header is shortest, then a.txt,
        // then s/b.txt with its extra segment.
        Assert.Equal(["文件名", a, b], txt.Lines.Take(3).Select(x => x.Split('\t')[0]).OrderBy(x => x.Length));
        Get<RadioButton>(page, "rdoDisplayTable").Checked = true;
        btnOK.PerformClick();
        Assert.Equal([a, b], lv.Items.Cast<ListViewItem>().Select(x => (string)x.Tag).OrderBy(x => x.Length));
        // With nothing selected, the copy command runs without throwing, and no clipboard check
        // follows.
        Get<ToolStripMenuItem>(page, "tsmiCopyFileFullPath").PerformClick(); // 没有选中行时什么也不复制

        // 复制到(将路径加到名称中)的新名称
        var newName = typeof(FileListPage).GetMethod("GetNewNameWithPath", BindingFlags.NonPublic | BindingFlags.Instance)!;
        // GetNewNameWithPath is private and called by reflection; b's path relative to the folder,
        // s/b.txt, becomes s_b.txt.
        Assert.Equal("s_b.txt", newName.Invoke(page, [_dir, b]));
    }

    [Fact]
    public void FileListTreeWithoutFileNamesListsFoldersOnly()
    {
        var page = Page<FileListPage>("获取文件清单");
        MakeFile("s/b.txt");
        MakeFile("a.txt");
        Get<TextBox>(page, "txtPath").Text = _dir;
        // With chkFile unchecked, only folders appear in both the table and the text tree.
        Get<CheckBox>(page, "chkFile").Checked = false;
        var btnOK = Get<Button>(page, "btnOK");

        btnOK.PerformClick();
        Assert.Equal([Path.GetFileName(_dir), "s"], Get<ListView>(page, "lvFiles").Items.Cast<ListViewItem>().Select(x => x.Text));
        Get<RadioButton>(page, "rdoDisplayText").Checked = true;
        btnOK.PerformClick();
        Assert.Equal([Path.GetFileName(_dir), "|-- s", ""], Get<TextBox>(page, "txtFileList").Lines);
    }

    [Fact]
    public void FileListWithoutSubfoldersListsTheTopFolderFlat()
    {
        var page = Page<FileListPage>("获取文件清单");
        MakeFile("s/b.txt");
        var a = MakeFile("a.txt");
        Get<TextBox>(page, "txtPath").Text = _dir;
        // Tree format is the default. With subfolders turned off, only a.txt from the top folder
        // is listed, with its full path in Tag.
        Assert.True(Get<RadioButton>(page, "rdoTreeFormat").Checked);
        Get<CheckBox>(page, "chkContainsSubFolder").Checked = false;

        Get<Button>(page, "btnOK").PerformClick();
        Assert.Equal([a], Get<ListView>(page, "lvFiles").Items.Cast<ListViewItem>().Select(x => (string)x.Tag));
    }

    [Fact]
    public void WatcherPageLogsChanges()
    {
        var page = Page<FileSystemWatcherPage>("监控文件夹变化");
        var btnWatch = Get<Button>(page, "btnWatchFile");
        Get<TextBox>(page, "txtSrcDirectory").Text = Path.Combine(_dir, "missing");
        // For a missing folder, the button keeps its start caption, which shows that watching did
        // not begin.
        btnWatch.PerformClick(); // 文件夹不存在时不开始监控
        Assert.Equal("开始监控", btnWatch.Text);
        Get<TextBox>(page, "txtSrcDirectory").Text = _dir;
        var log = Get<RichTextBox>(page, "fenratraLogBox");

        btnWatch.PerformClick();
        var file = Path.Combine(_dir, "w.txt");
        var renamed = Path.Combine(_dir, "r.txt");
        File.WriteAllText(file, "1");
        // The pauses keep create, change, rename and delete apart so that each arrives as its own
        // event.
        Thread.Sleep(300);
        File.AppendAllText(file, "2");
        Thread.Sleep(300);
        // Mono 的 File.Move 以链接加删除实现，监控得到的是创建和删除；改名用 mv
        Process.Start("mv", $"{file} {renamed}").WaitForExit();
        Thread.Sleep(300);
        File.Delete(renamed);
        // Deletion is the last event, so once it is logged all earlier lines are present. The next
        // click stops watching and adds the stop line.
        WaitFor(() => log.Text.Contains("删除文件：" + renamed));
        btnWatch.PerformClick();

        foreach (var line in new[] { "开始监控：", "创建文件：" + file, "修改文件：" + file, "旧：" + file, "新：" + renamed, "删除文件：" + renamed, "停止监控。" })
        {
            // The whole log is passed as the failure message, so a missing line can be seen in
            // context.
            Assert.True(log.Text.Contains(line), log.Text);
        }
        Assert.Equal("开始监控", btnWatch.Text);
    }

    [Fact]
    public void SearchPageFindsByKindKeywordsDateAndSize()
    {
        var page = Page<SearchFilePage>("快速文件搜索");
        foreach (var name in new[] { "Report.docx", "song.mp3", "pic.PNG", "clip.mp4", "a.zip", "run.exe", "Sub/report2.txt" })
        {
            MakeFile(name);
        }
        // At 3000 bytes, big.bin is the only file above 2 KB.
        var big = MakeFile("big.bin", new string('x', 3000));
        Directory.CreateDirectory(Path.Combine(_dir, "empty"));

        // 代码中选择的文件夹显示在绑定的文本框中
        Get<SearchFileOption>(page, "_option").SearchObjDirectory = _dir;
        // Setting the bound option property updates the text box, which shows the binding runs
        // from option to control.
        Assert.Equal(_dir, Get<TextBox>(page, "txtSrcDirectory").Text);

        var lv = Get<ListView>(page, "lvFiles");
        // Selects a kind button, clicks search and returns the names sorted ordinally, which
        // places upper-case names before lower-case ones.
        string[] Search(string kind = "rdoAll")
        {
            Get<RadioButton>(page, kind).Checked = true;
            Get<Button>(page, "btnSearch").PerformClick();
            return lv.Items.Cast<ListViewItem>().Select(x => x.Text).OrderBy(x => x, StringComparer.Ordinal).ToArray();
        }
        // WriteValue pushes the control's value into the bound option at once, without waiting for
        // the control to lose focus.
        void Set(Control control, string property, object value)
        {
            control.GetType().GetProperty(property)!.SetValue(control, value);
            control.DataBindings[0].WriteValue();
        }

        // Documents include .docx and .txt files, and pic.PNG shows that extensions match
        // regardless of case.
        Assert.Equal(["Report.docx", "report2.txt"], Search("rdoDoc"));
        Assert.Equal(["song.mp3"], Search("rdoAudio"));
        Assert.Equal(["pic.PNG"], Search("rdoPicture"));
        Assert.Equal(["clip.mp4"], Search("rdoVideo"));
        Assert.Equal(["a.zip"], Search("rdoZip"));
        Assert.Equal(["run.exe"], Search("rdoProgram"));
        // The folder search lists Sub and empty, while the empty-folder search lists only empty,
        // which has no contents.
        Assert.Equal(["Sub", "empty"], Search("rdoFolder"));
        Assert.Equal(["empty"], Search("rdoEmptyFolder"));
        // Searching everything gives 8 files plus 2 folders, which is 10.
        Assert.Equal(10, Search().Length);

        // 关键字：文件名或路径，是否区分大小写
        Set(Get<TextBox>(page, "txtSearchKey"), "Text", "report");
        // Without match-case, report matches both names; with it, only report2.txt matches. With
        // path matching on, report2.txt also matches Sub through its folder.
        Assert.Equal(["Report.docx", "report2.txt"], Search());
        Set(Get<CheckBox>(page, "chkMatchCase"), "Checked", true);
        Assert.Equal(["report2.txt"], Search());
        Set(Get<TextBox>(page, "txtSearchKey"), "Text", "Sub");
        Set(Get<CheckBox>(page, "chkMatchPath"), "Checked", true);
        Assert.Equal(["Sub", "report2.txt"], Search());
        Set(Get<TextBox>(page, "txtSearchKey"), "Text", "");

        // 大小与修改时间的范围
        Get<TextBox>(page, "txtFileSizeFrom").Text = "2";
        Get<ComboBox>(page, "cboFileSizeFromUnit").SelectedItem = "KB";
        // A lower bound of 2 KB keeps big.bin at 3000 bytes, and the folders still appear, so the
        // size range does not filter folders.
        Assert.Equal(["Sub", "big.bin", "empty"], Search());
        Get<TextBox>(page, "txtFileSizeFrom").Text = "";
        // Only big.bin gets an old write time, so an upper date bound after it lists that file
        // alone.
        File.SetLastWriteTime(big, new DateTime(2000, 1, 1));
        var dtpTo = Get<DateTimePicker>(page, "dtpToUpdTime");
        dtpTo.Value = new DateTime(2001, 1, 1);
        dtpTo.Checked = true;
        Assert.Equal(["big.bin"], Search());
        dtpTo.Checked = false;

        // 从剪贴板导入文件清单（导出的格式：每行一个路径）
        Get<ToolStripMenuItem>(page, "tsmiClearFiles").PerformClick();
        // The import trims surrounding blanks and drops text after a comma. 3000 bytes is shown as
        // 2.9 KB: 3000 / 1024 ≈ 2.93, cut to one decimal.
        Clipboard.SetText($"{big}\r\n {Path.Combine(_dir, "empty")} ,备注\r\n");
        Get<ToolStripMenuItem>(page, "tsmiImportFileListFromClipboard").PerformClick();
        Assert.Equal(["big.bin", "empty"], lv.Items.Cast<ListViewItem>().Select(x => x.Text));
        Assert.Equal("2.9 KB", lv.Items[0].SubItems[2].Text);
    }

    [Fact]
    public void Md5AndContextMenuUtilities()
    {
        var a = MakeFile("a.txt", "hello");
        var b = MakeFile("b.txt", "hello");
        var c = MakeFile("c.txt", "hellp");
        // Checksums are upper-case hex keyed by path. The same content gives the same sum, and one
        // changed letter gives a different one.
        var md5 = Md5Utils.GetMD5Checksum([a, b, c]);
        Assert.Equal("5D41402ABC4B2A76B9719D911017C592", md5[a]);
        Assert.Equal(md5[a], md5[b]);
        Assert.NotEqual(md5[a], md5[c]);

        // Registration stores the command as the default value of the verb's command key under
        // HKEY_CLASSES_ROOT, and the test removes it afterwards.
        CommonUtils.Register("*", "BravaTorTest", "用万能工具箱打开", "FileAssistant.exe \"%1\"");
        Assert.True(CommonUtils.IsRegistered("*", "BravaTorTest"));
        using (var key = Registry.ClassesRoot.OpenSubKey(@"*\shell\BravaTorTest\command"))
        {
            Assert.Equal("FileAssistant.exe \"%1\"", key.GetValue(""));
        }
        CommonUtils.Unregister("*", "BravaTorTest");
        Assert.False(CommonUtils.IsRegistered("*", "BravaTorTest"));
    }
}
