using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Ini
{
    /// <summary>
    /// Reads and writes one ini file: [section] lines followed by key=value lines. Section and key
    /// names are matched without regard to case.
    /// </summary>
    public class inifiler
    {
        private string path;

        public inifiler(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>Gives "" when the file, the section or the key is missing.</summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
                return "";
            string seksjon = null;
            foreach (string linje in File.ReadAllLines(path, Encoding.Default))
            {
                string l = linje.Trim();
                if (l.StartsWith("[") && l.EndsWith("]"))
                    seksjon = l.Substring(1, l.Length - 2).Trim();
                else if (Lik(seksjon, Section) && l.IndexOf('=') > 0 && Lik(l.Substring(0, l.IndexOf('=')).Trim(), Key))
                    return l.Substring(l.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        /// <summary>
        /// Sets the key in the section, adding the section or the key when missing; the rest of
        /// the file stays as it is. Writes nothing when the file's folder is missing.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path))))
                return;
            List<string> linjer = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.Default)) : new List<string>();
            string seksjon = null;
            int slutt = -1;
            for (int i = 0; i < linjer.Count; i++)
            {
                string l = linjer[i].Trim();
                if (l.StartsWith("[") && l.EndsWith("]"))
                    seksjon = l.Substring(1, l.Length - 2).Trim();
                else if (Lik(seksjon, Section) && l.IndexOf('=') > 0 && Lik(l.Substring(0, l.IndexOf('=')).Trim(), Key))
                {
                    linjer[i] = Key + "=" + Value;
                    File.WriteAllLines(path, linjer, Encoding.Default);
                    return;
                }
                if (Lik(seksjon, Section) && l.Length > 0)
                    slutt = i;
            }
            if (slutt < 0)
            {
                linjer.Add("[" + Section + "]");
                slutt = linjer.Count - 1;
            }
            linjer.Insert(slutt + 1, Key + "=" + Value);
            File.WriteAllLines(path, linjer, Encoding.Default);
        }

        static bool Lik(string a, string b)
        {
            return a != null && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
