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
            using (IArchive archive = ArchiveFactory.Open(rarFile))
            {
                foreach (IArchiveEntry entry in archive.Entries)
                {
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
                string text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                    current = text.Substring(1, text.Length - 2).Trim();
                else if (current != null && string.Equals(current, section, System.StringComparison.OrdinalIgnoreCase) && text.Contains("=")
                    && string.Equals(text.Substring(0, text.IndexOf('=')).Trim(), key, System.StringComparison.OrdinalIgnoreCase))
                    return text.Substring(text.IndexOf('=') + 1).Trim();
            }
            return defaultValue;
        }

        /// <summary>
        /// 写 INI 文件中某节的键值，节或键不存在时添加
        /// </summary>
        public static bool WritePrivateProfileString(string section, string key, string value, string iniFile)
        {
            List<string> lines = File.Exists(iniFile) ? new List<string>(File.ReadAllLines(iniFile)) : new List<string>();
            int sectionLine = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    if (sectionLine >= 0)
                    {
                        lines.Insert(i, key + "=" + value);
                        sectionLine = -2;
                        break;
                    }
                    if (string.Equals(text.Substring(1, text.Length - 2).Trim(), section, System.StringComparison.OrdinalIgnoreCase))
                        sectionLine = i;
                }
                else if (sectionLine >= 0 && text.Contains("=")
                    && string.Equals(text.Substring(0, text.IndexOf('=')).Trim(), key, System.StringComparison.OrdinalIgnoreCase))
                {
                    lines[i] = key + "=" + value;
                    sectionLine = -2;
                    break;
                }
            }
            if (sectionLine == -1)
                lines.Add("[" + section + "]");
            if (sectionLine != -2)
                lines.Add(key + "=" + value);
            File.WriteAllLines(iniFile, lines.ToArray());
            return true;
        }

        /// <summary>
        /// 打开文件夹，不存在时先创建
        /// </summary>
        public static void openFolder(string path)
        {
            CreateDirectory(path);
            Process.Start("explorer.exe", "\"" + path + "\"");
        }
    }
}
