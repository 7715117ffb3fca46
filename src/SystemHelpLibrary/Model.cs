/*
 * Plain field-only records that the data classes fill from, and write back to, the tables of the
 * same names. Each field name matches the column it is read from or written to.
 */
namespace SystemHelpLibrary.Model
{
    public class JFT_Match
    {
        public string ExamNumber;
        public int ProblemTypeId;
        public int MatchExamNumber;
    }

    public class JFT_Exam
    {
        /// <summary>
        /// 考试时长（秒）
        /// </summary>
        public int Time;
    }

    public class JFT_ProblemType
    {
        public int Id;
        public string Name;
    }

    public class JFT_Record
    {
        public int ResId;
        public string AddTime;
        public int Totals;
        /// <summary>
        /// Stored in the table as 1 or 0.
        /// </summary>
        public bool IfRight;
        public int Wrongs;
        public string ExamId;
    }

    public class JFT_Memory
    {
        public int ResId;
        public string AddTime;
        public int MemoryStep;
    }
}
