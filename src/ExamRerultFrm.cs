/*
 * Builds the score screen shown after submission. It walks the user's answers against the answer
 * key in Comon and totals them by question type into a summary grid with an overall row. It then
 * lists each question's correct answer, the user's answer and the explanation. The grand totals
 * are also written to Comon.Defen and Comon.Zongfen, which are reset first so building the form
 * again does not add to old sums. Closing this form ends the program through BaseFrm's Exit
 * setting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeTec
{
    /// <summary>
    /// 交卷后的自我评分：各题型得分，以及每题的答案与解析；关闭即退出程序
    /// </summary>
    public class ExamRerultFrm : BaseFrm
    {
        public ExamRerultFrm(DataTable ExamDt)
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.isCloseFrm = StateOfFormClose.Exit;
            this.Text = "答案和解析";
            this.ClientSize = new Size(760, 560);
            this.StartPosition = FormStartPosition.CenterScreen;
            DataGridView dgvScore = NewGrid(new Point(10, 10), 180, "题型", "题数", "已答", "未答", "答对", "答错", "得分", "总分", "正确率");
            DataGridView dgvAnswer = NewGrid(new Point(10, 200), 350, "题号", "标准答案", "你的答案", "解析");
            this.Controls.Add(dgvScore);
            this.Controls.Add(dgvAnswer);

            List<DeFenInfo> list = new List<DeFenInfo>();
            Comon.Defen = 0;
            Comon.Zongfen = 0;
            foreach (TiMuInfo tim in Comon.UserAnswer)
            {
                // Groups answers by question type in first-seen order, so the summary rows follow
                // the order in which types appear in the answers.
                DeFenInfo info = list.Find(o => o.ProblemTypeID == tim.ProblemTypeId);
                if (info == null)
                {
                    info = new DeFenInfo() { ProblemTypeID = tim.ProblemTypeId, ProblemName = ProgressFrm.TypeName(tim.ProblemTypeId), ParentID = tim.ParentID, ParentProblemTypeID = tim.ParentProblemTypeID };
                    list.Add(info);
                }
                // The key entry is matched by ResID, not by position, so every user answer's ResID
                // needs a matching entry in TestAnswer.
                TiMuInfo answer = Comon.TestAnswer.Find(o => o.ResID == tim.ResID);
                info.num++;
                info.zongfen += answer.Score;
                if (!tim.isAnswered)
                    info.weida++;
                else
                {
                    info.yida++;
                    // An answer counts as right only when its string exactly equals the key's.
                    // Unanswered items still add their score to the type's total, but count as
                    // neither right nor wrong.
                    if (tim.Answers == answer.Answers)
                    {
                        info.dadui++;
                        info.fenshu += answer.Score;
                    }
                    else
                        info.dacuo++;
                }
            }
            foreach (DeFenInfo info in list)
            {
                // The rate is the share of the type's questions answered correctly, with
                // unanswered ones counted in the denominator; for example, 7 right out of 9 gives
                // "77.78%". num is at least 1 because a group is only created by an answer.
                info.rate = (info.dadui * 100.0 / info.num).ToString("0.##") + "%";
                Comon.Defen += info.fenshu;
                Comon.Zongfen += info.zongfen;
                dgvScore.Rows.Add(info.ProblemName, info.num, info.yida, info.weida, info.dadui, info.dacuo, info.fenshu, info.zongfen, info.rate);
            }
            dgvScore.Rows.Add("合计", "", "", "", "", "", Comon.Defen, Comon.Zongfen, "");

            // Display numbers come from the same rules the answer sheet uses, so both screens show
            // matching numbers.
            int[] numbers = ProgressFrm.GetNumbers();
            // Rows pair TestAnswer[i] with UserAnswer[i] by position, so the two lists must have
            // the same order and length, unlike the ResID match above.
            for (int i = 0; i < Comon.TestAnswer.Count; i++)
            {
                TiMuInfo answer = Comon.TestAnswer[i];
                DataRow[] drs = ExamDt.Select("ResID = " + answer.ResID);
                // The explanation is looked up first in the table passed in; when the question is
                // not there, it is read from the database instead.
                DataRow dr = drs.Length > 0 ? drs[0] : new SystemHelpLibrary.BLL.JFT_Problem().GetProblemById(answer.ResID).Rows[0];
                dgvAnswer.Rows.Add(numbers[i], answer.Answers, Comon.UserAnswer[i].Answers, dr["fsolution"].ToString());
            }
        }

        private static DataGridView NewGrid(Point location, int height, params string[] columns)
        {
            DataGridView dgv = new DataGridView()
            {
                Location = location,
                Size = new Size(740, height),
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            foreach (string column in columns)
                dgv.Columns.Add(column, column);
            return dgv;
        }
    }
}
