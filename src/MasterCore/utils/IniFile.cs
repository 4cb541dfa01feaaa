/*
 * Reads and writes key=value lines grouped under [section] headers in a text file. Every call
 * reads the whole file again. Section and key matching is exact and case-sensitive. A missing file
 * makes File.ReadAllLines throw FileNotFoundException for both reads and writes.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MasterCore.utils
{
    public class IniFile
    {
        #region GLOBAL VARIABLE

        private String _path;

        #endregion

        #region INITIALIZATION

        public IniFile(String path)
        {
            _path = path;
        }

        #endregion

        #region GENERAL METHODS

        public String IniReadValue(String section, String key)
        {
            // Lines before any header belong to no section and never match.
            String current = null;
            foreach (String line in File.ReadAllLines(_path))
            {
                String name = SectionOf(line);
                // A header line only switches the current section; it is never checked as a key.
                if (name != null) current = name;
                else if (section.Equals(current) && key.Equals(KeyOf(line))) return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            // An absent key yields "", not null.
            return "";
        }

        public void IniWriteValue(String section, String key, String value)
        {
            List<String> lines = new List<String>(File.ReadAllLines(_path));
            String entry = String.Format("{0}={1}", key, value);
            String current = null;
            // Index just after the last non-blank line seen in the target section; it stays -1 if
            // the section never appears.
            int end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                String name = SectionOf(lines[i]);
                if (name != null) current = name;
                // Header lines of the target section fall through here. Being non-blank, they set
                // end, so an empty section gets its first entry right after its header.
                if (!section.Equals(current)) continue;
                // Only the first match is replaced, and the file is written at once.
                if (key.Equals(KeyOf(lines[i])))
                {
                    lines[i] = entry;
                    File.WriteAllLines(_path, lines);
                    return;
                }
                // Example: [Setting] at 0, A=1 at 1, a blank line at 2 and [Other] at 3 give end =
                // 2, so the new entry goes before the blank line.
                if (lines[i].Trim().Length > 0) end = i + 1;
            }

            // With no such section, a new header and then the entry are appended at the end of the
            // file.
            if (end < 0) lines.Add(String.Format("[{0}]", section));
            lines.Insert(end < 0 ? lines.Count : end, entry);
            File.WriteAllLines(_path, lines);
        }

        private static String SectionOf(String line)
        {
            String text = line.Trim();
            // Surrounding spaces are trimmed both outside and inside the brackets, so "[ Setting
            // ]" yields "Setting".
            return (text.StartsWith("[") && text.EndsWith("]")) ? text.Substring(1, text.Length - 2).Trim() : null;
        }

        private static String KeyOf(String line)
        {
            int index = line.IndexOf('=');
            // Lines with no '=', or with '=' first, have no key. The key is the trimmed text
            // before the first '='.
            return (index > 0) ? line.Substring(0, index).Trim() : null;
        }

        #endregion
    }
}
