/*
 * Data-access classes over the SQLite tables, one per table. Each turns rows from SqliteHelper
 * into model objects or writes models back using named parameters. Reads return null or an empty
 * list when nothing matches, except JFT_Exam, which expects a row to exist. Update and insert are
 * separate calls, so callers check for an existing row first (ExistsByResidAndExamId or Exists)
 * and then pick one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace SystemHelpLibrary.BLL
{
    public class JFT_Problem
    {
        public DataTable GetProblem(string strWhere)
        {
            // strWhere is pasted into the SQL unchanged, so callers must pass a complete condition
            // such as "ResID = 5".
            return SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Problem WHERE " + strWhere);
        }

        public DataTable GetProblemById(string ResId)
        {
            return SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Problem WHERE ResID = @ResID", new SqliteParameter("@ResID", ResId));
        }

        public DataTable GetProblemByUpId(string ResId)
        {
            // Returns the rows whose up column holds the given ResId.
            return SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Problem WHERE up = @up", new SqliteParameter("@up", ResId));
        }
    }

    public class JFT_Match
    {
        public List<Model.JFT_Match> Select()
        {
            List<Model.JFT_Match> list = new List<Model.JFT_Match>();
            foreach (DataRow dr in SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Match").Rows)
            {
                // Convert.ToInt32 throws on a DBNull column, so every row needs both numeric
                // columns filled.
                list.Add(new Model.JFT_Match() { ExamNumber = dr["ExamNumber"].ToString(), ProblemTypeId = Convert.ToInt32(dr["ProblemTypeId"]), MatchExamNumber = Convert.ToInt32(dr["MatchExamNumber"]) });
            }
            return list;
        }
    }

    public class JFT_Exam
    {
        public Model.JFT_Exam GetModelByNumber(string Number)
        {
            DataTable dt = SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Exam WHERE Number = @Number", new SqliteParameter("@Number", Number));
            // Only Time is read. An unknown number returns no row, and indexing Rows[0] then
            // throws.
            return new Model.JFT_Exam() { Time = Convert.ToInt32(dt.Rows[0]["Time"]) };
        }
    }

    public class JFT_ProblemType
    {
        public List<Model.JFT_ProblemType> GetModels()
        {
            List<Model.JFT_ProblemType> list = new List<Model.JFT_ProblemType>();
            foreach (DataRow dr in SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_ProblemType").Rows)
            {
                list.Add(new Model.JFT_ProblemType() { Id = Convert.ToInt32(dr["Id"]), Name = dr["Name"].ToString() });
            }
            return list;
        }
    }

    public class JFT_Record
    {
        public Model.JFT_Record GetModelByIdAndExamNumber(string ResId, string ExamId)
        {
            DataTable dt = SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Record WHERE ResId = @ResId AND ExamId = @ExamId", new SqliteParameter("@ResId", ResId), new SqliteParameter("@ExamId", ExamId));
            // Having no row yields null, which ExistsByResidAndExamId relies on.
            if (dt.Rows.Count == 0)
                return null;
            DataRow dr = dt.Rows[0];
            return new Model.JFT_Record()
            {
                ResId = Convert.ToInt32(dr["ResId"]),
                AddTime = dr["AddTime"].ToString(),
                Totals = Convert.ToInt32(dr["Totals"]),
                IfRight = Convert.ToBoolean(dr["IfRight"]),
                Wrongs = Convert.ToInt32(dr["Wrongs"]),
                ExamId = dr["ExamId"].ToString()
            };
        }

        /// <summary>
        /// Loads and converts the whole row just to test whether it is there.
        /// </summary>
        public bool ExistsByResidAndExamId(string ResId, string ExamId)
        {
            return GetModelByIdAndExamNumber(ResId, ExamId) != null;
        }

        public int UpdateModel(Model.JFT_Record model)
        {
            // Matches on ResId and ExamId together, so only the record for that question in that
            // exam changes.
            return SqliteHelper.ExecuteNonQuery("UPDATE JFT_Record SET AddTime = @AddTime, Totals = @Totals, IfRight = @IfRight, Wrongs = @Wrongs WHERE ResId = @ResId AND ExamId = @ExamId", Parameters(model));
        }

        public int InsertModel(Model.JFT_Record model)
        {
            return SqliteHelper.ExecuteNonQuery("INSERT INTO JFT_Record (ResId, AddTime, Totals, IfRight, Wrongs, ExamId) VALUES (@ResId, @AddTime, @Totals, @IfRight, @Wrongs, @ExamId)", Parameters(model));
        }

        private SqliteParameter[] Parameters(Model.JFT_Record model)
        {
            // IfRight is written as 1 or 0, and the reader turns it back into a boolean with
            // Convert.ToBoolean. The same array serves both insert and update, since both
            // statements use all six names.
            return new SqliteParameter[] { new SqliteParameter("@ResId", model.ResId), new SqliteParameter("@AddTime", model.AddTime), new SqliteParameter("@Totals", model.Totals),
                new SqliteParameter("@IfRight", model.IfRight ? 1 : 0), new SqliteParameter("@Wrongs", model.Wrongs), new SqliteParameter("@ExamId", model.ExamId) };
        }
    }

    public class JFT_Memory
    {
        public Model.JFT_Memory GetModel(string ResId)
        {
            DataTable dt = SqliteHelper.ExecuteDataSet("SELECT * FROM JFT_Memory WHERE ResId = @ResId", new SqliteParameter("@ResId", ResId));
            if (dt.Rows.Count == 0)
                return null;
            // If ResId repeats in the table, only the first row is read.
            return new Model.JFT_Memory() { ResId = Convert.ToInt32(dt.Rows[0]["ResId"]), AddTime = dt.Rows[0]["AddTime"].ToString(), MemoryStep = Convert.ToInt32(dt.Rows[0]["MemoryStep"]) };
        }

        public bool Exists(string ResId)
        {
            return GetModel(ResId) != null;
        }

        public int update(Model.JFT_Memory model)
        {
            // Keyed on ResId alone, unlike JFT_Record, which also matches on the exam.
            return SqliteHelper.ExecuteNonQuery("UPDATE JFT_Memory SET AddTime = @AddTime, MemoryStep = @MemoryStep WHERE ResId = @ResId", Parameters(model));
        }

        public int Insert(Model.JFT_Memory model)
        {
            return SqliteHelper.ExecuteNonQuery("INSERT INTO JFT_Memory (ResId, AddTime, MemoryStep) VALUES (@ResId, @AddTime, @MemoryStep)", Parameters(model));
        }

        private SqliteParameter[] Parameters(Model.JFT_Memory model)
        {
            return new SqliteParameter[] { new SqliteParameter("@ResId", model.ResId), new SqliteParameter("@AddTime", model.AddTime), new SqliteParameter("@MemoryStep", model.MemoryStep) };
        }
    }
}
