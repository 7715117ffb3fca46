/*
 * Drives the exam's submit flow through the real forms and checks both outcomes. Start opens the
 * exam, and the test seeds answers into Comon.UserAnswer. It then clicks lblSubmit twice,
 * answering each modal form in the order it appears. Choosing "继续答题" resumes the countdown.
 * Choosing "交卷" closes the exam forms and leads to the scored result grids. Answering the message
 * box with No instead leaves no open forms at all.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static FenbeTec.Tests.App;

namespace FenbeTec.Tests
{
    public class SubmitTests
    {
        /// <summary>
        /// Reads a grid row as strings through Convert.ToString, which turns a null cell value into
        /// "", so blank total cells compare equal to "".
        /// </summary>
        static string[] Row(DataGridView grid, int i)
        {
            return grid.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        [Fact]
        public void SubmitClosesTheExamAndScoresIt()
        {
            TipFrm tip = Start();
            Click(Get<Label>(Form<KaoShiUI>(), "lblRun"));
            Comon.UserAnswer[0].isAnswered = true;
            Comon.UserAnswer[3].isAnswered = true;
            Comon.UserAnswer[3].Answers = "A";
            Comon.UserAnswer[4].isAnswered = true;
            Comon.UserAnswer[4].Answers = "C";
            Label submit = Get<Label>(tip, "lblSubmit");
            Timer timer = (Timer)Field(tip, "timer1");
            bool paused = false;
            // The dialog callback runs while ProgressFrm is modal, so it records whether timer1
            // was stopped while the dialog was open, before "继续答题" closes it.
            Modal(() => Click(submit), Dialog<ProgressFrm>(f =>
            {
                paused = !timer.Enabled;
                Press<ProgressFrm>("继续答题").Act(f);
            }));
            Assert.True(paused);
            Assert.True(timer.Enabled);
            Assert.NotNull(Form<ChoiceFrm>());
            // Two modal forms appear in turn, the ProgressFrm and then a message box. Index 1
            // picks the message box, whose text is checked next.
            Form box = Modal(() => Click(submit), Press<ProgressFrm>("交卷"), Box(DialogResult.Yes))[1];
            Assert.StartsWith("æ˜¯å¦æŸ¥çœ‹ç­”æ¡ˆ", MessageText(box));
            Assert.Null(Form<ChoiceFrm>());
            Assert.Null(Form<KaoShiUI>());
            Assert.True(tip.IsDisposed);
            ExamRerultFrm result = Form<ExamRerultFrm>();
            Assert.Equal(StateOfFormClose.Exit, result.isCloseFrm);
            DataGridView[] grids = result.Controls.OfType<DataGridView>().ToArray();
            // Each percentage is the score over the full mark: 20/20 gives 100%, 0/20 gives 0%,
            // and 2/6 gives 33.33%.
            Assert.Equal(new[] { "Word文件操作", "1", "1", "0", "1", "0", "20", "20", "100%" }, Row(grids[0], 0));
            Assert.Equal(new[] { "Excel文件操作", "1", "0", "1", "0", "0", "0", "20", "0%" }, Row(grids[0], 1));
            Assert.Equal(new[] { "单选题", "3", "2", "1", "1", "1", "2", "6", "33.33%" }, Row(grids[0], 3));
            // The total row sums the score columns. Rows 0, 1 and 3 give 20+0+2 and 20+20+6, so
            // the unasserted row 2 adds 0 of 20, which brings the totals to 22 and 66.
            Assert.Equal(new[] { "合计", "", "", "", "", "", "22", "66", "" }, Row(grids[0], 4));
            Assert.Equal(22.0, Comon.Defen);
            Assert.Equal(66.0, Comon.Zongfen);
            Assert.StartsWith("打开考生文件夹中的 dWp6GuM7TX.doc", Row(grids[1], 0)[3]);
            Assert.Equal(new[] { "2", "B", "C", "1 KB 等于 1024 字节。" }, Row(grids[1], 4));
        }

        [Fact]
        public void SubmitWithoutScoringEndsTheProgram()
        {
            TipFrm tip = Start();
            Modal(() => Click(Get<Label>(tip, "lblSubmit")), Press<ProgressFrm>("交卷"), Box(DialogResult.No));
            Assert.Empty(Application.OpenForms);
        }
    }
}
