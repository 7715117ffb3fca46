/*
 * Drives the choice-question window ChoiceFrm of a freshly built course. Each test starts the
 * program with App.Start, opens the window through the exam window's Run label, then works its
 * answer cards and its arrow and tool buttons. It reads private fields and calls private methods
 * by reflection. Card and arrow states are told apart by the grey of their placeholder images, and
 * stored results are read back with App.Query.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SystemControls.Common;
using Xunit;
using static FenbeTec.Tests.App;

namespace FenbeTec.Tests
{
    public class ChoiceFrmTests
    {
        /// <summary>
        /// Start returns once the exam window is shown, and its Run label on the choice page opens
        /// ChoiceFrm, so the form returned here is already up.
        /// </summary>
        static ChoiceFrm OpenChoice(string sql = "")
        {
            Start(sql);
            Click(Get<Label>(Form<KaoShiUI>(), "lblRun"));
            return Form<ChoiceFrm>();
        }

        static List<BtnCard> Cards(ChoiceFrm choice)
        {
            return Get<Panel>(choice, "pDatika").Controls.Cast<BtnCard>().ToList();
        }

        [Fact]
        public void CardsBackNextAndThePanelMoveThroughTheQuestions()
        {
            ChoiceFrm choice = OpenChoice();
            List<BtnCard> cards = Cards(choice);
            // The sample course has three choice questions: cards are numbered from 1, carry their
            // ResIDs 11 to 13 as Tag, and stand 36 pixels apart.
            Assert.Equal(new[] { "1", "2", "3" }, cards.Select(c => c.SetText));
            Assert.Equal(new[] { "11", "12", "13" }, cards.Select(c => c.Tag));
            Assert.Equal(new[] { 0, 36, 72 }, cards.Select(c => c.Location.X));
            PictureBox back = Get<PictureBox>(choice, "btnBack"), next = Get<PictureBox>(choice, "btnNext");
            Assert.Equal(200, Grey(back.Image));
            Click(next);
            Assert.Equal(2, Field(choice, "Current"));
            // With question 2 current, its card shows grey 200 and the other two 208; the back
            // arrow has gone from 200 to 204 since leaving the first question.
            Assert.Equal(new[] { 208, 200, 208 }, cards.Select(c => Grey(c.SetImage)));
            Assert.Equal(204, Grey(back.Image));
            Click(cards[2]);
            Assert.Equal(3, Field(choice, "Current"));
            Assert.Equal(204, Grey(next.Image));
            // Next on the last question leaves Current at 3, and two backs from 3 reach 1.
            Click(next);
            Assert.Equal(3, Field(choice, "Current"));
            Click(back);
            Click(back);
            Assert.Equal(1, Field(choice, "Current"));
            PictureBox showHide = Get<PictureBox>(choice, "btnShowHide");
            Click(showHide);
            Assert.False(Get<Panel>(choice, "pLeft").Visible);
            Click(showHide);
            Assert.True(Get<Panel>(choice, "pLeft").Visible);
        }

        [Fact]
        public void CardsGoTwentyARowAndShowTheirAnsweredAndFlaggedState()
        {
            string children = string.Join(",", Enumerable.Range(100, 22).Select(i => "(" + i + ", 1, 1, 1, 10, 'A', 2, '')"));
            ChoiceFrm choice = OpenChoice("INSERT INTO JFT_Problem VALUES " + children + ";");
            List<BtnCard> cards = Cards(choice);
            // The 22 added rows, ResIDs 100 to 121, bring the cards to 25. A row holds 20 cards,
            // 36 pixels apart and 45 pixels high: card 20 sits at x = 19 × 36 = 684, card 21
            // starts the second row at y = 45, and card 25 sits at x = 4 × 36 = 144.
            Assert.Equal(25, cards.Count);
            Assert.Equal(new Point(684, 0), cards[19].Location);
            Assert.Equal(new Point(0, 45), cards[20].Location);
            Assert.Equal(new Point(144, 45), cards[24].Location);
            cards[2].IsAnswered = true;
            cards[3].IsAnswered = true;
            // Comon.Target holds question numbers, so 2 and 4 mark the second and fourth cards.
            Comon.Target.AddRange(new[] { 2, 4 });
            Click(cards[24]);
            // Traced greys: card 1, neither answered nor in Target, shows 208. Card 2, in Target
            // only, shows 212. Card 3, answered only, shows 204. Card 4, answered and in Target,
            // shows 216. The last question is current, so none of the four shows 200 and next
            // shows 204.
            Assert.Equal(new[] { 208, 212, 204, 216 }, cards.Take(4).Select(c => Grey(c.SetImage)));
            Assert.Equal(204, Grey(Get<PictureBox>(choice, "btnNext").Image));
        }

        [Fact]
        public void ProgressFromTheChoiceQuestionsListsTheEntries()
        {
            ChoiceFrm choice = OpenChoice();
            Form progress = Modal(() => Click(Get<PictureBox>(choice, "btnProgress")), Press<ProgressFrm>("关闭")).Single();
            Assert.Equal(6, progress.Controls.OfType<ListView>().Single().Items.Count);
        }

        [Fact]
        public void LeavingTheChoiceQuestionsAsksFirst()
        {
            ChoiceFrm choice = OpenChoice();
            PictureBox save = Get<PictureBox>(choice, "btnSave");
            // 继续答题 keeps ChoiceFrm up with the exam window still hidden, while 返回 hides ChoiceFrm
            // and brings back both the exam window and TipFrm.
            Modal(() => Click(save), Press<ProgressFrm>("继续答题"));
            Assert.True(choice.Visible);
            Assert.False(Form<KaoShiUI>().Visible);
            Modal(() => Click(save), Press<ProgressFrm>("返回"));
            Assert.False(choice.Visible);
            Assert.True(Form<KaoShiUI>().Visible && Form<TipFrm>().Visible);
        }

        [Fact]
        public void ErrorReportIsStoredForTheCurrentQuestion()
        {
            ChoiceFrm choice = OpenChoice();
            // Next makes question 2 current, whose card carries ResID 12, so the report is stored
            // under 12; SQLite integers come back as long, hence 12L.
            Click(Get<PictureBox>(choice, "btnNext"));
            Modal(() => Click(Get<PictureBox>(choice, "BtnJiucuo")), Dialog<ProblemSyn>(f =>
            {
                f.Controls.OfType<TextBox>().Single().Text = "答案应为 C";
                Click(f.Controls.OfType<Button>().Single(b => b.Text == "提交"));
            }));
            var row = Query("SELECT ResId, Sign, Content FROM JFT_Error").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(new object[] { 12L, "Office", "答案应为 C" }, row.ItemArray);
        }

        [Fact]
        public void HelpOpensTheHelpPage()
        {
            ChoiceFrm choice = OpenChoice();
            Click(Get<PictureBox>(choice, "btnHelp"));
            Started("udcbrowser.exe " + Dir + "Help/Index.html");
        }

        [Fact]
        public void AnswersAreRecordedForPractice()
        {
            ChoiceFrm choice = OpenChoice();
            // UserAnswer[3] is the answer to ResID 11, whose right answer in TestAnswer is A.
            Comon.UserAnswer[3].Answers = "B";
            Call(choice, "AddRecorder", "11");
            Call(choice, "AddMem", "11");
            // A wrong B creates one record: one attempt, IfRight 0 and one wrong, with MemoryStep
            // 1.
            Assert.Equal(new object[] { 1L, 0L, 1L, "1" }, Query("SELECT Totals, IfRight, Wrongs, ExamId FROM JFT_Record WHERE ResId = 11").Rows[0].ItemArray);
            Assert.Equal(1L, Query("SELECT MemoryStep FROM JFT_Memory WHERE ResId = 11").Rows[0][0]);
            Comon.UserAnswer[3].Answers = "A";
            Call(choice, "AddRecorder", "11");
            Call(choice, "AddMem", "11");
            // A right A updates that same row to Totals 2, IfRight 1 and Wrongs 1, leaving
            // MemoryStep at 1. A second wrong answer, C, then gives 3, 0, 2 and MemoryStep 2.
            Assert.Equal(new object[] { 2L, 1L, 1L }, Query("SELECT Totals, IfRight, Wrongs FROM JFT_Record WHERE ResId = 11").Rows[0].ItemArray);
            Assert.Equal(1, Query("SELECT * FROM JFT_Record").Rows.Count);
            Assert.Equal(1L, Query("SELECT MemoryStep FROM JFT_Memory WHERE ResId = 11").Rows[0][0]);
            Comon.UserAnswer[3].Answers = "C";
            Call(choice, "AddRecorder", "11");
            Call(choice, "AddMem", "11");
            Assert.Equal(new object[] { 3L, 0L, 2L }, Query("SELECT Totals, IfRight, Wrongs FROM JFT_Record WHERE ResId = 11").Rows[0].ItemArray);
            Assert.Equal(2L, Query("SELECT MemoryStep FROM JFT_Memory WHERE ResId = 11").Rows[0][0]);
        }
    }
}
