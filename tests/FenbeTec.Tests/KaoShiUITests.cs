/*
 * Checks the exam window KaoShiUI of a freshly built course. It covers what loading puts into
 * ExamDt and Comon's answer lists, and how the type buttons switch the number label and the Run
 * label between the choice page and the task pages. It also covers what Run and the text, video
 * and notes buttons open, the keep-on-top box, and the key filters. Most tests begin with
 * App.Start, which rebuilds the course database with any extra SQL; dialogs are answered through
 * App.Modal and launches are seen through App.Started.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JFTUtility;
using SystemControls;
using SystemControls.Common;
using Xunit;
using static FenbeTec.Tests.App;

namespace FenbeTec.Tests
{
    public class KaoShiUITests
    {
        static int[] ExamResIds()
        {
            // Convert.ToInt32 accepts the column whatever its numeric type, so the ResIDs compare
            // with an int array.
            return Form<KaoShiUI>().ExamDt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ResID"])).ToArray();
        }

        [Fact]
        public void LoadBuildsTheAnswersFromTheMatchedProblems()
        {
            Start();
            // The sample course gives four exam rows and six answers. The first three answers are
            // the tasks of types 241 to 243, and the last three are the choice questions 11 to 13
            // of type 1. The entry for ResID 12 has ParentID 10 and parent type 241. Only the
            // choice questions carry right answers, A to C.
            Assert.Equal(new[] { 1, 2, 3, 10 }, ExamResIds());
            Assert.Equal(new[] { "1", "2", "3", "11", "12", "13" }, Comon.UserAnswer.Select(o => o.ResID));
            Assert.Equal(new[] { 241, 242, 243, 1, 1, 1 }, Comon.UserAnswer.Select(o => o.ProblemTypeId));
            Assert.Equal(241, Comon.UserAnswer[4].ParentProblemTypeID);
            Assert.Equal(10, Comon.UserAnswer[4].ParentID);
            Assert.Equal(new[] { "1", "2", "3", "11", "12", "13" }, Comon.TestAnswer.Select(o => o.ResID));
            Assert.Equal(new[] { "", "", "", "A", "B", "C" }, Comon.TestAnswer.Select(o => o.Answers));
            Assert.Equal(20.0, Comon.TestAnswer[0].Score);
        }

        [Fact]
        public void MatchClauseKeepsThisExamsTypesCountsAndCourse()
        {
            // Rows 4 to 6 and a JFT_Match row are added, yet the exam keeps the same four ResIDs,
            // and it keeps them again when JFT_Match is emptied.
            Start("INSERT INTO JFT_Problem VALUES (4, 1, 242, 2, 0, '', 20, ''), (5, 2, 241, 1, 0, '', 20, ''), (6, 1, 1, 1, 0, 'A', 2, '');"
                + "INSERT INTO JFT_Match VALUES ('2', 242, 2);");
            Assert.Equal(new[] { 1, 2, 3, 10 }, ExamResIds());
            Start("DELETE FROM JFT_Match;");
            Assert.Equal(new[] { 1, 2, 3, 10 }, ExamResIds());
        }

        [Fact]
        public void TypeButtonsShowTheTaskPage()
        {
            Start();
            KaoShiUI kao = Form<KaoShiUI>();
            Label no = Get<Label>(kao, "lblNo");
            HtmlElement prob = Get<WebBrowser>(kao, "webBrowser1").Document.GetElementById("prob");
            // Each onclick on the prob element toggles its class between title_2 and title_1 and
            // adds or removes 0 in Comon.Target.
            prob.RaiseEvent("onclick");
            Assert.Contains("class=\"title_2\"", prob.OuterHtml);
            Assert.Equal(new[] { 0 }, Comon.Target);
            prob.RaiseEvent("onclick");
            Assert.Contains("class=\"title_1\"", prob.OuterHtml);
            Assert.Empty(Comon.Target);
            Click(Get<ExamBtn>(kao, "btnWord"));
            Assert.Equal("41", no.Text);
            Assert.Equal(200, Grey(no.Image));
            Assert.Equal("退出考试", Get<Label>(kao, "lblRun").Text);
            Assert.True(Get<Panel>(kao, "pUnder").Visible);
            Assert.Equal(Color.White, Get<ExamBtn>(kao, "btnWord").SetBackColor);
            Assert.Equal(Color.Transparent, Get<ExamBtn>(kao, "btnChoice").SetBackColor);
            // Traced greys of the number label: with UserAnswer[1] answered, Excel's 42 shows 204,
            // and 216 once 42 is also in Target; PPT's 43, in Target only, shows 212.
            Comon.UserAnswer[1].isAnswered = true;
            Click(Get<ExamBtn>(kao, "btnExcel"));
            Assert.Equal("42", no.Text);
            Assert.Equal(204, Grey(no.Image));
            Comon.Target.Add(42);
            Click(Get<ExamBtn>(kao, "btnExcel"));
            Assert.Equal(216, Grey(no.Image));
            Comon.Target.Add(43);
            Click(Get<ExamBtn>(kao, "btnPPT"));
            Assert.Equal("43", no.Text);
            Assert.Equal(212, Grey(no.Image));
            Click(Get<ExamBtn>(kao, "btnChoice"));
            Assert.False(Get<Panel>(kao, "pUnder").Visible);
            Assert.Equal("题型选择", Get<Label>(kao, "lblRun").Text);
            // Without a problem of ttype 243, the PPT button leaves the Word page for the choice
            // page, exactly as btnChoice does.
            Start("DELETE FROM JFT_Problem WHERE ttype = 243;");
            kao = Form<KaoShiUI>();
            Click(Get<ExamBtn>(kao, "btnWord"));
            Click(Get<ExamBtn>(kao, "btnPPT"));
            Assert.False(Get<Panel>(kao, "pUnder").Visible);
            Assert.Equal("题型选择", Get<Label>(kao, "lblRun").Text);
        }

        [Fact]
        public void RunOnTheChoicePageOpensChoiceFrm()
        {
            TipFrm tip = Start();
            KaoShiUI kao = Form<KaoShiUI>();
            Click(Get<Label>(kao, "lblRun"));
            Assert.True(Form<ChoiceFrm>().Visible);
            Assert.False(kao.Visible);
            Assert.False(tip.Visible);
        }

        [Fact]
        public void ExamModeEntersTheChoiceQuestionsOnlyOnce()
        {
            Start();
            // Practice off is exam mode: the first Run sets Comon.entryChoice and opens ChoiceFrm.
            // After the exam window is shown again, a second Run only gives a message box
            // mentioning 进入考试 and leaves the window up.
            Comon.Practice = false;
            KaoShiUI kao = Form<KaoShiUI>();
            Click(Get<Label>(kao, "lblRun"));
            Assert.True(Comon.entryChoice);
            Assert.True(Form<ChoiceFrm>().Visible);
            kao.Show();
            Form box = Modal(() => Click(Get<Label>(kao, "lblRun")), Box(DialogResult.OK)).Single();
            Assert.Contains("进入考试", MessageText(box));
            Assert.True(kao.Visible);
        }

        [Fact]
        public void RunOnATaskPageOpensTheFileWithTheProgramOfRunIni()
        {
            Start();
            KaoShiUI kao = Form<KaoShiUI>();
            // Start deletes Run.ini, so this one names the program for the Office sign that Start
            // uses by default; Run then launches it with the Excel task's file under Comon.Volume.
            File.WriteAllText(Dir + "Run.ini", "[Office]\r\nRun=Office.exe\r\n");
            Click(Get<ExamBtn>(kao, "btnExcel"));
            Click(Get<Label>(kao, "lblRun"));
            Started("Office.exe " + Comon.Volume + "\\4Dqwr7Hx1D.xls");
        }

        [Fact]
        public void RunClearsRunIniWhenTheProgramFailsAndStopsWhenThereIsNone()
        {
            Start();
            KaoShiUI kao = Form<KaoShiUI>();
            Click(Get<ExamBtn>(kao, "btnWord"));
            // With no Run.ini, Run on the Word task asks in a box mentioning 交卷; answering No
            // leaves Run.ini absent.
            Form box = Modal(() => Click(Get<Label>(kao, "lblRun")), Box(DialogResult.No)).Single();
            Assert.Contains("交卷", MessageText(box));
            Assert.False(File.Exists(Dir + "Run.ini"));
            File.WriteAllText(Dir + "Run.ini", "[Office]\r\nRun=NoSuchOffice.exe\r\n");
            // With a program that can't be started, Run shows a box mentioning 办公软件, and Run then
            // reads as empty rather than as the "unset" default.
            box = Modal(() => Click(Get<Label>(kao, "lblRun")), Box(DialogResult.OK)).Single();
            Assert.Contains("办公软件", MessageText(box));
            Assert.Equal("", FileManage.ReadString("Office", "Run", "unset", Dir + "Run.ini"));
        }

        [Fact]
        public void KeepOnTopFollowsTheCheckBox()
        {
            TipFrm tip = Start();
            KaoShiUI kao = Form<KaoShiUI>();
            CheckBox top = Get<CheckBox>(kao, "checkBox1");
            top.Checked = true;
            Assert.True(kao.TopMost && tip.TopMost);
            top.Checked = false;
            Assert.False(kao.TopMost || tip.TopMost);
        }

        [Fact]
        public void TaskTextShowsTheSolutionOfTheTask()
        {
            Start();
            KaoShiUI kao = Form<KaoShiUI>();
            Click(Get<ExamBtn>(kao, "btnExcel"));
            // The text button opens Ansparse on the current task's solution, here the Excel one,
            // which begins with that task's file name.
            Form text = Modal(() => Click(Get<Label>(kao, "btnWenzi")), Press<Ansparse>("关闭")).Single();
            Assert.StartsWith("打开考生文件夹中的 4Dqwr7Hx1D.xls", text.Controls.OfType<TextBox>().Single().Text);
        }

        [Fact]
        public void VideoMenuOpensThePageInExplorerFrame()
        {
            Start();
            KaoShiUI kao = Form<KaoShiUI>();
            Click(Get<ExamBtn>(kao, "btnPPT"));
            Click(Get<Label>(kao, "btnshipin"));
            // The video button shows contextMenuStrip1; its first item opens ExplorerFrame, titled
            // with the page address for course 1, type 3 and the volume name.
            ContextMenuStrip menu = (ContextMenuStrip)Field(kao, "contextMenuStrip1");
            Assert.True(menu.Visible);
            menu.Items[0].PerformClick();
            Assert.Equal("http://127.0.0.1:4321/BodyFrame.aspx?CourseId=1&Type=3&VolumeName=实操演示", Form<ExplorerFrame>().Text);
        }

        [Fact]
        public void NotesAreSavedAndLoadedAgain()
        {
            Start();
            KaoShiUI kao = Form<KaoShiUI>();
            Click(Get<ExamBtn>(kao, "btnWord"));
            Label notes = Get<Label>(kao, "btnRecorde");
            // Notes belong to the current task's ResID, 1 for Word: saving stores the text in
            // JFT_Note, and opening the dialog again loads it into the box.
            Modal(() => Click(notes), Dialog<BijiFrame>(f =>
            {
                f.Controls.OfType<TextBox>().Single().Text = "标题用黑体";
                Click(f.Controls.OfType<Button>().Single(b => b.Text == "保存"));
            }));
            Assert.Equal("标题用黑体", Query("SELECT Content FROM JFT_Note WHERE ResId = 1").Rows[0][0]);
            string text = null;
            Modal(() => Click(notes), Dialog<BijiFrame>(f => { text = f.Controls.OfType<TextBox>().Single().Text; f.Close(); }));
            Assert.Equal("标题用黑体", text);
        }

        [Fact]
        public void NotesAndErrorReportsRefuseEmptyText()
        {
            NewCourse();
            // The dialogs are built directly and never shown. A click on their one button with the
            // text box empty raises only the message box, and neither table gets a row.
            BijiFrame note = new BijiFrame("1");
            Form box = Modal(() => Click(note.Controls.OfType<Button>().Single()), Box(DialogResult.OK)).Single();
            Assert.Contains("不能为空", MessageText(box));
            ProblemSyn report = new ProblemSyn("1", "Office");
            box = Modal(() => Click(report.Controls.OfType<Button>().Single()), Box(DialogResult.OK)).Single();
            Assert.Contains("不能为空", MessageText(box));
            Assert.Equal(0, Query("SELECT * FROM JFT_Note").Rows.Count + Query("SELECT * FROM JFT_Error").Rows.Count);
        }

        [Fact]
        public void ExamKeyLockHoldsWhileTheExamWindowIsOpen()
        {
            Start();
            // 0x0100 is WM_KEYDOWN. While the exam window is open, a filter swallows the left
            // Windows key. Closing the window the way the program does, with isCloseFrm set to
            // Close, removes the filter.
            Message win = Message.Create(IntPtr.Zero, 0x0100, (IntPtr)Keys.LWin, IntPtr.Zero);
            Assert.True(Application.FilterMessage(ref win));
            KaoShiUI kao = Form<KaoShiUI>();
            kao.isCloseFrm = StateOfFormClose.Close;
            kao.Close();
            Assert.False(Application.FilterMessage(ref win));
        }

        [Fact]
        public void HookSwallowsOnlyTheBlockedKeysAndIsInstalledOnce()
        {
            // SetHook is called twice and UnHook once, so the RWin check at the end passing shows
            // the second call added no second filter.
            Hook hook = Hook.Instance();
            hook.SetHook();
            hook.SetHook();
            Func<int, Keys, bool> filter = (msg, key) =>
            {
                Message m = Message.Create(IntPtr.Zero, msg, (IntPtr)key, IntPtr.Zero);
                return Application.FilterMessage(ref m);
            };
            // 0x0104 is WM_SYSKEYDOWN, sent for keys pressed with Alt held. RWin, Alt+Tab and
            // Alt+Esc are swallowed, while plain Tab, plain Esc and Alt+F4 pass.
            Assert.True(filter(0x0100, Keys.RWin));
            Assert.True(filter(0x0104, Keys.Tab));
            Assert.True(filter(0x0104, Keys.Escape));
            Assert.False(filter(0x0100, Keys.Tab));
            Assert.False(filter(0x0100, Keys.Escape));
            Assert.False(filter(0x0104, Keys.F4));
            hook.UnHook();
            Assert.False(filter(0x0100, Keys.RWin));
        }
    }
}
