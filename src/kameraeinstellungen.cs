using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Zeigt die Einstellungen der geoeffneten Kamera: Name, Geraet, Seriennummer, Format,
    /// Bildgroesse und Bildrate.
    /// </summary>
    public class kameraeinstellungen : Form
    {
        private ListView lvWerte;
        private Button btnOK;

        public kameraeinstellungen(Form1 mainWnd)
        {
            InitializeComponent();
            myImagingControl ic = mainWnd == null ? null : mainWnd.icImagingControl1;
            if (ic != null && ic.DeviceValid)
            {
                string serial = "";
                try
                {
                    serial = ic.serialNumber();
                }
                catch (Exception)
                {
                }
                add(Form1.textDeEn("Kamera", "Camera"), ic.CamName ?? ic.Device);
                add(Form1.textDeEn("Gerät", "Device"), ic.Device);
                add(Form1.textDeEn("Seriennummer", "Serial number"), serial);
                add(Form1.textDeEn("Format", "Format"), ic.VideoFormat);
                add(Form1.textDeEn("Bildgröße", "Image size"), ic.ImageWidth + " x " + ic.ImageHeight);
                add(Form1.textDeEn("Bildrate", "Frame rate"), ic.DeviceFrameRate.ToString("0.##", CultureInfo.CurrentCulture) + " fps");
            }
            else
            {
                add(Form1.textDeEn("Kamera", "Camera"), Form1.textDeEn("keine geöffnet", "none open"));
            }
        }

        private void add(string name, string value)
        {
            lvWerte.Items.Add(new ListViewItem(new string[] { name, value ?? "" }));
        }

        private void InitializeComponent()
        {
            lvWerte = new ListView();
            btnOK = new Button();
            SuspendLayout();

            lvWerte.Location = new Point(12, 12);
            lvWerte.Name = "lvWerte";
            lvWerte.Size = new Size(336, 150);
            lvWerte.View = View.Details;
            lvWerte.FullRowSelect = true;
            lvWerte.HeaderStyle = ColumnHeaderStyle.None;
            lvWerte.Columns.Add("", 120);
            lvWerte.Columns.Add("", 210);

            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(273, 172);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "OK";

            AcceptButton = btnOK;
            CancelButton = btnOK;
            ClientSize = new Size(360, 209);
            Controls.Add(lvWerte);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "kameraeinstellungen";
            Text = Form1.textDeEn("Kameraeinstellungen", "Camera settings");
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
