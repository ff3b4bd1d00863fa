/*
 * Redirects TextWriter output into a WinForms text box, appending text and scrolling to the end.
 * Calls made off the UI thread are re-run through the parent control's Invoke, so the box must
 * have a parent when writing.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MelteLin.Utils;

public class RichTextBoxWriter : TextWriter
{
    private readonly TextBoxBase _textBox;

    public RichTextBoxWriter(TextBoxBase richTextBox)
    {
        _textBox = richTextBox;
    }

    public override void Write(string value)
    {
        if (_textBox.Parent.InvokeRequired)
        {
            // Invoke is synchronous, so the calling thread waits until the UI thread has appended
            // the text.
            _textBox.Parent.Invoke(new Action<string>(Write), value); // 在UI线程上调用Write方法
        }
        else
        {
            _textBox.AppendText(value); // 使用AppendText来插入文本
            _textBox.ScrollToCaret();   // 滚动到插入点
        }
    }

    /// <summary>
    /// 单个字符、字符数组和空行经由此方法写入
    /// </summary>
    public override void Write(char value) => Write(value.ToString());

    public override void WriteLine(string format, params object[] arg0)
    {
        if (_textBox.Parent.InvokeRequired)
        {
            _textBox.Parent.Invoke(new Action<string, object[]>(WriteLine), format, arg0); // 在UI线程上调用WriteLine方法
        }
        else
        {
            // The format arguments are applied on the UI thread, then a newline is appended.
            _textBox.AppendText(string.Format(format, arg0) + Environment.NewLine); // 使用AppendText来插入文本
            _textBox.ScrollToCaret();                         // 滚动到插入点
        }
    }

    /// <summary>
    /// Only reported to callers; text goes into the box as .NET strings without being encoded.
    /// </summary>
    public override Encoding Encoding => Encoding.UTF8;
}
