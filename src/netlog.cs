namespace menu {
    using System.Diagnostics;

    /// <summary>
    /// Static wrappers over LogWriter. Each method is Conditional, so calls to it are compiled away
    /// unless the caller's build defines the named symbol, and the symbols differ between methods
    /// (TRACING, TRACE, DEBUG).
    /// </summary>
    public class NetLog {
        #region Client Public Methods

        #region Public Static Methods

        /// <summary>
        ///   Writes the specified string value to the tracing log.
        /// </summary>
        /// <param name="message">
        ///   A message to write.
        /// </param>
        [Conditional("TRACING")]
        public static void Trace(string message) {
            // A bare null argument binds to the params overload as a null array, so the message is
            // written without parentheses.
            Trace(message, null);
        }

        /// <summary>
        ///   Writes the method name and its parameters to the tracing log.
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="parameters">
        ///   The parameters to write.
        /// </param>
        [Conditional("TRACING")]
        public static void Trace(string methodName, params object[] parameters) {
            if (parameters == null) { // Happens, if no Arguments are submitted.
                LogWriter.Trace($"{methodName}");
                return;
            }
            // Only the first element is tested, so a null first parameter writes "()" even if
            // later parameters are set.
            if (parameters.Length == 0 || parameters[0] == null) { // Empty Array or NULL Array.
                LogWriter.Trace($"{methodName}()");
            } else {
                string parametersString = "";
                switch (parameters.GetType().ToString()) {
                    default:
                        foreach (object parameter in parameters) {
                            parametersString += $"{parameter}, ";
                        }
                        break;
                }
                // Each value gets ", " appended and the last two characters are then cut, e.g. {3,
                // "x"} builds "3, x, " and writes "name(3, x)". The array has at least one element
                // here, so the cut stays in range.
                LogWriter.Trace($"{methodName}({parametersString.Substring(0, parametersString.Length - 2)})");
            }
        }

        /// <summary>
        ///   Writes the method name and the value of the parameter's ToString method to the tracing log.
        /// </summary>
        /// <param name="parameter">
        ///   The parameter to write.
        /// </param>
        [Conditional("TRACING")]
        public static void Trace(string methodName, object parameter) {
            // A single non-array argument picks this overload, and a null value writes nothing.
            if (parameter != null) {
                LogWriter.Trace($"{methodName}({parameter})");
            }
        }

        /// <summary>
        /// One-argument calls bind here and need DEBUG, while calls with extra parameters need
        /// TRACE.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Info(string msg) {
            LogWriter.Info($"Info: {msg}");
        }

        /// <summary>
        ///   Writes the message and its parameters to the log.
        /// </summary>
        /// <param name="message">
        ///   The message to write.
        /// </param>
        [Conditional("TRACE")]
        public static void Info(string message, params object[] parameters) {
            if (parameters == null) { // Happens, if no Arguments are submitted.
                LogWriter.Info($"Info: {message}");
                return;
            }
            if (parameters.Length == 0 || parameters[0] == null) { // Empty Array or NULL Array.
                LogWriter.Info($"Info: {message}()");
            } else {
                string parametersString = "";
                switch (parameters.GetType().ToString()) {
                    default:
                        foreach (object parameter in parameters) {
                            parametersString += $"{parameter}, ";
                        }
                        break;
                }
                LogWriter.Info($"Info: {message}({parametersString.Substring(0, parametersString.Length - 2)})");
            }
        }

        [Conditional("DEBUG")]
        public static void Debug(string msg) {
            LogWriter.Debug(msg);
        }

        [Conditional("DEBUG")]
        public static void Warning(string msg) {
            LogWriter.Warning($"Warning: {msg}");
        }

        [Conditional("DEBUG")]
        public static void Error(string msg) {
            LogWriter.Error($"ERROR: {msg}");
        }

        #endregion Public Static Methods

        #endregion Client Public Methods
    }
}
