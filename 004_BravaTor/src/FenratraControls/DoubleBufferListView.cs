/*
 * ListView subclass that turns on double buffering in its constructor to cut redraw flicker.
 */
namespace BravaTor.FenratraControls
{
    /// <summary>
    /// 双缓冲的 ListView，大量添加行时不闪烁。
    /// </summary>
    public class DoubleBufferListView : ListView
    {
        public DoubleBufferListView()
        {
            DoubleBuffered = true;
        }
    }
}
