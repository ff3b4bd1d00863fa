/*
 * Gives a RichTextBox a read-only, unwrapped, green-on-black log style, and sends Console output
 * into it through RichTextBoxWriter.
 */
using System.Windows.Forms;

namespace MelteLin.Utils;

public static class LogBoxUtils
{
    /// <summary>
    /// 日志框的默认样式
    /// </summary>
    public static void InitDefaultStyle(RichTextBox logBox)
    {
        logBox.ReadOnly = true;
        logBox.WordWrap = false;
        logBox.BackColor = Color.Black;
        logBox.ForeColor = Color.LightGreen;
    }

    /// <summary>
    /// 控制台输出（NLog 的控制台日志）显示到日志框
    /// </summary>
    public static void SetConsoleOutput(RichTextBox logBox)
    {
        // Console.SetOut replaces the process-wide writer, so every later Console write goes to
        // this box until SetOut is called again.
        Console.SetOut(new RichTextBoxWriter(logBox));
    }
}
