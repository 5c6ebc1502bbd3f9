using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using menu;

namespace Mikroskop.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, in a configuration folder of its own, and answers
    /// the modal dialogs it opens on the way.
    /// </summary>
    internal static class TestApp
    {
        internal static string ConfigHome;

        /// <summary>A fresh configuration folder (LocalApplicationData points into it).</summary>
        internal static void NewConfigFolder()
        {
            ConfigHome = Path.Combine(Path.GetTempPath(), "mikroskop-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ConfigHome);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", ConfigHome);
        }

        internal static string ConfigFile => Path.Combine(ConfigHome, "MikroLive", "mikrolive6.cfg");

        /// <summary>
        /// Runs answer on the visible modal dialog of type T while action runs its message loop,
        /// until answer says it is done.
        /// </summary>
        internal static T WhileDialog<T>(Action action, Func<T, bool> answer) where T : Form
        {
            T seen = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null) return;
                seen = dlg;
                if (answer(dlg))
                    timer.Stop();
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Form1 shown; its Load opens the camera dialog, which is confirmed with OK.</summary>
        internal static Form1 StartWithCamera(out OpenCam dialog)
        {
            var form = new Form1();
            dialog = WhileDialog<OpenCam>(form.Show, dlg =>
            {
                // the formats of the selected camera arrive once the dialog runs
                if (dlg.comboBoxFormat.Items.Count == 0)
                    return false;
                dlg.comboBoxFormat.SelectedIndex = 0;
                ((Button)dlg.AcceptButton).PerformClick();
                return true;
            });
            Pump(1500);
            return form;
        }

        /// <summary>Pumps the message loop until done says so or ms have passed.</summary>
        internal static bool WaitFor(Func<bool> done, int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
                Pump(100);
            return done();
        }

        internal static Bitmap ReadImage(string file)
        {
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            using (var img = Image.FromStream(fs))
                return new Bitmap(img);
        }

        /// <summary>Same size and the same colour at every 29th pixel of every 29th row.</summary>
        internal static bool SamePixels(Bitmap a, Bitmap b)
        {
            if (a.Size != b.Size)
                return false;
            for (int y = 0; y < a.Height; y += 29)
                for (int x = 0; x < a.Width; x += 29)
                    if (a.GetPixel(x, y).ToArgb() != b.GetPixel(x, y).ToArgb())
                        return false;
            return true;
        }

        internal static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        internal static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        internal static ToolStripMenuItem Item(Form1 form, string name) => Field<ToolStripMenuItem>(form, name);

        internal static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
