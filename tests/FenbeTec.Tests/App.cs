using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenbeTec.Tests
{
    /// <summary>
    /// Starts the program on a course made in the test's program folder and drives its forms as a
    /// user would.
    /// </summary>
    static class App
    {
        /// <summary>
        /// xunit's AppDomain has its base folder without the trailing separator that a program's
        /// own domain has, and the program appends file names to it.
        /// </summary>
        static App()
        {
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetMethod("getSetup", All).Invoke(AppDomain.CurrentDomain, null);
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
            Dir = AppDomain.CurrentDomain.BaseDirectory;
            //Mono may have set up Comon already, when it compiled the test that uses it
            Comon.DefaultPath = Dir;
            Db = Dir + "Ncre/Office/" + Comon.Config.SqliteDbFileName;
            Log = Dir + "stubs.log";
            Application.ThreadException += (sender, e) => Error = e.Exception;
            //Application.StartupPath is the folder of the process's first argument, the test host
            mono_runtime_set_main_args(1, new string[] { Dir + "FenbeTec.exe" });
        }

        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// An exception the program raised inside the message loop, which Pump hands on.
        /// </summary>
        static Exception Error;

        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public static readonly string Dir, Db, Log;

        /// <summary>
        /// A new course database: the shipped schema, the sample course's rows, then sql.
        /// </summary>
        public static void NewCourse(string sql = "")
        {
            CloseAll();
            Watch();
            File.Delete(Db);
            SystemHelpLibrary.SqliteHelper.ConStr = Db;
            SystemHelpLibrary.SqliteHelper.ExecuteNonQuery(File.ReadAllText(Dir + "Schema.sql") + File.ReadAllText(Dir + "Ncre/Office/Course.sql") + sql);
        }

        public static TipFrm Start(string sql = "", string sign = "Office", string paras = "Show")
        {
            NewCourse(sql);
            Comon.iTerminal = -1;
            Comon.entryChoice = false;
            File.Delete(Log);
            File.Delete(Dir + "Run.ini");
            Environment.SetEnvironmentVariable("STUB_LOG", Log);
            TipFrm tip = new TipFrm("1", sign, false, paras, null);
            tip.Show();
            Pump(() => !((Timer)Field(tip, "unpackTimer")).Enabled && (paras != "Show" || Form<KaoShiUI>() != null));
            return tip;
        }

        static Timer watchdog;

        /// <summary>
        /// Closes a dialog that no step answers, so that a test fails instead of waiting for ever.
        /// </summary>
        static void Watch()
        {
            Form seen = null;
            watchdog = new Timer() { Interval = 3000 };
            watchdog.Tick += (sender, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && o.Modal);
                if (f != null && f == seen)
                {
                    Error = new Exception("a dialog was left open: " + f.Text);
                    f.DialogResult = DialogResult.Cancel;
                }
                seen = f;
            };
            watchdog.Start();
        }

        /// <summary>
        /// Closes what a test left open, the way the program closes its forms.
        /// </summary>
        public static void CloseAll()
        {
            if (watchdog != null)
                watchdog.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                if (f is TipFrm)
                    ((Timer)Field(f, "timer1")).Stop();
                if (f is BaseFrm)
                    ((BaseFrm)f).isCloseFrm = StateOfFormClose.Close;
                f.Close();
                //Mono keeps a form that closed itself in its Load among the open forms
                if (f.IsDisposed)
                    Call(Application.OpenForms, "Remove", f);
            }
            Application.DoEvents();
        }

        public static T Form<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        public static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, All).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, All).Invoke(o, args);
        }

        public static void Pump(Func<bool> until, double seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                if (Error != null)
                {
                    Exception error = Error;
                    Error = null;
                    throw new Exception("the program threw", error);
                }
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Clicks a control as a user would: through its protected OnClick.
        /// </summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", All).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs trigger while a timer answers the dialogs it opens, in order: each step acts on the
        /// first shown form that it matches. Returns the forms answered.
        /// </summary>
        public static List<Form> Modal(Action trigger, params Step[] steps)
        {
            Queue<Step> queue = new Queue<Step>(steps);
            List<Form> found = new List<Form>();
            Timer t = new Timer() { Interval = 50 };
            t.Tick += (s, e) =>
            {
                if (queue.Count == 0)
                    return;
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && !found.Contains(o) && queue.Peek().Match(o));
                if (f == null)
                    return;
                found.Add(f);
                queue.Dequeue().Act(f);
            };
            t.Start();
            try
            {
                trigger();
            }
            finally
            {
                t.Dispose();
            }
            return found;
        }

        public class Step
        {
            public Func<Form, bool> Match;
            public Action<Form> Act;
        }

        /// <summary>
        /// Answers a message box, whose text then stands in MessageText.
        /// </summary>
        public static Step Box(DialogResult result)
        {
            return new Step() { Match = f => f.GetType().Name == "MessageBoxForm", Act = f => f.DialogResult = result };
        }

        public static string MessageText(Form box)
        {
            return (string)Field(box, "msgbox_text");
        }

        public static Step Dialog<T>(Action<T> act) where T : Form
        {
            return new Step() { Match = f => f is T, Act = f => act((T)f) };
        }

        /// <summary>
        /// Clicks the button with this text on a dialog.
        /// </summary>
        public static Step Press<T>(string text) where T : Form
        {
            return Dialog<T>(f => Click(f.Controls.OfType<Button>().First(b => b.Text == text)));
        }

        /// <summary>
        /// The grey of a placeholder image: each of the card and arrow images has its own.
        /// </summary>
        public static int Grey(System.Drawing.Image image)
        {
            return ((System.Drawing.Bitmap)image).GetPixel(0, 0).R;
        }

        /// <summary>
        /// Waits until a stand-in program of stubs/bin has logged the line.
        /// </summary>
        public static void Started(string line)
        {
            Pump(() => File.Exists(Log) && File.ReadAllLines(Log).Contains(line));
        }

        public static System.Data.DataTable Query(string sql)
        {
            return SystemHelpLibrary.SqliteHelper.ExecuteDataSet(sql);
        }
    }
}
