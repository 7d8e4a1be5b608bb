// Replacement for WinUtils.FormUtils, written for this program from its call.
// It does: DragWindow, called from every MouseMove over the title panel, remembers the mouse
// position (Cursor.Position, screen pixels) and, while the left button is down
// (Control.MouseButtons; no user32), moves the form with the given handle by as much as the mouse
// has moved since the previous call of the same drag. It does not: snap, dock or resize.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinUtils
{
    public static class FormUtils
    {
        static Point lastCursor;
        static bool dragging;

        public static void DragWindow(IntPtr hwnd)
        {
            Point p = Cursor.Position;
            Form form = Control.FromHandle(hwnd)?.FindForm();
            bool down = (Control.MouseButtons & MouseButtons.Left) != 0;
            // The first move with the button down starts the drag where the mouse is.
            if (form != null && down && dragging)
                form.Location = new Point(form.Left + p.X - lastCursor.X, form.Top + p.Y - lastCursor.Y);
            dragging = down;
            lastCursor = p;
        }
    }
}
