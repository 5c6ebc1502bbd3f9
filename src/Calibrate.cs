/*
 * A dialog that asks for two whole numbers: a count typed into txtStriche and a value in
 * txtMikrometer, which the constructor pre-fills from its argument. Clicking OK or pressing Enter
 * runs doCal, which checks both fields in turn. It shows a warning and refocuses the first bad
 * field, or sets DialogResult to OK. Escape or the btnAbbrechen button sets Cancel instead.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using menu.Properties;

namespace menu {
    /// <summary> Calibrate Form class </summary>
    public class Calibrate : Form {
        #region Set Fields

        private IContainer components;
        private Button btnOK;
        private Button btnAbbrechen;
        private Label label1;
        public TextBox txtStriche;
        private Label label2;
        private Label label3;
        private Label label4;
        internal TextBox txtMikrometer;
        #endregion
        #region Initializer

        /// <summary> Instantiates the form </summary>
        public Calibrate(string dst) {
            InitializeComponent();
            txtMikrometer.Text = dst;
            // Focus starts on txtStriche because txtMikrometer usually already holds the value
            // passed in.
            txtStriche.Select();
        }
        #endregion Initializer
        #region Class Methods

        #region Protected Instance Methods

        protected override CreateParams CreateParams {
            get {
                CreateParams createParams = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which paints the form
                // and its child controls double-buffered to reduce flicker.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }

        #endregion Protected Instance Methods

        #region Private Instance Methods

        /// <summary> Handles the Click event of the btnOK control </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            doCal();
        }

        private void doCal() {
            var digitAlphabet = new ArrayList();
            var strichTest = true;
            var mikrometerTest = true;

            // Character codes 48 through 57 are '0' through '9', so the list holds only the ten
            // ASCII digits.
            for (var digitPointer = 48; digitPointer < 58; digitPointer++) {
                digitAlphabet.Add(Convert.ToChar(digitPointer));
            }

            var strichString = txtStriche.Text;
            for (var arrPointer = 0; arrPointer < strichString.Length; arrPointer++) {
                var item = strichString[arrPointer];
                // Any other character, such as '-', '+', a space or a decimal point, fails the
                // check. An empty string passes this loop untouched.
                if (!digitAlphabet.Contains(item)) {
                    strichTest = false;
                }
            }

            try {
                // If the digit check fails, the short-circuit skips the conversion. An empty field
                // reaches Convert and throws FormatException. "0" converts to 0 and is rejected as
                // below 1. "1001" is rejected as above 1000.
                if (!strichTest || Convert.ToInt32(txtStriche.Text) < 1 || Convert.ToInt32(txtStriche.Text) > 1000) {
                    MessageBox.Show(Res1.M77, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    txtStriche.Focus();
                    return;
                }
            }
            catch (FormatException) {
                // Reached when txtStriche is empty, because an empty string passes the digit loop.
                MessageBox.Show(Res1.M78, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                txtStriche.Focus();
                return;
            }
            catch (OverflowException) {
                // A long all-digit entry such as "99999999999" exceeds Int32 and gets the same
                // message as an out-of-range value.
                MessageBox.Show(Res1.M77, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                txtStriche.Focus();
                return;
            }

            var mikrometerString = txtMikrometer.Text;
            for (var arrPointer = 0; arrPointer < mikrometerString.Length; arrPointer++) {
                var item = mikrometerString[arrPointer];
                if (!digitAlphabet.Contains(item)) {
                    mikrometerTest = false;
                }
            }

            // The length test is needed because an empty string passes the digit loop. This field
            // gets no numeric range check.
            if (!mikrometerTest || txtMikrometer.Text.Length == 0) {
                MessageBox.Show(Res1.M79, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                txtMikrometer.Focus();
                return;
            }

            // When the form is shown with ShowDialog, assigning DialogResult closes it and returns
            // OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary> Handles the Click event of the btnAbbrechen control </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary> Handles the KeyDown event of the Calibrate control </summary>
        private void Calibrate_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Escape:
                    DialogResult = DialogResult.Cancel;
                    break;
                // KeyPreview, set in InitializeComponent, lets the form see Enter before the
                // focused control does. Enter only submits while btnOK is enabled.
                case Keys.Return when btnOK.Enabled:
                    doCal();
                    break;
            }
        }

        #region Backup

        /// <summary> Releases the unmanaged resources used by the Form and optionally releases the managed resources </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Backup

        /// <summary> Required method for Designer support - do not modify the contents of this method with the code editor </summary>
        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(Calibrate));
            btnOK = new Button();
            btnAbbrechen = new Button();
            label1 = new Label();
            txtStriche = new TextBox();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            txtMikrometer = new TextBox();
            SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.BackColor = Color.WhiteSmoke;
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(btnAbbrechen, "btnAbbrechen");
            btnAbbrechen.BackColor = Color.WhiteSmoke;
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.UseVisualStyleBackColor = false;
            btnAbbrechen.Click += btnAbbrechen_Click;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // txtStriche
            // 
            resources.ApplyResources(txtStriche, "txtStriche");
            txtStriche.Name = "txtStriche";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // txtMikrometer
            // 
            resources.ApplyResources(txtMikrometer, "txtMikrometer");
            txtMikrometer.Name = "txtMikrometer";
            // 
            // Calibrate
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(188, 199, 216);
            Controls.Add(txtMikrometer);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(txtStriche);
            Controls.Add(label1);
            Controls.Add(btnAbbrechen);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Calibrate";
            KeyDown += Calibrate_KeyDown;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Private Instance Methods

        #endregion Class Methods
    }
}
