/*
 * Checks how TipFrm starts the exam and what its labels and countdown do. Start, from the shared
 * App helpers, builds a TipFrm and fills static Comon state. Each test then reads that state,
 * clicks labels, or invokes timer1's Tick directly to reach time-based branches without waiting.
 * Forms opened modally are answered in order through Modal, Box, Press and Dialog. Started asserts
 * that a given external command line was launched.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static FenbeTec.Tests.App;

namespace FenbeTec.Tests
{
    public class TipFrmTests
    {
        [Fact]
        public void StartLoadsTheCourseUnpacksTheExamAndOpensKaoShiUI()
        {
            TipFrm tip = Start();
            Assert.Equal("计算机应用基础", Comon.CurrentCourse.Name);
            // 7200 seconds is the default exam length, which the countdown test shows as the
            // "120:00" label text before any tick.
            Assert.Equal(7200, Comon.TestTimeleft);
            Assert.True(File.Exists(Comon.Volume + "\\image\\dWp6GuM7TX.doc"));
            Assert.True(Directory.Exists(Dir + "file"));
            Assert.True(Form<KaoShiUI>().Visible);
            Assert.Equal(-1, Comon.iTerminal);
        }

        [Fact]
        public void SignSplitsOffTheTerminalNumber()
        {
            // The text after "|" in the sign becomes the terminal number, and a terminal number
            // hides btnRecorde on KaoShiUI.
            Start(sign: "Office|3");
            Assert.Equal("Office", Comon.CurrentCourse.Sign);
            Assert.Equal(3, Comon.iTerminal);
            Assert.False(Get<Label>(Form<KaoShiUI>(), "btnRecorde").Visible);
            CloseAll();
            // When the part after "|" is not a number, the whole sign is kept as given and
            // iTerminal stays at -1.
            new TipFrm("1", "Office|x", false, "Hide", null);
            Assert.Equal("Office|x", Comon.CurrentCourse.Sign);
            Assert.Equal(-1, Comon.iTerminal);
        }

        [Fact]
        public void ParasOtherThanShowEndsTheProgram()
        {
            TipFrm tip = Start(paras: "Hide");
            Assert.True(tip.IsDisposed);
            Assert.Null(Form<KaoShiUI>());
        }

        [Fact]
        public void CountdownRunsAndChoiceFrmFollows()
        {
            // The SQL sets the exam time to 1800 seconds, so the first tick shows 30:00 minus one
            // second.
            TipFrm tip = Start("UPDATE JFT_Exam SET Time = 1800;");
            Click(Get<Label>(Form<KaoShiUI>(), "lblRun"));
            Label time = Get<Label>(tip, "lblTime");
            // Pump keeps processing messages until the label leaves its initial "120:00", which
            // means the countdown has ticked at least once.
            Pump(() => time.Text != "120:00");
            Assert.Equal("29:59", time.Text);
            Assert.Equal("29:59", Get<Label>(Form<ChoiceFrm>(), "lblTime").Text);
        }

        [Fact]
        public void CountdownWarnsAtFiveMinutesAndSubmitsAtZero()
        {
            TipFrm tip = Start();
            Timer timer = (Timer)Field(tip, "timer1");
            // The timer's private Tick delegate is fetched so the handler can be called
            // synchronously with a chosen TestTimeleft.
            EventHandler tick = (EventHandler)Field(timer, "Tick");
            // 301 seconds drops to 300 on this tick, which is the five-minute mark that shows a
            // warning box and "5:0…" in the label.
            Comon.TestTimeleft = 301;
            Form box = Modal(() => tick(timer, EventArgs.Empty), Box(DialogResult.OK)).Single();
            Assert.Contains("5:0", Get<Label>(tip, "lblTime").Text);
            Assert.NotEmpty(MessageText(box));
            Comon.TestTimeleft = 1;
            // At one second left the tick reaches zero and auto-submits. Two modal forms appear,
            // ProgressFrm and then the message box answered with No, and that ends the exam.
            Assert.Equal(2, Modal(() => tick(timer, EventArgs.Empty), Press<ProgressFrm>("继续答题"), Box(DialogResult.No)).Count);
            Assert.False(timer.Enabled);
            Assert.True(tip.IsDisposed);
            Assert.Null(Form<KaoShiUI>());
        }

        [Fact]
        public void ShowHideHidesAndShowsKaoShiUI()
        {
            TipFrm tip = Start();
            KaoShiUI kao = Form<KaoShiUI>();
            Label showHide = Get<Label>(tip, "lblShowHide");
            Click(showHide);
            Assert.False(kao.Visible);
            Assert.Equal("éšè—ç•Œé¢", showHide.Text);
            Click(showHide);
            Assert.True(kao.Visible);
            Assert.Equal("æ˜¾ç¤ºç•Œé¢", showHide.Text);
            // Closing KaoShiUI only hides it: the form stays undisposed, so the show/hide label
            // can bring it back.
            kao.Close();
            Assert.False(kao.IsDisposed);
            Assert.False(kao.Visible);
        }

        [Fact]
        public void StudentFolderMarksTheTypeAnsweredAndOpensTheFolder()
        {
            TipFrm tip = Start();
            Click(Get<Label>(tip, "lblStudentFolder"));
            Assert.True(Comon.UserAnswer.Find(o => o.ProblemTypeId == 241).isAnswered);
            Assert.True(Directory.Exists(Comon.Volume + "\\Emergency"));
            Started("explorer.exe " + Comon.Volume + "\\Emergency");
        }

        [Fact]
        public void HelpOpensTheGuideInNotepad()
        {
            TipFrm tip = Start();
            Click(Get<Label>(tip, "lblHelp"));
            Started("Notepad.exe " + Dir + "æ“ä½œæŒ‡å—.txt");
            Assert.True(File.Exists(Dir + "æ“ä½œæŒ‡å—.txt"));
        }

        [Fact]
        public void ProgressListsEveryEntryWithItsState()
        {
            TipFrm tip = Start();
            Comon.UserAnswer[3].isAnswered = true;
            // Target holds the marked entries. Entries 2 and 42 are marked here, which makes "标记 2
            // 题" in the summary.
            Comon.Target.Add(2);
            Comon.Target.Add(42);
            ListView list = null;
            string[] labels = null;
            Assert.Single(Modal(() => Click(Get<Label>(tip, "lblProgress")), Dialog<ProgressFrm>(f =>
            {
                list = f.Controls.OfType<ListView>().Single();
                labels = f.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                Press<ProgressFrm>("关闭").Act(f);
            })));
            // The list follows UserAnswer order, not numeric order, so UserAnswer[3] is item 3,
            // entry "1", the only one shown as 已答.
            Assert.Equal(new[] { "41", "42", "43", "1", "2", "3" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { "42", "Excel文件操作", "未答", "已标记" }, list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Equal(new[] { "1", "单选题", "已答", "" }, list.Items[3].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Contains("共 6 题，已答 1 题，未答 5 题，标记 2 题", labels);
        }
    }
}
