/*
 * Licence tests: each saves a key through RegisterUtils under a software name, validates it with
 * RegistClient, and checks the edition and message it reports. A KeyFileBackup is held in a using
 * block around each test that writes a key file. The last test checks that a page flagged as
 * needing registration is disabled and marked when the key has expired.
 */
using AlraRen.Tools;
using Fenratra.KeyClient;
using Fenratra.KeyCore;
using Xunit;
using ZendaDex.Com.Utils;

namespace Toolbox.Tests;

public class LicenceTests
{
    private const string TestSoftware = "ToolboxTest";

    /// <summary>
    /// Builds a key valid for this machine, version "1" and the given software, ending ten days
    /// from today, so changing any single field makes it fail validation.
    /// </summary>
    private static KeyInfo NewKey(string softwareName = TestSoftware) => new()
    {
        KeyID = "K1",
        SoftwareName = softwareName,
        Version = "1",
        MachineKey = RegisterUtils.GetMachineKey(),
        LisenceEndDate = DateTime.Now.Date.AddDays(10)
    };

    private static KeyInfo SaveAndValidate(KeyInfo key)
    {
        // RegisterUtils keeps the software name as static shared state, so it is set before every
        // save.
        RegisterUtils.SoftwareName = TestSoftware;
        RegisterUtils.SaveRegisterInfo(key);
        return RegistClient.ValidLocalKeyInfo(TestSoftware, "1");
    }

    [Fact]
    public void ValidLocalKeyIsVip()
    {
        using var backup = new KeyFileBackup(TestSoftware);
        var keyInfo = SaveAndValidate(NewKey());
        Assert.True(keyInfo.IsVip);
        Assert.Equal("专业版", keyInfo.KeyType);
        Assert.Equal("注册成功。", keyInfo.Message);
    }

    [Theory]
    [InlineData("expired", "注册码已过期！")]
    [InlineData("software", "非本软件注册码！")]
    [InlineData("version", "软件版本不一致！")]
    [InlineData("machine", "非本机注册码！")]
    public void InvalidLocalKeyIsFree(string fault, string message)
    {
        using var backup = new KeyFileBackup(TestSoftware);
        var key = NewKey();
        // Each case spoils exactly one field, and the expected message names that fault.
        switch (fault)
        {
            case "expired": key.LisenceEndDate = DateTime.Now.Date.AddDays(-1); break;
            case "software": key.SoftwareName = "Other"; break;
            case "version": key.Version = "2"; break;
            case "machine": key.MachineKey = "OTHERMACHINE"; break;
        }
        var keyInfo = SaveAndValidate(key);
        Assert.False(keyInfo.IsVip);
        Assert.Equal("免费版", keyInfo.KeyType);
        Assert.Equal(message, keyInfo.Message);
    }

    [Fact]
    public void OldRefreshDateAsksRemoteStoreWhichRefuses()
    {
        using var backup = new KeyFileBackup(TestSoftware);
        var key = NewKey();
        // A refresh date three months back makes validation consult the remote store.
        // OssHelper.GetStringObject finds no object there, so ValidLocalKeyInfo returns null
        // instead of a key.
        key.RefreshDate = DateTime.Now.AddMonths(-3);
        Assert.Null(SaveAndValidate(key));
        // 远程存储拒绝时本地文件保持不变
        Assert.Equal(key.RegistKey, File.ReadAllText(backup.Path));
    }

    [Fact]
    public void RegisterBadKeyIsInvalid()
    {
        // A null registration string is reported as an invalid key.
        var keyInfo = RegisterUtils.Register(null);
        Assert.Equal("错误的注册信息。", keyInfo.Message);
        Assert.Equal(KeyInfoCode.InvalidKey, keyInfo.KeyInfoCode);
    }

    [Fact]
    public void PageNeedingRegistIsDisabledWithoutVip()
    {
        using var backup = new KeyFileBackup(HtbGlobalData.OSS_SOFTWARE_NAME);
        var key = NewKey(HtbGlobalData.OSS_SOFTWARE_NAME);
        key.LisenceEndDate = DateTime.Now.Date.AddDays(-1);
        RegisterUtils.SoftwareName = HtbGlobalData.OSS_SOFTWARE_NAME;
        RegisterUtils.SaveRegisterInfo(key);
        // The expired key is saved under the application's own name, and the global key info is
        // then reloaded so the page sees the free edition.
        HtbGlobalData.UpdateSoftwareKeyInfo();

        var page = new WinConfigTool { NeedRegist = true, ToolName = "配置", StatusTips = new ToolStripLabel() };
        // Showing the page twice checks that the VIP label is added only once, as Assert.Single
        // below requires.
        page.OnToolShow();
        page.OnToolShow();
        Assert.False(page.Enabled);
        Assert.Contains("专业版功能", page.StatusTips.Text);
        Assert.Single(page.HeadPanel.Controls.OfType<Label>(), l => l.Text == "VIP");
    }
}
