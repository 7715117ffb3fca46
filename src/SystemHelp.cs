/*
 * Moves files chosen by name prefix, gets a true/false verdict from a type loaded out of an
 * assembly in the application folder, rewrites text through chained replacements, and builds
 * markup from DataRow columns. CloseFrm and SetFrmText pass static events from any caller to their
 * subscribers. Htmls fixes a server prefix and a local folder when it is constructed, using
 * ServerInfo.IP and Comon.CurrentCourse, and each Create call swaps that prefix for the folder. So
 * ServerInfo and the current course must be set before an Htmls is built.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;
using SystemControls;

namespace FenbeTec
{
    public class SystemHelp
    {
        /// <summary>
        /// Moves each file directly inside path whose lowercased name starts with one of three
        /// prefixes into dest, keeping its name. Subfolders are not scanned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveTwoMsStandardFiles(string path, string dest)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            FileInfo[] infos = directoryInfo.GetFiles();
            string str;
            foreach (FileInfo info in infos)
            {
                str = info.Name;
                if (str.ToLower().StartsWith(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7740)) || str.ToLower().StartsWith(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7748)) || str.ToLower().StartsWith(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7756)))
                    File.Move(info.FullName, dest + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7764) + str);
            }
        }

        /// <summary>
        /// Takes the first ExamDt row that matches a filter built from StartChar. It passes a path
        /// under Comon.Volume and one column of that row to a method of a dynamically loaded type,
        /// then returns a bool property read back from the same instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckFileIsAnswered(string StartChar, string Extension, DataTable ExamDt)
        {
            try
            {
                // Select returns an empty array when no row matches, so [0] throws; that
                // exception, like a malformed filter, goes to the outer catch and yields true.
                DataRow dr = ExamDt.Select(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1256) + StartChar)[0];
                bool IsOk = false;
                try
                {
                    Assembly pAssembly = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1288));
                    Type type = pAssembly.GetType(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1314));
                    object instance;
                    MethodInfo methodInfo = type.GetMethod(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7770));
                    instance = pAssembly.CreateInstance(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1314));
                    methodInfo.Invoke(instance, new object[] { Comon.Volume + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7788),
                        dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7826)].ToString() });
                    // A missing type, method or property, or a property value that is not a bool,
                    // throws here; each of these returns true from the inner catch. False comes
                    // back only when the property reads false.
                    IsOk = (bool)type.InvokeMember(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1462), BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null,
                    instance, new Object[0]);
                }
                catch (Exception)
                {
                    return true;
                }
                if (IsOk)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Runs three passes. First, three substrings are swapped for placeholders; then two other
        /// replacements run; then the placeholders are turned back into the first three substrings,
        /// so those survive the middle pass unchanged. Placeholder text already present in the
        /// input also comes out as the matching original. Each Replace works on the result of the
        /// one before it, so reordering the chain can change the output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RemoveLTAndGT(string Text)
        {
            Text = Text.Replace(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7844), PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(5208)).Replace(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1612), PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7856)).Replace(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7866), PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7874));
            Text = Text.Replace(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7884), PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7890)).Replace(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7902), PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7908));
            return Text.Replace(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(5208), PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7844)).Replace(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7856), PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1612)).Replace(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7874), PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7866));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SystemHelp()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.oMUtKWYz62h4s();
        }
    }

    public class CloseFrm
    {
        public delegate void CloseFrmEventHandler();
        private static CloseFrmEventHandler closeFrmHandler;
        /// <summary>
        /// Synchronized on static accessors locks on the CloseFrm type, so concurrent add and
        /// remove calls do not lose a subscriber.
        /// </summary>
        public static event CloseFrmEventHandler CloseFrmEvent { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { closeFrmHandler = (CloseFrmEventHandler)Delegate.Combine(closeFrmHandler, value); } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { closeFrmHandler = (CloseFrmEventHandler)Delegate.Remove(closeFrmHandler, value); } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OnCloseFrm()
        {
            // With no subscribers nothing happens. Otherwise the handlers run in order on the
            // calling thread, and an exception from one stops the rest.
            if (closeFrmHandler != null)
                closeFrmHandler();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CloseFrm()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.oMUtKWYz62h4s();
        }
    }

    public class SetFrmText
    {
        public delegate void SetLabelEventHandler(string Text);
        private static SetLabelEventHandler setLabelHandler;
        public static event SetLabelEventHandler SetLabelEvent { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { setLabelHandler = (SetLabelEventHandler)Delegate.Combine(setLabelHandler, value); } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { setLabelHandler = (SetLabelEventHandler)Delegate.Remove(setLabelHandler, value); } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OnSetLabel(string Text)
        {
            // Same pattern as CloseFrm, except that Text is handed unchanged to every subscriber.
            if (setLabelHandler != null)
                setLabelHandler(Text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SetFrmText()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.oMUtKWYz62h4s();
        }
    }

    public class Htmls
    {
        /// <summary>
        /// Labels choices by position: choice 0 gets 'A' and choice 2 gets 'C'. A 27th choice
        /// indexes past the array and throws.
        /// </summary>
        char[] SerChar;
        /// <summary>
        /// Url and LocalDir are fixed by the constructor, so a later change to ServerInfo.IP or the
        /// current course needs a new Htmls.
        /// </summary>
        string Url;
        string LocalDir;

        /// <summary>
        /// Joins a fixed header text, an image path, No and one column, then two sections. Each
        /// section shows a fixed fallback when its column is empty, or the column value wrapped in
        /// markup otherwise. Any exception inside the try returns an empty string instead of
        /// partial markup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Create(DataRow dr, int No, string ImageName)
        {
            string TeacherAnswer = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7920);

            // Built from the same pieces as LocalDir, so the image path points into that folder.
            // It sits before the try, so a null Comon.CurrentCourse throws to the caller instead
            // of returning an empty string.
            string ImageNameShowPath = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8196) + System.AppDomain.CurrentDomain.BaseDirectory + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1142) + Comon.CurrentCourse.Sign + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1156) + ImageName + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8252);
            string Html;
            try
            {
                Html = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8510) + TeacherAnswer + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8538);
                Html += PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8768) + ImageNameShowPath + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7902) + No.ToString() + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8884)
                    + dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1592)].ToString() + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8884);
                // An empty column value gives fixed text instead of the wrapped value; the next line
                // does the same for another column.
                Html += PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8900) + (string.IsNullOrEmpty(dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4590)].ToString()) ? PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9028) : PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8968) + dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4590)].ToString() + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8884));
                Html += PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9104) + (string.IsNullOrEmpty(dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1564)].ToString()) ? PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9228) : PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9172) + dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1564)].ToString() + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8884));
                Html += PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1814);
                // Rewrites every occurrence of the server prefix, including any inside column
                // values, to the local folder.
                Html = Html.Replace(Url, LocalDir);
                return Html;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Same layout as the three-argument Create but with a different header text, and with
        /// SplitChoice output for Answer added after the question line. Here the image path is
        /// built inside the try, so any failure yields an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Create(DataRow dr, int No, string Answer, string ImageName)
        {
            string Html;
            try
            {
                string TeacherAnswer = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9320);
                string ImageNameShowPath = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8196) + System.AppDomain.CurrentDomain.BaseDirectory + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1142) + Comon.CurrentCourse.Sign + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1156) + ImageName + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8252);
                Html = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8510) + TeacherAnswer + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8538);
                Html += PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8768) + ImageNameShowPath + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7902) + No.ToString() + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8884)
                    + dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1592)].ToString() + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8884);
                Html += PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9490) + SplitChoice(dr, Answer) + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8884);
                Html += PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8900) + (string.IsNullOrEmpty(dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4590)].ToString()) ? PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9028) : PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8968) + dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4590)].ToString() + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8884));
                Html += PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9104) + (string.IsNullOrEmpty(dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1564)].ToString()) ? PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9228) : PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9172) + dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1564)].ToString() + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8884));
                Html += PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1814);
                Html = Html.Replace(Url, LocalDir);
                return Html;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Splits one column on a separator, dropping empty pieces, and formats one entry per
        /// piece, with {0} the SerChar letter, {1} another column and {2} the piece. An entry gets
        /// an extra fragment when UserAnswer contains its letter anywhere. For example, with four
        /// choices and "AC", entries A and C get the fragment and entries B and D do not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SplitChoice(DataRow dr, string UserAnswer)
        {
            string[] Choice = dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7826)].ToString().Split(new string[] { PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9516) }, StringSplitOptions.RemoveEmptyEntries);
            string HtmlFor1 = "";
            for (int i = 0; i < Choice.Length; i++)
            {
                // This test does not depend on i, so every choice is emitted or none is, and the
                // result is empty when it fails.
                if (dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(4560)].ToString() == PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1176))
                    HtmlFor1 += string.Format(PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9528) + (UserAnswer.Contains(SerChar[i].ToString()) ? PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9640) : "") + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9678), SerChar[i], dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9702)], Choice[i]);
            }
            return HtmlFor1;
        }

        /// <summary>
        /// Emits a heading from one column, then one labelled line per choice piece, split as in
        /// SplitChoice but with no selection marks. There is no try here, so a missing column or
        /// more than 26 choices throws to the caller, and Url is not rewritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GroupTitelChioce(DataRow dr)
        {
            string Html = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9710) + dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1592)].ToString() + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(8884);

            string[] Choice = dr[PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(7826)].ToString().Split(new string[] { PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9516) }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < Choice.Length; i++)
            {
                Html += PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9736) + SerChar[i] + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9746) + Choice[i] + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9754);
            }
            return Html;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Htmls()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.oMUtKWYz62h4s();
            SerChar = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
            // Reading ServerInfo.IP runs ServerInfo's static constructor on first use, and a null
            // Comon.CurrentCourse makes construction throw.
            Url = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1090) + ServerInfo.IP + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1108) + Comon.CurrentCourse.Sign + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1136);
            LocalDir = System.AppDomain.CurrentDomain.BaseDirectory + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1142) + Comon.CurrentCourse.Sign + PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(1156);
        }
    }

    public class ServerInfo
    {
        public static string IP;
        public static string WebServicePort;
        public static string WebServicePage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServerInfo()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.oMUtKWYz62h4s();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ServerInfo()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.oMUtKWYz62h4s();
            IP = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9766);
            WebServicePort = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9798);
            WebServicePage = PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(9806);
        }
    }
}
