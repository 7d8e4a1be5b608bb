using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Thermalanalyzer
{
    /// <summary>
    /// Text box with a one-pixel border in BorderColor (the chart window marks bad input red).
    /// Text and TextChanged are those of the inner box, raised with this control as sender.
    /// </summary>
    [DefaultEvent("TextChanged")]
    public class MyTextBoxTwo : UserControl
    {
        private TextBox textBox = new TextBox();
        private Color borderColor = Color.White;

        public MyTextBoxTwo()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            this.Padding = new Padding(2);
            this.textBox.BorderStyle = BorderStyle.None;
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.TextChanged += (s, e) => this.OnTextChanged(e);
            this.Controls.Add(this.textBox);
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        // A TextBox does not take its colours from the parent, so they are passed on.
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            textBox.BackColor = this.BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            textBox.ForeColor = this.ForeColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, borderColor, ButtonBorderStyle.Solid);
        }
    }
}
