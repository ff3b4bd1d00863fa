/*
 * RichTextBox that appends each message as one line, prefixed with the local time, then scrolls
 * the caret into view.
 */
namespace Fenratra.Winform.Com.FenratraControls;

/// <summary>
/// 日志框：每条日志一行，前面加上时间。
/// </summary>
public class FenratraLogBox : RichTextBox
{
    public void LogInformation(string message)
    {
        AppendText($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {message}{Environment.NewLine}");
        ScrollToCaret();
    }
}
