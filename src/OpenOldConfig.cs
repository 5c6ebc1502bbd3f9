using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace menu
{
    /// <summary>
    /// Liest die Konfigurationsdatei der Vorversion (Form1.tryOpenConfig): deren Typen tragen den
    /// Assemblynamen des alten Programms. Typen des Programms werden auf die gleichnamigen Klassen
    /// dieser Assembly abgebildet, auch als Typargumente (z. B. List&lt;CamFormat&gt;); alle
    /// anderen Typen (Framework) bleiben, wie sie sind.
    /// </summary>
    public class OpenOldConfig : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Assembly own = typeof(OpenOldConfig).Assembly;

            Type t = own.GetType(typeName);
            if (t != null)
                return t;

            string oldName = new AssemblyName(assemblyName).Name;
            if (!IsFrameworkAssembly(oldName))
            {
                // gleicher Klassenname, anderer Namensraum
                if (typeName.IndexOf('[') < 0)
                {
                    int dot = typeName.LastIndexOf('.');
                    string shortName = dot < 0 ? typeName : typeName.Substring(dot + 1);
                    t = own.GetType("menu." + shortName);
                    if (t != null)
                        return t;
                }
            }

            // Typargumente aus der alten Assembly auf diese umschreiben
            string renamed = ReplaceAssemblyNames(typeName, own.FullName);
            t = Type.GetType(renamed + ", " + assemblyName, false);
            if (t == null && !IsFrameworkAssembly(oldName))
                t = Type.GetType(renamed + ", " + own.FullName, false);
            if (t == null)
                t = Type.GetType(renamed, false);
            return t;
        }

        private static bool IsFrameworkAssembly(string name)
        {
            return name == "mscorlib" || name == "System" || name.StartsWith("System.") || name.StartsWith("Microsoft.");
        }

        /// <summary>
        /// Ersetzt in "[[menu.X, AltesProgramm, Version=…]]" jeden Assemblynamen eines
        /// Programmtyps (Namensraum menu) durch den dieser Assembly.
        /// </summary>
        private static string ReplaceAssemblyNames(string typeName, string ownFullName)
        {
            if (typeName.IndexOf("[[", StringComparison.Ordinal) < 0)
                return typeName;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int pos = 0;
            while (true)
            {
                int start = typeName.IndexOf("[menu.", pos, StringComparison.Ordinal);
                if (start < 0)
                    break;
                int comma = typeName.IndexOf(',', start);
                int end = typeName.IndexOf(']', start);
                if (comma < 0 || end < 0 || comma > end)
                    break;
                sb.Append(typeName, pos, comma - pos);
                sb.Append(", ").Append(ownFullName);
                pos = end;
            }
            sb.Append(typeName, pos, typeName.Length - pos);
            return sb.ToString();
        }
    }
}
