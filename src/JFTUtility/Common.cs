/*
 * Small process and string helpers. Run reads a program path from the machine-wide App Paths
 * registry key. ShellExecute starts a program and reports the outcome as a ShellExecute-style
 * return code. RunIE opens an address in Internet Explorer, and RemoveNotNumber strips every
 * non-digit.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace JFTUtility
{
    public class Common
    {
        /// <summary>
        /// 从注册表 App Paths 中取课程对应程序的路径，没有时返回空串
        /// </summary>
        public static string Run(string sign)
        {
            // For sign "abc", this opens App Paths\abc.exe, whose default (unnamed) value holds
            // the program path.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + sign + ".exe"))
            {
                object value = key == null ? null : key.GetValue("");
                return value == null ? "" : value.ToString();
            }
        }

        /// <summary>
        /// 启动程序，成功时返回大于 32 的值，失败时返回 2（找不到文件），与 Windows 的 ShellExecute 相同
        /// </summary>
        public static IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd)
        {
            try
            {
                //参数按原样传给程序：Mono 按 shell 规则拆分参数，反斜杠会被当作转义符
                ProcessStartInfo info = new ProcessStartInfo(lpFile, lpParameters == null ? null : lpParameters.Replace("\\", "\\\\")) { UseShellExecute = false };
                if (!string.IsNullOrEmpty(lpDirectory))
                    info.WorkingDirectory = lpDirectory;
                Process.Start(info);
                // lpOperation, hwnd and nShowCmd are not used; reaching this line returns 33, the
                // smallest value that counts as success.
                return new IntPtr(33);
            }
            catch
            {
                // Any exception from starting the process, not only a missing file, is reported as
                // 2.
                return new IntPtr(2);
            }
        }

        public static void RunIE(string url)
        {
            Process.Start("iexplore.exe", url);
        }
    }

    public class StringTest
    {
        /// <summary>
        /// 去掉字符串中所有非数字字符
        /// </summary>
        public static string RemoveNotNumber(string s)
        {
            // For example, "A-12 b3" becomes "123"; a null input makes Regex.Replace throw.
            return System.Text.RegularExpressions.Regex.Replace(s, "[^0-9]", "");
        }
    }
}
