/*
 * Reads and writes key=value entries under [section] headers in an INI file, matching section and
 * key names without regard to case. Every read and write loads the whole file into a list of
 * lines, finds the section and then the key inside it, and writes update or insert a line before
 * rewriting the file as UTF-8 without a byte order mark. A missing file reads as empty, so the
 * first write creates it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace HelloAloha3.Common
{
    /// <summary>
    /// INIファイルの読み書き（UTF-8、セクション名・キー名の大文字小文字は区別しない）
    /// </summary>
    public class IniFile
    {
        #region [ private parameter ]
        private string m_fileName;
        #endregion

        #region [ public method ]
        /// <summary>
        /// コンストラクタ（相対パスはプログラムのフォルダから探す）
        /// </summary>
        /// <param name="fileName">INIファイル名</param>
        public IniFile(string fileName)
        {
            // Relative names are resolved against the program folder, not the current working
            // directory.
            m_fileName = Util.GetFullPath(fileName);
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            // The file is read again on every call, so changes made by other writers are seen and
            // nothing is cached.
            List<string> lines = ReadLines();
            int idx = FindKey(lines, section, key);
            if (idx < 0) return defaultValue;
            string line = lines[idx];
            // Only the first '=' splits key from value, so a line "Path = a=b " gives "a=b".
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        public int ReadInteger(string section, string key, int defaultValue)
        {
            int value;
            // A missing key and a value that is not an integer both give the default.
            if (int.TryParse(ReadString(section, key, ""), out value)) return value;
            return defaultValue;
        }

        public void WriteString(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            // A null value is written as an empty value, "key=".
            string newLine = key + "=" + (value ?? "");
            int idx = FindKey(lines, section, key);
            if (idx >= 0)
            {
                lines[idx] = newLine;
            }
            else
            {
                int sectionIdx = FindSection(lines, section);
                if (sectionIdx < 0)
                {
                    // When the section does not exist it is appended at the end of the file
                    // together with the key.
                    lines.Add("[" + section + "]");
                    lines.Add(newLine);
                }
                else
                {
                    // セクションの最後のキーの次に追加する
                    int insertIdx = sectionIdx + 1;
                    // The scan stops at the next section header and remembers the position after
                    // the last non-blank line; with [A] at index 0, x=1 at 1, a blank line at 2
                    // and [B] at 3, the new key goes in at index 2, keeping the blank line before
                    // [B].
                    for (int i = sectionIdx + 1; i < lines.Count && !IsSectionLine(lines[i]); i++)
                    {
                        if (lines[i].Trim() != "") insertIdx = i + 1;
                    }
                    lines.Insert(insertIdx, newLine);
                }
            }
            // The whole file is rewritten each time, which also creates it when it did not exist.
            File.WriteAllLines(m_fileName, lines.ToArray(), new UTF8Encoding(false));
        }

        public void WriteInteger(string section, string key, int value)
        {
            WriteString(section, key, value.ToString());
        }
        #endregion

        #region [ private method ]
        private List<string> ReadLines()
        {
            if (!File.Exists(m_fileName)) return new List<string>();
            return new List<string>(File.ReadAllLines(m_fileName, Encoding.UTF8));
        }

        private static bool IsSectionLine(string line)
        {
            string s = line.Trim();
            // A line is a header when its trimmed text starts with '[' and ends with ']'.
            return s.StartsWith("[") && s.EndsWith("]");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                // Only the first matching section counts; brackets are stripped and the name
                // trimmed before the case-insensitive comparison.
                if (IsSectionLine(s) && string.Equals(s.Substring(1, s.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int sectionIdx = FindSection(lines, section);
            if (sectionIdx < 0) return -1;
            // The search covers only lines up to the next section header, so a key of the same
            // name in another section is not matched.
            for (int i = sectionIdx + 1; i < lines.Count && !IsSectionLine(lines[i]); i++)
            {
                int eq = lines[i].IndexOf('=');
                // eq > 0 skips lines with no '=' and lines starting with '='; the first matching
                // key in the section wins.
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
        #endregion
    }
}
