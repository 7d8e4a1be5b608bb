// Replacement for WinUtils.FormUtils, written for this program from its call.
// It does: DragWindow, called from every MouseMove over the title panel, remembers the mouse
// position (Cursor.Position, screen pixels) and, while the left button is down
// (Control.MouseButtons; no user32), moves the form with the given handle by as much as the mouse
// has moved since the previous call. It does not: snap, dock or resize.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinUtils
{
    public static class FormUtils
    {
        static Point lastCursor;

        public static void DragWindow(IntPtr hwnd)
        {
            Point p = Cursor.Position;
            Form form = Control.FromHandle(hwnd)?.FindForm();
            if (form != null && (Control.MouseButtons & MouseButtons.Left) != 0)
                form.Location = new Point(form.Left + p.X - lastCursor.X, form.Top + p.Y - lastCursor.Y);
            lastCursor = p;
        }
    }
}
