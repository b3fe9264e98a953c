/*
 * Reads and writes key=value settings grouped under [section] headers in a text file, matching
 * section and key names case-insensitively. Every call rereads the whole file, and every write
 * rewrites the whole file as UTF-8, so no state but the path is kept between calls. A missing file
 * reads as empty and is created on the first write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CadresControlSystem
{
    /// <summary>
    /// Настройки клиента в файле config.ini рядом с программой
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string _path)
        {
            path = _path;
        }

        /// <summary>
        /// Значение ключа в секции, или пустая строка
        /// </summary>
        public string GetPrivateString(string section, string key)
        {
            // Lines before any header count as the section named "". The first matching key wins,
            // and its value is everything after the first '=', trimmed, so "url = a=b" gives
            // "a=b".
            string current = "";
            foreach (string line in ReadLines())
            {
                string text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                    current = text.Substring(1, text.Length - 2);
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && text.Contains("="))
                {
                    int eq = text.IndexOf('=');
                    if (string.Equals(text.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return text.Substring(eq + 1).Trim();
                }
            }
            return "";
        }

        /// <summary>
        /// Записать значение ключа, добавив секцию или ключ, если их нет
        /// </summary>
        public void WritePrivateString(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            string current = null;
            // sectionEnd points just past the last non-empty line of the section, so a new key
            // goes there, ahead of any blank lines that follow. If the header appears twice, it
            // restarts at the later one.
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    current = text.Substring(1, text.Length - 2);
                    if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                        sectionEnd = i + 1;
                }
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                {
                    if (text.Contains("=") && string.Equals(text.Substring(0, text.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        // The whole line is replaced, so the old spacing and the old key casing
                        // give way to the caller's key.
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(path, lines, Encoding.UTF8);
                        return;
                    }
                    if (text.Length > 0)
                        sectionEnd = i + 1;
                }
            }
            // Example: with lines "[server]", "host=h", "", "[ui]", writing server/port leaves
            // sectionEnd at 2 and inserts "port=7700" right after host. With no [server] header at
            // all, the header and the key are appended at the end.
            if (sectionEnd < 0)
            {
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(path, lines, Encoding.UTF8);
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }
    }
}
