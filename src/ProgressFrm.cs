/*
 * Answer-sheet dialog that lists each entry of Comon.UserAnswer with its display number, type
 * name, answered state, and whether that number is in Comon.Target. It then shows totals and a set
 * of buttons chosen by the type argument. Callers read the outcome from DialogResult, where OK
 * means back, close or submit depending on type. TypeName and GetNumbers are also used by the
 * score screen, so both screens show the same numbering.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeTec
{
    /// <summary>
    /// 答题卡：列出每题的题号、题型、作答与标记情况
    /// type 0 退出选择题，1 只查看，2 交卷
    /// </summary>
    public class ProgressFrm : Form
    {
        private ListView lvProgress = new ListView();
        private Label lblCount = new Label();

        public ProgressFrm(int type)
        {
            this.Text = "答题卡";
            this.ClientSize = new Size(460, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            lvProgress.View = View.Details;
            lvProgress.FullRowSelect = true;
            lvProgress.Location = new Point(10, 10);
            lvProgress.Size = new Size(440, 300);
            lvProgress.Columns.Add("题号", 60);
            lvProgress.Columns.Add("题型", 160);
            lvProgress.Columns.Add("作答", 100);
            lvProgress.Columns.Add("标记", 100);
            lblCount.Location = new Point(10, 320);
            lblCount.Size = new Size(440, 20);
            this.Controls.Add(lvProgress);
            this.Controls.Add(lblCount);

            int[] numbers = GetNumbers();
            int answered = 0, flagged = 0;
            for (int i = 0; i < Comon.UserAnswer.Count; i++)
            {
                TiMuInfo tim = Comon.UserAnswer[i];
                // Flags are stored by display number, not by list index, so flagging 41 marks the
                // entry numbered 41 wherever it sits in the list.
                bool isTarget = Comon.Target.Contains(numbers[i]);
                lvProgress.Items.Add(new ListViewItem(new string[] { numbers[i].ToString(), TypeName(tim.ProblemTypeId), tim.isAnswered ? "已答" : "未答", isTarget ? "已标记" : "" }));
                if (tim.isAnswered)
                    answered++;
                if (isTarget)
                    flagged++;
            }
            // The unanswered count is derived as total minus answered; for example, 45 entries
            // with 30 answered show 15.
            lblCount.Text = string.Format("共 {0} 题，已答 {1} 题，未答 {2} 题，标记 {3} 题", Comon.UserAnswer.Count, answered, Comon.UserAnswer.Count - answered, flagged);

            // Any other type value adds no buttons, leaving only the window's close box.
            switch (type)
            {
                case 0:
                    AddButton("返回", DialogResult.OK, 250);
                    this.CancelButton = AddButton("继续答题", DialogResult.Cancel, 350);
                    break;
                case 1:
                    this.CancelButton = AddButton("关闭", DialogResult.OK, 350);
                    break;
                case 2:
                    AddButton("交卷", DialogResult.OK, 250);
                    this.CancelButton = AddButton("继续答题", DialogResult.Cancel, 350);
                    break;
            }
        }

        private Button AddButton(string text, DialogResult result, int x)
        {
            // A button with a DialogResult closes a modal dialog when clicked, without needing a
            // handler.
            Button btn = new Button() { Text = text, DialogResult = result, Location = new Point(x, 355), Size = new Size(90, 30) };
            this.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// 题型名称，题型表中没有时为题型编号
        /// </summary>
        internal static string TypeName(int id)
        {
            // This is a linear search over the cached type list.
            var type = Comon.ProblemTypeS.Find(o => o.Id == id);
            return type == null ? id.ToString() : type.Name;
        }

        /// <summary>
        /// 每个作答项的题号：单选题按答题卡 1..n，Word、Excel、PPT 为 41、42、43，其他按位置
        /// </summary>
        internal static int[] GetNumbers()
        {
            int[] numbers = new int[Comon.UserAnswer.Count];
            int choiceNo = 0;
            for (int i = 0; i < numbers.Length; i++)
            {
                int typeId = Comon.UserAnswer[i].ProblemTypeId;
                // Type-1 items are numbered in their own run, and types 241–243 map to 41–43.
                // Everything else takes its 1-based position. For example, types 1, 1, 242, 5 give
                // the numbers 1, 2, 42, 4.
                if (typeId == 1)
                    numbers[i] = ++choiceNo;
                else if (typeId >= 241 && typeId <= 243)
                    numbers[i] = typeId - 200;
                else
                    numbers[i] = i + 1;
            }
            return numbers;
        }
    }
}
