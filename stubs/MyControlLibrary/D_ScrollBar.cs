// Replacement for MyControlLibrary.D_ScrollBar: a thin vertical scroll bar whose thumb drag or mouse wheel moves RelaPanel within its parent.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyControlLibrary
{
    public class D_ScrollBar : Control, IMessageFilter
    {
        const int WM_MOUSEWHEEL = 0x020A;
        const int WheelStep = 40; // pixels per wheel notch
        const int MinThumb = 16;

        Panel relaPanel;
        Control viewport;
        bool dragging;
        int dragStartY, dragStartTop;

        public D_ScrollBar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            ForeColor = Color.FromArgb(90, 110, 140);
        }

        public bool Active { get; set; } = true;
        /// <summary>Kept for the designer's line; the thumb is always shown.</summary>
        public bool NeedSleep { get; set; }

        public Panel RelaPanel
        {
            get { return relaPanel; }
            set
            {
                if (relaPanel != null)
                {
                    relaPanel.Resize -= Panel_Changed;
                    relaPanel.ParentChanged -= Panel_ParentChanged;
                }
                relaPanel = value;
                if (relaPanel != null)
                {
                    relaPanel.Resize += Panel_Changed;
                    relaPanel.ParentChanged += Panel_ParentChanged;
                }
                Panel_ParentChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Re-reads the panel and viewport heights, keeps the panel within range and redraws.</summary>
        public void UpdateBar()
        {
            if (relaPanel != null && viewport != null)
                ScrollTo(relaPanel.Top);
            Invalidate();
        }

        int Overflow
        {
            get { return relaPanel == null || viewport == null ? 0 : Math.Max(0, relaPanel.Height - viewport.ClientSize.Height); }
        }

        int ThumbHeight
        {
            get { return Math.Min(Height, Math.Max(MinThumb, Height * viewport.ClientSize.Height / relaPanel.Height)); }
        }

        int ThumbTop
        {
            get { return (int)((long)(Height - ThumbHeight) * -relaPanel.Top / Overflow); }
        }

        void ScrollTo(int top)
        {
            top = Math.Max(-Overflow, Math.Min(0, top));
            if (relaPanel.Top != top)
                relaPanel.Top = top;
            Invalidate();
        }

        void Panel_Changed(object sender, EventArgs e)
        {
            UpdateBar();
        }

        void Panel_ParentChanged(object sender, EventArgs e)
        {
            if (viewport != null)
                viewport.Resize -= Panel_Changed;
            viewport = relaPanel?.Parent;
            if (viewport != null)
                viewport.Resize += Panel_Changed;
            UpdateBar();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Overflow == 0)
                return;
            using (Brush brush = new SolidBrush(ForeColor))
                e.Graphics.FillRectangle(brush, 1, ThumbTop, Width - 2, ThumbHeight);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Active || Overflow == 0 || e.Button != MouseButtons.Left || e.Y < ThumbTop || e.Y >= ThumbTop + ThumbHeight)
                return;
            dragging = true;
            dragStartY = e.Y;
            dragStartTop = relaPanel.Top;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
                ScrollTo(dragStartTop - (int)((long)(e.Y - dragStartY) * Overflow / Math.Max(1, Height - ThumbHeight)));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Application.AddMessageFilter(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Application.RemoveMessageFilter(this);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Takes wheel turns made over the bar or the viewport, whichever control has the focus
        /// (the tool panel's children cannot take it).
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_MOUSEWHEEL || !Active || !Visible || Overflow == 0)
                return false;
            Point p = Cursor.Position;
            if (!RectangleToScreen(ClientRectangle).Contains(p) && !viewport.RectangleToScreen(viewport.ClientRectangle).Contains(p))
                return false;
            int delta = (short)((long)m.WParam >> 16);
            ScrollTo(relaPanel.Top + delta * WheelStep / 120);
            return true;
        }
    }
}
