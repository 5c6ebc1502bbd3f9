using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// The small text box for an annotation: opened at the clicked place, Enter takes the text
    /// (Shift+Enter starts a new line), Escape cancels.
    /// </summary>
    internal class TextInput : Form
    {
        internal TextBox txtInput;

        internal TextInput(string text, Font font)
        {
            txtInput = new TextBox();
            txtInput.Multiline = true;
            txtInput.AcceptsReturn = false;
            txtInput.Dock = DockStyle.Fill;
            if (font != null) txtInput.Font = font;
            txtInput.Text = text ?? "";
            txtInput.TextChanged += (s, e) => fitSize();

            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            MinimizeBox = false;
            MaximizeBox = false;
            Text = "Text";
            Controls.Add(txtInput);
            fitSize();
        }

        /// <summary> the text entered </summary>
        internal string Value { get { return txtInput.Text; } }

        void fitSize()
        {
            Size sz = TextRenderer.MeasureText(txtInput.Text.Length > 0 ? txtInput.Text + "MM" : "MMMMMMMMMMMM", txtInput.Font);
            ClientSize = new Size(Math.Max(120, Math.Min(800, sz.Width + 10)), Math.Max(sz.Height, txtInput.Font.Height) + 10);
        }

        // Enter, Umschalt+Enter und Escape kommen hier an, bevor das Textfeld sie verarbeitet
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Return | Keys.Shift))
            {
                int p = txtInput.SelectionStart;
                txtInput.Text = txtInput.Text.Insert(p, Environment.NewLine);
                txtInput.SelectionStart = p + Environment.NewLine.Length;
                return true;
            }
            if (keyData == Keys.Return)
            {
                DialogResult = DialogResult.OK;
                return true;
            }
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Asks for a text at the screen position pos; gives back the text, or null if it was
        /// cancelled or left empty.
        /// </summary>
        internal static string ask(IWin32Window owner, Point pos, string text, Font font)
        {
            using (TextInput ti = new TextInput(text, font))
            {
                ti.Location = pos;
                if (ti.ShowDialog(owner) != DialogResult.OK || ti.Value.Trim().Length == 0) return null;
                return ti.Value;
            }
        }
    }
}
