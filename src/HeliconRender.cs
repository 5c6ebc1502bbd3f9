using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Render settings of the last focus stack: runs the stacking program again on the same folder
    /// with another method, radius or smoothing; the main window loads the new result as soon as
    /// it is written. While this dialog is open the stack folder is kept.
    /// </summary>
    public partial class HeliconRender : Form
    {
        private helicon_values work;
        private Form1 MainWnd;

        public HeliconRender(helicon_values work, Form1 mainWnd)
        {
            this.InitializeComponent();
            this.work = work;
            this.MainWnd = mainWnd;
            this.cbMethod.SelectedIndex = Math.Max(0, Math.Min(this.cbMethod.Items.Count - 1, work.Method));
            this.nudRadius.Value = Math.Max(this.nudRadius.Minimum, Math.Min(this.nudRadius.Maximum, work.Radius));
            this.nudGlaettung.Value = Math.Max(this.nudGlaettung.Minimum, Math.Min(this.nudGlaettung.Maximum, work.Glättung));
            this.MainWnd.RenderOptsOpen = true;
            this.MainWnd.HeliconLoader.Tick += this.HeliconLoader_Tick;
        }

        // the main window has shown the result and stopped its loader
        private void HeliconLoader_Tick(object sender, EventArgs e)
        {
            if (!this.MainWnd.HeliconLoader.Enabled)
                this.lblStatus.Text = "";
        }

        private void cbMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Method 2 (C) works without a radius.
            this.nudRadius.Enabled = this.cbMethod.SelectedIndex != 2;
        }

        private void btnRender_Click(object sender, EventArgs e)
        {
            this.work.Method = this.cbMethod.SelectedIndex;
            this.work.Radius = (int)this.nudRadius.Value;
            this.work.Glättung = (int)this.nudGlaettung.Value;
            if (string.IsNullOrEmpty(this.work.dir) || !File.Exists(this.work.dir))
            {
                MessageBox.Show(this, Form1.textDeEn("Das Programm für die Fokusstapelung wurde nicht gefunden:\r\n", "The program for focus stacking was not found:\r\n") + this.work.dir, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string args = this.MainWnd.runHeliconHidden(this.work);
            if (args == "Error")
            {
                return;
            }
            try
            {
                Process hp = new Process();
                hp.StartInfo.FileName = this.work.dir;
                hp.StartInfo.Arguments = args;
                hp.Start();
                this.lblStatus.Text = Form1.textDeEn("Das Ergebnis wird berechnet …", "The result is being computed …");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void HeliconRender_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.MainWnd.RenderOptsOpen = false;
            this.MainWnd.HeliconLoader.Tick -= this.HeliconLoader_Tick;
        }
    }
}
