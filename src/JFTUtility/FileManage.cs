/*
 * Filesystem helpers plus a small line-based INI reader and writer. ReadString scans lines from
 * the top, tracks the current [section], and returns the text after the first "=" of the first
 * matching key. WritePrivateProfileString rewrites the whole file. It replaces the first matching
 * key inside the section, or inserts the key at the section's end, and adds the section at the
 * file's end if it is missing. Section and key names are trimmed and compared without regard to
 * case.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace JFTUtility
{
    /// <summary>
    /// 文件、文件夹、压缩包与 INI 文件操作
    /// </summary>
    public class FileManage
    {
        public static void DirectoryDeleted(string path)
        {
            // Deletes recursively; a folder that does not exist is not an error.
            if (Directory.Exists(path))
                Directory.Delete(path, true);
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// 解压 rar 文件中的全部内容到目标文件夹
        /// </summary>
        public static void UnRar(string rarFile, string destFolder)
        {
            // ArchiveFactory detects the format from the file itself, so any archive type the
            // library supports opens here, not only rar.
            using (IArchive archive = ArchiveFactory.Open(rarFile))
            {
                foreach (IArchiveEntry entry in archive.Entries)
                {
                    // Folder entries are skipped because ExtractFullPath rebuilds folders from
                    // each file's path; existing files are overwritten.
                    if (!entry.IsDirectory)
                        entry.WriteToDirectory(destFolder, new ExtractionOptions() { ExtractFullPath = true, Overwrite = true });
                }
            }
        }

        /// <summary>
        /// 读 INI 文件中某节的键值，没有时返回默认值
        /// </summary>
        public static string ReadString(string section, string key, string defaultValue, string iniFile)
        {
            if (!File.Exists(iniFile))
                return defaultValue;
            string current = null;
            foreach (string line in File.ReadAllLines(iniFile))
            {
                // A line that is not a section header keeps the previous section, so keys that
                // come before any header have a null section and never match.
                current = SectionName(line) ?? current;
                // For example, "Port = 80 " under [Net], read with section "net" and key "PORT",
                // returns "80".
                if (IsSame(current, section) && IsSame(KeyName(line), key))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return defaultValue;
        }

        /// <summary>
        /// 写 INI 文件中某节的键值，节或键不存在时添加
        /// </summary>
        public static bool WritePrivateProfileString(string section, string key, string value, string iniFile)
        {
            List<string> lines = File.Exists(iniFile) ? new List<string>(File.ReadAllLines(iniFile)) : new List<string>();
            // Only the first header with this name is used.
            int sectionLine = lines.FindIndex(o => IsSame(SectionName(o), section));
            if (sectionLine < 0)
            {
                lines.Add("[" + section + "]");
                sectionLine = lines.Count - 1;
            }
            int i = sectionLine + 1;
            // Stops at a matching key, at the next section header, or at the end of the file.
            // Blank lines and lines without "=" are stepped over.
            while (i < lines.Count && SectionName(lines[i]) == null && !IsSame(KeyName(lines[i]), key))
                i++;
            // The line is replaced only when the scan stopped on a key line. A stop on the next
            // header or past the end inserts instead, so a new key lands just before the following
            // section or at the end of the file.
            if (i < lines.Count && SectionName(lines[i]) == null)
                lines[i] = key + "=" + value;
            else
                lines.Insert(i, key + "=" + value);
            // The method returns true whenever this write succeeds; a write failure throws instead
            // of returning false.
            File.WriteAllLines(iniFile, lines.ToArray());
            return true;
        }

        private static string SectionName(string line)
        {
            line = line.Trim();
            // For example, "[ Main ]" gives "Main"; any line not wrapped in brackets gives null.
            return line.StartsWith("[") && line.EndsWith("]") ? line.Substring(1, line.Length - 2).Trim() : null;
        }

        private static string KeyName(string line)
        {
            // Returns the text before the first "=", trimmed. Lines without "=" give null, which
            // IsSame never matches.
            return line.Contains("=") ? line.Substring(0, line.IndexOf('=')).Trim() : null;
        }

        private static bool IsSame(string name, string wanted)
        {
            return name != null && string.Equals(name, wanted, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 打开文件夹，不存在时先创建
        /// </summary>
        public static void openFolder(string path)
        {
            CreateDirectory(path);
            // The path is quoted so a folder with spaces in its name is passed as one argument.
            Process.Start("explorer.exe", "\"" + path + "\"");
        }
    }
}
