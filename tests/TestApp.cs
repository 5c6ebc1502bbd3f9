using System;
using System.IO;
using System.Linq;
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
