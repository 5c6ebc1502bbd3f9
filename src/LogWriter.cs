/*
 * Appends timestamped lines to mikrolive.log under the user's local application data folder. Each
 * of the five level methods passes its level name to Write. Write serializes appends with a lock,
 * creates the folder if it is missing, and swallows any exception, so a logging failure never
 * reaches the caller.
 */
using System;
using System.IO;

namespace menu
{
    /// <summary>
    /// Schreibt Protokollzeilen (NetLog) in mikrolive.log im Konfigurationsordner
    /// (LocalApplicationData/MikroLive, wie im Form1-Konstruktor). Jede Zeile: Zeit, Stufe, Text.
    /// Ein Schreibfehler wird verschluckt, das Protokoll darf das Programm nie anhalten.
    /// </summary>
    public static class LogWriter
    {
        /// <summary>
        /// Shared lock, so that appends from several threads in this process do not interleave.
        /// </summary>
        private static readonly object sync = new object();

        public static string LogFile
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MikroLive"), "mikrolive.log");
            }
        }

        public static void Trace(string message) { Write("TRACE", message); }

        public static void Info(string message) { Write("INFO", message); }

        public static void Debug(string message) { Write("DEBUG", message); }

        public static void Warning(string message) { Write("WARNING", message); }

        public static void Error(string message) { Write("ERROR", message); }

        private static void Write(string level, string message)
        {
            try
            {
                lock (sync)
                {
                    string file = LogFile;
                    // Needed before the first write, when the folder does not yet exist. It does
                    // nothing if the folder is already there.
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    // The line format is the time with milliseconds, then the level, then the
                    // message, separated by spaces: Info("x") writes "<time> INFO x".
                    File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level + " " + message + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
