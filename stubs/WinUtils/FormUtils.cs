// Replacement for WinUtils.FormUtils: DragWindow moves the form by as much as the mouse has moved with the left button down.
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
