using System;
using System.Drawing;
using System.Windows.Forms;

namespace Thermalanalyzer
{
    /// <summary>
    /// In-place editor for picture labels: a text box with OK and Cancel. Enter or OK raises
    /// AfterOK, Escape or Cancel raises AfterCancel. font and color are those the label is drawn
    /// with (white by default, like new arrows); label_location is where the user clicked.
    /// </summary>
    public class PureLabelEdit : UserControl
    {
        private TextBox textBox = new TextBox();
        private Button buttonOK = new Button();
        private Button buttonCancel = new Button();

        public event EventHandler AfterOK;
        public event EventHandler AfterCancel;

        public PureLabelEdit()
        {
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.ForeColor = Color.White;
            this.textBox.KeyDown += textBox_KeyDown;
            this.buttonOK.Text = "OK";
            this.buttonOK.Width = 40;
            this.buttonOK.Dock = DockStyle.Right;
            this.buttonOK.FlatStyle = FlatStyle.Flat;
            this.buttonOK.ForeColor = Color.White;
            this.buttonOK.Click += (s, e) => AfterOK?.Invoke(this, EventArgs.Empty);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Width = 56;
            this.buttonCancel.Dock = DockStyle.Right;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.ForeColor = Color.White;
            this.buttonCancel.Click += (s, e) => AfterCancel?.Invoke(this, EventArgs.Empty);
            // Docking is laid out from the last control added to the first. So Cancel takes the
            // right edge, OK sits left of it, and the text box, added first, fills what is left.
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
        }

        /// <summary>
        /// This is read-only; the text is set through setText.
        /// </summary>
        public string text
        {
            get { return textBox.Text; }
        }

        public Font font
        {
            get { return textBox.Font; }
            set { textBox.Font = value; }
        }

        public Color color
        {
            get { return textBox.ForeColor; }
            set { textBox.ForeColor = value; }
        }

        public Point label_location { get; set; }

        public void setText(string str)
        {
            textBox.Text = str;
        }

        public void SetFocus()
        {
            textBox.Focus();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // A TextBox throws on a translucent BackColor, so only an opaque one is copied.
            // Otherwise the box keeps its previous color.
            if (this.BackColor.A == 255)
            {
                textBox.BackColor = this.BackColor;
            }
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key stops the single-line box from beeping and from taking Enter
                // or Escape as input.
                e.SuppressKeyPress = true;
                AfterOK?.Invoke(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                AfterCancel?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
