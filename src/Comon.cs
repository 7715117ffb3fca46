/*
 * Holds the exam program's process-wide state in public static fields: the current course,
 * examinee identifiers, answer lists, score totals and paths. Any code may read or overwrite these
 * fields at any time, and nothing here synchronizes that access. Alongside them are plain data
 * classes for one question's answer record and one problem type's score summary. SetTime is a
 * static event that passes a time string to every handler subscribed to it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using SystemHelpLibrary.Model;

namespace FenbeTec
{
    public class Comon
    {
        public static Course CurrentCourse = new Course();
        public static string ExamNumber;
        public static int TestTimeleft;
        public static string operFile;
        /// <summary>
        /// The root of the application's base directory without its trailing separator: the drive
        /// ("C:") on Windows, "" on Unix, so Volume + "\\image" is a folder at that root.
        /// </summary>
        public static string Volume = System.IO.Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory).TrimEnd('\\', '/');
        /// <summary>
        /// These three answer lists start as null and are only created when some caller assigns
        /// them, so code that reads them before then must handle null.
        /// </summary>
        public static List<TiMuInfo> UserAnswer = null;
        public static List<TiMuInfo> TestAnswer = null;
        public static List<TiMuInfo> OperAnswer = null;
        public static List<int> Target = null;
        public static Form MainFrm = null;
        public static List<JFT_ProblemType> ProblemTypeS = null;
        //考试时进来的应试人信息
        public static string zhunkaozheng;
        public static string shenfenzheng = "shenfenzheng";
        public static int tihao;
        public static int total;
        public static string danxuanti ="danxuanti";
        public static string duoxuanti="duoxuanti";
        public static string panduanti="panduanti";
        public static double Defen=0.0;
        public static double Zongfen=0.0;
        public static int iTerminal=-1;
        public static bool Practice=false;
        public static bool entryChoice = false;
        /// <summary>
        /// Captured once when Comon is first used, so later changes to the current working
        /// directory do not change this path.
        /// </summary>
        public static string DefaultPath = AppDomain.CurrentDomain.BaseDirectory;
        public static string ptmpHtmlPath = "ChoiceHtml.htm";

        public class Config
        {
            public static string SqliteDbFileName = "JFTExam.db";
        }
    }

    public class Course
    {
        public string Name;
        public string Sign;

        public bool IsActive;
        public string ParentName;
        public string Status;
        public string Sn;
        public string List; //单元列表
        public string Css;
    }

    /// <summary>
    /// Holds the given answer, score and identifiers of one question.
    /// </summary>
    public class TiMuInfo
    {
        public TiMuInfo()
        {
            // Answers starts as an empty string rather than null, so string operations on an
            // unanswered question do not throw; isAnswered keeps its default of false.
            Answers = "";
            isTag = false;
        }
        public string Answers;
        public double Score;
        public string ResID;
        public string kaodian;
        public int ProblemTypeId;
        public int ParentProblemTypeID;
        public int ParentID;
        public bool isTag;
        public bool isAnswered;
    }

    /// <summary>
    /// Summary for one problem type: question count, right, wrong, answered and unanswered counts,
    /// earned and total score, and a rate kept as text.
    /// </summary>
    public class DeFenInfo
    {
        public int num;
        public int dadui;
        public int dacuo;
        public int yida;
        public int weida;
        public double fenshu;
        public double zongfen;
        public int ProblemTypeID;
        public string ProblemName;
        public string rate;
        public int ParentID;
        public int ParentProblemTypeID;
    }

    public class SetTime
    {
        public delegate void SetTimeEventHandler(string text); //委托
        static public event SetTimeEventHandler SetTimeEvent; //时间改变时，触发该事件。
        public static void OnTimeChange(string text) //发行事件的方法
        {
            // A static event with no subscribers is null, so invoking it without this check would
            // throw a NullReferenceException.
            if (SetTimeEvent != null)    //如果有对象注册
            {
                SetTimeEvent(text);              //调用所有注册对象的方法
            }
        }
    }


}
