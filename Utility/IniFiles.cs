using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Utility
{
    /// <summary>
    /// Reads and writes the instrument's INI file, the one named by
    /// ApplicationSettings.iniPathInstrument at the time of the call. Sections and keys are
    /// matched without regard to case, as Windows profile files are; the file is UTF-8 so that
    /// any key or value survives. Each call reads the file anew, so a value written by a dialog
    /// is what its opener reads right after.
    /// </summary>
    public static class IniFiles
    {
        /// <summary>
        /// The value stored under the key, exactly as written, or null when the file, the section
        /// or the key is absent.
        /// </summary>
        public static string ReadInstrumentIni(string section, string key)
        {
            List<string> lines = Load();
            int start = FindSection(lines, section);
            if (start < 0 || key == null)
            {
                return null;
            }
            int index = FindKey(lines, start, key);
            if (index < 0)
            {
                return null;
            }
            string line = lines[index];
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Stores the value under the key, creating the file, its folder and the section as needed.
        /// A null value removes the key; a null key removes the whole section.
        /// </summary>
        public static void WriteInstrumentIni(string section, string key, string value)
        {
            List<string> lines = Load();
            int start = FindSection(lines, section);
            if (key == null)
            {
                if (start >= 0)
                {
                    lines.RemoveRange(start, SectionEnd(lines, start) - start);
                }
            }
            else if (start < 0)
            {
                if (value == null)
                {
                    return;
                }
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int index = FindKey(lines, start, key);
                if (value == null)
                {
                    if (index >= 0)
                    {
                        lines.RemoveAt(index);
                    }
                }
                else if (index >= 0)
                {
                    lines[index] = key + "=" + value;
                }
                else
                {
                    // After the last non-empty line of the section.
                    int end = SectionEnd(lines, start);
                    while (end > start + 1 && lines[end - 1].Trim().Length == 0)
                    {
                        end--;
                    }
                    lines.Insert(end, key + "=" + value);
                }
            }
            string path = FilePath();
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
        }

        /// <summary>
        /// The INI path with the backslashes the callers use turned into this system's separator.
        /// </summary>
        private static string FilePath()
        {
            return ApplicationSettings.iniPathInstrument.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static List<string> Load()
        {
            string path = FilePath();
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        /// <summary>The index of the section's header line, or -1.</summary>
        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]") &&
                    string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>The index of the line after the section's last line.</summary>
        private static int SectionEnd(List<string> lines, int start)
        {
            int i = start + 1;
            while (i < lines.Count && !lines[i].TrimStart().StartsWith("["))
            {
                i++;
            }
            return i;
        }

        /// <summary>The index of the key's line within the section, or -1.</summary>
        private static int FindKey(List<string> lines, int start, string key)
        {
            int end = SectionEnd(lines, start);
            for (int i = start + 1; i < end; i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0 && string.Equals(lines[i].Substring(0, equals).Trim(), key.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
