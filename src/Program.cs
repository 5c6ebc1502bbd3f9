using System;
using System.Windows.Forms;

namespace menu
{
    static class Program
    {
        /// <summary>
        /// Start: mit einer Datei als Argument wird sie geoeffnet, sonst startet die Kamera.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0)
                Application.Run(new Form1(args[0]));
            else
                Application.Run(new Form1());
        }
    }
}
