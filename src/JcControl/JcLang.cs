using System;
using System.Collections.Generic;
using System.IO;

namespace JcControl
{
    /// <summary>
    /// The program's texts. Each language is a file NAME.lang in the program's folder, one
    /// key=value a line.
    /// </summary>
    public static class JcLang
    {
        const string Extension = ".lang";
        static string _current;
        static Dictionary<string, string> _strings = new Dictionary<string, string>();

        public static string Current
        {
            get { return _current; }
            set
            {
                Dictionary<string, string> strings = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(Path.Combine(JcUtility.GetAppDir(), value + Extension)))
                {
                    int i = line.IndexOf('=');
                    if (i > 0)
                    {
                        strings[line.Substring(0, i).Trim()] = line.Substring(i + 1);
                    }
                }
                _strings = strings;
                _current = value;
            }
        }
        /// <summary>
        /// The names of the language files in the program's folder.
        /// </summary>
        public static List<string> GetLanguages()
        {
            List<string> languages = new List<string>();
            foreach (string file in Directory.GetFiles(JcUtility.GetAppDir(), "*" + Extension))
            {
                languages.Add(Path.GetFileNameWithoutExtension(file));
            }
            languages.Sort();
            return languages;
        }
        /// <summary>
        /// A key the language lacks comes back as itself.
        /// </summary>
        public static string GetString(string key)
        {
            string value;
            return _strings.TryGetValue(key, out value) ? value : key;
        }
    }
}
