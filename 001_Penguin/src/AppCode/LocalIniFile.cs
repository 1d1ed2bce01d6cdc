using System;
using System.IO;
using System.Windows.Forms;

namespace Penguin.AppCode
{
    /// <summary>
    /// The program's local INI file, "&lt;program name&gt;.ini" beside the program, which holds the
    /// addresses of the portal pages the main window's menu opens ([useapi] aboutUS, wseinstds …).
    /// </summary>
    public class LocalIniFile
    {
        private static LocalIniFile _instance;

        private readonly string _path;

        public static LocalIniFile Instance()
        {
            if (_instance == null)
            {
                _instance = new LocalIniFile(Path.Combine(Application.StartupPath, Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini"));
            }
            return _instance;
        }

        private LocalIniFile(string path)
        {
            _path = path;
        }

        /// <summary>
        /// The value of key in section, or "" when the file, the section or the key is missing.
        /// </summary>
        public string GetIniValue(string section, string key)
        {
            if (!File.Exists(_path))
            {
                return "";
            }
            bool inSection = false;
            foreach (string rawLine in File.ReadAllLines(_path))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection)
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return line.Substring(eq + 1).Trim();
                    }
                }
            }
            return "";
        }
    }
}
