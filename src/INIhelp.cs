using System.IO;

namespace Thermalanalyzer
{
    /// <summary>
    /// Reads "key=value" lines of an INI file (PCBForm.m_configLogo, Config.ini next to the exe).
    /// Section headers and comment lines never match a key.
    /// </summary>
    public class INIhelp
    {
        private string path;

        public INIhelp(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Value of the first line with this key, "" if there is none. A missing file throws
        /// (PCBForm.ReadInitFileString turns that into "").
        /// </summary>
        public string GetValue(string key)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && line.Substring(0, eq).Trim() == key)
                {
                    return line.Substring(eq + 1).Trim();
                }
            }
            return "";
        }
    }
}
