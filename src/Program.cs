/*
 * Entry point that requires an exam number and a course sign. It shows the first window without
 * making it the main form, then runs the message loop until something calls Application.Exit.
 */
using System;
using System.Windows.Forms;

namespace FenbeTec
{
    static class Program
    {
        /// <summary>
        /// 程序入口：FenbeTec.exe 考试号 课程标识 [参数]
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("用法: FenbeTec.exe <ExamNumber> <Sign> [Paras]");
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // A third argument, when given, replaces the default "Show".
            new TipFrm(args[0], args[1], false, args.Length > 2 ? args[2] : "Show", null).Show();
            Application.Run();
        }
    }
}
