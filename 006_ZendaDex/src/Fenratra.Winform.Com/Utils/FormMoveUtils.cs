/*
 * Lets the user drag a window by a control. The three handlers share startPoint and movingForm: a
 * press sets them, a move uses them and a release clears movingForm.
 */
namespace Fenratra.Winform.Com.Utils;

public static class FormMoveUtils
{
    /// <summary>
    /// 拖动指定控件时移动窗体。窗体为空时，拖动开始时取控件所在的窗体。
    /// </summary>
    public static void InitPanel(Control control, Form? form)
    {
        Point startPoint = Point.Empty;
        Form? movingForm = null;

        control.MouseDown += (sender, e) =>
        {
            if (e.Button != MouseButtons.Left) return;
            movingForm = form ?? control.FindForm();
            startPoint = Control.MousePosition;
        };
        control.MouseMove += (sender, e) =>
        {
            if (movingForm == null || e.Button != MouseButtons.Left) return;
            var mousePosition = Control.MousePosition;
            // The form shifts by the screen delta since the last event: start (290,195) and mouse
            // (300,200) move it by (10,5).
            movingForm.Location = new Point(movingForm.Left + mousePosition.X - startPoint.X, movingForm.Top + mousePosition.Y - startPoint.Y);
            startPoint = mousePosition;
        };
        control.MouseUp += (sender, e) => movingForm = null;
    }
}
