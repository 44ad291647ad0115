/*
 * Reads and writes key=value settings by loading every line of the file, locating the key inside
 * its section with FindKey, and, for writes, rewriting the whole file. Both paths go through
 * ReadLines, which treats a missing file as empty, so the first write creates it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VELRORA
{
    /// <summary>
    /// Reads and writes Config.ini beside the program, in managed code (Mono has no kernel32
    /// profile API). Section and key names match without regard to case.
    /// </summary>
    public class clsIniHelper
    {
        private string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini");

        public string ReadIniString(string section, string key)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            // A missing key yields an empty string. Otherwise everything after the first '=' is
            // trimmed, so the line "a = b=c" returns "b=c".
            return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                // An existing line is replaced whole, which drops any spacing the file had around
                // '='.
                lines[index] = key + "=" + value;
            }
            else
            {
                int start = lines.FindIndex(l => IsSection(l, section));
                if (start < 0)
                {
                    // With no such section, a new header and the key are appended at the end of
                    // the file.
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                else
                {
                    // A new key goes directly under the first matching header, ahead of that
                    // section's existing keys.
                    lines.Insert(start + 1, key + "=" + value);
                }
            }
            File.WriteAllLines(path, lines);
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
        }

        private static bool IsSection(string line, string section)
        {
            return line.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase);
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                // Any line starting with '[' ends the previous section, so keys under another
                // header are never matched.
                if (line.StartsWith("["))
                    inSection = IsSection(line, section);
                else if (inSection && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
