using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ClassLibraryBase
{
    /// <summary>
    /// The program's system INI file (System.ini in the "System" INI folder): "[Section]" lines and
    /// "Key=Value" lines, with ';' or '#' comment lines. Keys before the first section belong to
    /// the section "".
    /// </summary>
    public class SystemIniControl
    {
        private readonly object IniLock = new object();
        private readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> Sections =
            new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();

        public string FileName
        {
            get
            {
                return Path.Combine(DirectoryFunc.GetProjectUserIniFolder("System", true), "System.ini");
            }
        }

        /// <summary>
        /// Reads the file, replacing the settings in memory. A missing file leaves no settings.
        /// </summary>
        public void LoadFromFile()
        {
            lock (IniLock)
            {
                Sections.Clear();
                string IniFile = FileName;
                if (!File.Exists(IniFile))
                    return;

                List<KeyValuePair<string, string>> Section = GetSection(string.Empty);
                foreach (string RawLine in File.ReadAllLines(IniFile, Encoding.UTF8))
                {
                    string Line = RawLine.Trim();
                    if (Line.Length == 0 || Line.StartsWith(";") || Line.StartsWith("#"))
                        continue;

                    if (Line.StartsWith("[") && Line.EndsWith("]"))
                    {
                        Section = GetSection(Line.Substring(1, Line.Length - 2).Trim());
                        continue;
                    }

                    int Idx = Line.IndexOf('=');
                    if (Idx > 0)
                    {
                        SetItem(Section, Line.Substring(0, Idx).Trim(), Line.Substring(Idx + 1).Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Writes all settings to the file, creating its folder.
        /// </summary>
        public void SaveToFile()
        {
            lock (IniLock)
            {
                StringBuilder Text = new StringBuilder();
                foreach (var Section in Sections)
                {
                    if (Section.Value.Count == 0)
                        continue;
                    if (Section.Key.Length > 0)
                        Text.AppendLine("[" + Section.Key + "]");
                    foreach (var Item in Section.Value)
                        Text.AppendLine(Item.Key + "=" + Item.Value);
                    Text.AppendLine();
                }
                File.WriteAllText(FileName, Text.ToString(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// The value of Key in Section. A missing key is added with DefaultValue, so the next save
        /// writes it to the file where it can be edited.
        /// </summary>
        public string GetValue(string Section, string Key, string DefaultValue)
        {
            lock (IniLock)
            {
                List<KeyValuePair<string, string>> Items = GetSection(Section);
                int Idx = Items.FindIndex(x => string.Equals(x.Key, Key, StringComparison.OrdinalIgnoreCase));
                if (Idx >= 0)
                    return Items[Idx].Value;

                Items.Add(new KeyValuePair<string, string>(Key, DefaultValue));
                return DefaultValue;
            }
        }

        public void SetValue(string Section, string Key, string Value)
        {
            lock (IniLock)
            {
                SetItem(GetSection(Section), Key, Value);
            }
        }

        private List<KeyValuePair<string, string>> GetSection(string Name)
        {
            foreach (var Section in Sections)
            {
                if (string.Equals(Section.Key, Name, StringComparison.OrdinalIgnoreCase))
                    return Section.Value;
            }
            var NewSection = new KeyValuePair<string, List<KeyValuePair<string, string>>>(Name, new List<KeyValuePair<string, string>>());
            if (Name.Length == 0)
                Sections.Insert(0, NewSection);    // keys without a section must come first in the file
            else
                Sections.Add(NewSection);
            return NewSection.Value;
        }

        private static void SetItem(List<KeyValuePair<string, string>> Items, string Key, string Value)
        {
            int Idx = Items.FindIndex(x => string.Equals(x.Key, Key, StringComparison.OrdinalIgnoreCase));
            if (Idx >= 0)
                Items[Idx] = new KeyValuePair<string, string>(Items[Idx].Key, Value);
            else
                Items.Add(new KeyValuePair<string, string>(Key, Value));
        }
    }
}
