/*
 * Exercises JFTUtility's INI helpers and its ShellExecute wrapper. The INI test writes keys to a
 * temporary file, then checks what the reads return and the exact text left on disk. The
 * ShellExecute test relies on the Windows convention that a return above 32 means success, while 2
 * means the file was not found.
 */
using System;
using System.IO;
using JFTUtility;
using Xunit;

namespace FenbeTec.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void IniValuesAreReadWrittenAndReplacedBySection()
        {
            string ini = Path.GetTempFileName();
            // GetTempFileName creates the file, so it is deleted first; the first read then runs
            // against a missing file and returns the default "none".
            File.Delete(ini);
            Assert.Equal("none", FileManage.ReadString("Office", "Run", "none", ini));
            FileManage.WritePrivateProfileString("Office", "Run", "a.exe", ini);
            FileManage.WritePrivateProfileString("Excel", "Run", "b.exe", ini);
            FileManage.WritePrivateProfileString("Office", "Path", "c", ini);
            // Section and key names match without regard to case, so this write replaces
            // Office/Run in place. The line takes the new key spelling "run=d.exe", while the
            // "[Office]" header keeps its first spelling.
            FileManage.WritePrivateProfileString("office", "run", "d.exe", ini);
            Assert.Equal("d.exe", FileManage.ReadString("Office", "Run", "", ini));
            Assert.Equal("b.exe", FileManage.ReadString("Excel", "Run", "", ini));
            Assert.Equal("c", FileManage.ReadString("Office", "Path", "", ini));
            Assert.Equal("none", FileManage.ReadString("Excel", "Path", "none", ini));
            // Sections stay in the order they were first written, and a new key is appended to the
            // end of its own section.
            Assert.Equal(new[] { "[Office]", "run=d.exe", "Path=c", "[Excel]", "Run=b.exe" }, File.ReadAllLines(ini));
            File.Delete(ini);
        }

        [Fact]
        public void ShellExecuteAnswersAsWindowsDoes()
        {
            Assert.True(Common.ShellExecute(IntPtr.Zero, "open", "Office.exe", "\\a.doc", null, 1).ToInt32() > 32);
            Assert.Equal(2, Common.ShellExecute(IntPtr.Zero, "open", "NoSuchOffice.exe", "\\a.doc", null, 1).ToInt32());
            // An empty file name fails with the same code 2 as a program that does not exist.
            Assert.Equal(2, Common.ShellExecute(IntPtr.Zero, "open", "", "\\a.doc", null, 1).ToInt32());
        }
    }
}
