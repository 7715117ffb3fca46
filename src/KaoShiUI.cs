/*
 * Runs one exam session: the constructor points the four ExamBtn buttons at Exam_Click and resets
 * the shared lists in Comon, and Load installs the hook, sizes the window, opens the start page
 * and fills ExamDt, Comon.UserAnswer and Comon.TestAnswer. Exam_Click writes the page for the
 * chosen ttype into webBrowser1, and webBrowser1_DocumentCompleted wires the page's "prob" and
 * "clickhere" elements so clicks toggle marks in Comon.Target or run lblRun_Click. Exam_Click also
 * sets ProbType, No, btnName and FileName, which the folder, launch, solution, notes and demo
 * handlers read, so those act on the last task shown. Closing removes the hook and shows TipFrm
 * again.
 */
using JFTUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SystemControls.Common;
using SystemControls;
using System.IO;
using SystemHelpLibrary;

namespace FenbeTec
{
    public partial class KaoShiUI : BaseFrm
    {

        /// <summary>
        /// All four buttons raise BtnClick into the one handler, which tells them apart only by
        /// Name. The Comon lists are replaced here, so each new instance of this form starts with
        /// empty answers, marks and expected answers.
        /// </summary>
        public KaoShiUI()
        {
            this.InitializeComponent();
            btnChoice.BtnClick += new EventHandler(Exam_Click);
            btnWord.BtnClick += new EventHandler(Exam_Click);
            btnExcel.BtnClick += new EventHandler(Exam_Click);
            btnPPT.BtnClick += new EventHandler(Exam_Click);
            Comon.UserAnswer = new List<TiMuInfo>();
            Comon.TestAnswer = new List<TiMuInfo>();
            Comon.Target = new List<int>();
            // Same StateOfFormClose.Hide value that lblRun_Click gives TipFrm before hiding it.
            this.isCloseFrm = StateOfFormClose.Hide;
        }

        /// <summary>
        /// 答题窗体初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KaoShiUI_Load(object sender, EventArgs e)
        {
            // btnRecorde starts hidden in the designer and can only become visible here, when
            // iTerminal is -1 and Practice is true.
            if (Comon.iTerminal == -1)
            {
                this.btnRecorde.Visible = Comon.Practice;
            }
            //键盘鼠标Hook调用
            JFTUtility.Hook.Instance().SetHook();
            SetWindows();
            // webBrowser1_DocumentCompleted also runs for this start page and looks up the same
            // element ids in it.
            webBrowser1.Navigate(Application.StartupPath + "\\StartHtml.htm");

            // Reads every JFT_Match row and keeps those whose ExamNumber equals Comon.ExamNumber;
            // each kept row pairs a ProblemTypeId with a MatchExamNumber.
            var TempList = new SystemHelpLibrary.BLL.JFT_Match().Select();
            var GetResult = TempList.FindAll(o => o.ExamNumber == Comon.ExamNumber);
            //初始化匹配条件；没有匹配行时不加限制
            string sParm = "1=1";
            // Example: kept rows (241, 3) and (242, 5) give "(1=1 and (ttype =241 and scount=3) or
            // (ttype =242 and scount=5) )". AND binds tighter than OR, so this is either pair, and
            // the outer brackets keep the OR from leaking into the And clauses it is joined with
            // below.
            if (GetResult.Count > 0)
            {
                sParm = "1=1 and ";
                sParm += "(ttype =" + GetResult[0].ProblemTypeId + " and scount=" + GetResult[0].MatchExamNumber + ") ";
                for (int i = 1; i < GetResult.Count; i++)
                {
                    sParm += "or (ttype =" + GetResult[i].ProblemTypeId + " and scount=" + GetResult[i].MatchExamNumber + ") ";
                }
                sParm = "(" + sParm + ")";
            }

            // The filter keeps this course, the matched ttype/scount pairs and only ttype 241, 242
            // or 243. ExamDt must be filled before any task button is pressed, because Exam_Click
            // runs Select on it.
            this.ExamDt = new SystemHelpLibrary.BLL.JFT_Problem().GetProblem("CourseId = " + Comon.ExamNumber + " And " + sParm + "  And (ttype = 241 Or ttype = 242 Or ttype = 243)");
            //根目录下的Html文件 当做开头文件
            Exam_Click(new ExamBtn() { Name = "btnChoice" }, null);
            for (int i = 0; i < this.ExamDt.Rows.Count; i++)
            {
                // A row with up -1 is a parent. Its children come from GetProblemByUpId with the
                // parent's ResID. Each child stores the parent's ttype as ParentProblemTypeID and
                // its own up as ParentID. Every branch adds one entry to UserAnswer and one to
                // TestAnswer, so both lists keep the same length and order.
                if (Convert.ToInt32(this.ExamDt.Rows[i]["up"]) == -1)
                {
                    DataTable dtProblem = new SystemHelpLibrary.BLL.JFT_Problem().GetProblemByUpId(this.ExamDt.Rows[i]["ResID"].ToString());
                    for (int j = 0; j < dtProblem.Rows.Count; j++)
                    {
                        Comon.UserAnswer.Add(new TiMuInfo() { ParentProblemTypeID = Convert.ToInt32(this.ExamDt.Rows[i]["ttype"].ToString()), ResID = dtProblem.Rows[j]["ResID"].ToString(), ProblemTypeId = Convert.ToInt32(dtProblem.Rows[j]["ttype"]), ParentID = Convert.ToInt32(dtProblem.Rows[j]["up"]) });
                        // Expected answers are normalised before they are compared: "<p>A
                        // B</p>\r\n" becomes "AB". fscore is stored as a double.
                        Comon.TestAnswer.Add(new TiMuInfo() { ResID = dtProblem.Rows[j]["ResID"].ToString(), Answers = dtProblem.Rows[j]["sanswer"].ToString().Replace("<p>", "").Replace("</p>", "").Replace(" ", "").Replace("\r\n", ""), Score = Convert.ToDouble(dtProblem.Rows[j]["fscore"]) });
                    }

                }
                else
                {
                    //将所有答案全部读取到内存中
                    Comon.UserAnswer.Add(new TiMuInfo() { ResID = this.ExamDt.Rows[i]["ResID"].ToString(), ProblemTypeId = Convert.ToInt32(this.ExamDt.Rows[i]["ttype"].ToString()) });
                    Comon.TestAnswer.Add(new TiMuInfo() { ResID = this.ExamDt.Rows[i]["ResID"].ToString(), Answers = this.ExamDt.Rows[i]["sanswer"].ToString().Replace("<p>", "").Replace("</p>", "").Replace(" ", "").Replace("\r\n", ""), Score = Convert.ToDouble(this.ExamDt.Rows[i]["fscore"]) });
                }
            }
        }

        //私有变量
        public DataTable ExamDt;
        /// <summary>
        /// ttype of the task last shown (241, 242 or 243); 0 after the choice page.
        /// </summary>
        private int ProbType;
        /// <summary>
        /// Task number shown in lblNo and stored in Comon.Target when marked: 41, 42 or 43, or 0 on
        /// the choice page.
        /// </summary>
        private int No;
        /// <summary>
        /// Name of the ExamBtn last passed to Exam_Click; btnStudentFolder_Click replays it to
        /// redraw the same page.
        /// </summary>
        private String btnName;
        /// <summary>
        /// Exam_Click never clears it, so after the choice page it still holds the last task's
        /// file, which lblRun_Click passes to the program it launches.
        /// </summary>
        private string FileName = "";

        //一些公共方法
        /// <summary>
        /// 设置窗口大小
        /// </summary>
        private void SetWindows()
        {
            // Leaves a 45-pixel strip at the top and takes the rest of the working-area height.
            // Example: a 1920×1040 working area gives a 1920×995 window at (0, 45).
            this.Location = new System.Drawing.Point(0, 45);
            this.Size = new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height - 45);
        }

        /// <summary>
        /// 公共方法查询试题
        /// </summary>
        /// <param name="ResId">题目Id</param>
        private void ReadQuestion(string ResId)
        {
            var drs = new SystemHelpLibrary.BLL.JFT_Problem().GetProblemById(ResId);
        }

        /// <summary>
        /// 按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Exam_Click(object sender, EventArgs e)
        {
            // Only Name is read from sender, so callers can pass a bare new ExamBtn with just Name
            // set.
            var ctl = sender as ExamBtn;
            DataRow[] drs = null;
            Htmls H = new Htmls();
            string str = "";
            // Reset first, so the choice page leaves ProbType and No at 0; btnStudentFolder_Click
            // tests for that 0.
            No = 0;
            ProbType = 0;
            btnName = ctl.Name;
            switch (ctl.Name)
            {
                case "btnChoice":
                    string strWelcome = "欢迎使用计算机统考考试系统！";
                    this.webBrowser1.Document.Write(strWelcome);
                    this.webBrowser1.Refresh();
                    break;
                case "btnWord":
                    ProbType = 241;
                    // DataTable.Select returns the ExamDt rows whose ttype matches, in an array
                    // that may be empty.
                    drs = ExamDt.Select("ttype=241");
                    No = 41; FileName = "dWp6GuM7TX.doc";
                    break;
                case "btnExcel":
                    drs = ExamDt.Select("ttype=242");
                    ProbType = 242;
                    No = 42; FileName = "4Dqwr7Hx1D.xls";
                    break;
                case "btnPPT":
                    drs = ExamDt.Select("ttype=243");
                    ProbType = 243;
                    No = 43; FileName = "6Oew26g2fJ.ppt";
                    break;
            }
            // On the choice page the task panels are hidden, and Tag true makes lblRun_Click open
            // ChoiceFrm instead of launching a file. In exam mode, once entryChoice is set, the
            // label reads as the exit caption.
            if (ctl.Name == "btnChoice")
            {
                this.pTopRight.Visible = false;
                this.pUnder.Visible = false;
                this.lblRun.Tag = true;
                this.lblRun.Text = "题型选择";
                this.SetBackColor(ctl);
                if (!Comon.Practice && Comon.entryChoice)
                {
                    this.lblRun.Text = "退出考试";
                }
                return;
            }
            // An exam without rows of this type has no task page, so the choice page is shown.
            if (drs.Length == 0)
            {
                Exam_Click(new ExamBtn() { Name = "btnChoice" }, null);
                return;
            }
            // pRight holds the solution, video and corrections labels, so those show only in
            // practice mode. Tag false makes lblRun_Click launch the task file.
            this.pTopRight.Visible = true;
            this.pUnder.Visible = true;
            this.pRight.Visible = Comon.Practice;
            this.lblRun.Tag = false;
            this.lblRun.Text = "退出考试";
            this.SetBackColor(ctl);

            string styleParam = "";
            // isAnswered is set by btnStudentFolder_Click. List<int>.Find returns 0 when No is
            // absent, so 0 means unmarked. The four states are title_1/B (open, unmarked),
            // title_2/RBRING (open, marked), title_3/G (answered, unmarked) and title_4/RGRING
            // (answered, marked), the same ones ProbNoClick toggles between.
            if (Comon.UserAnswer.Find(o => o.ProblemTypeId == ProbType).isAnswered)
            {
                styleParam = (Comon.Target.Find(o => o == No) == 0 ? "title_3" : "title_4");
                this.lblNo.Image = Comon.Target.Find(o => o == No) == 0 ? FenbeTec.Properties.Resources.G : FenbeTec.Properties.Resources.RGRING;
            }
            else
            {
                styleParam = (Comon.Target.Find(o => o == No) == 0 ? "title_1" : "title_2");
                this.lblNo.Image = Comon.Target.Find(o => o == No) == 0 ? FenbeTec.Properties.Resources.B : FenbeTec.Properties.Resources.RBRING;
            }
            this.lblNo.Text = this.No.ToString();
            // Only the first matching row is rendered. In the returned text, the first branch's
            // file name is swapped for this branch's FileName.
            str = H.Create(drs[0], No, styleParam);
            this.webBrowser1.Document.Write(str.Replace("dWp6GuM7TX.doc", FileName));
            this.webBrowser1.Refresh();
        }

        /// <summary>
        /// 设置当前按钮颜色
        /// </summary>
        /// <param name="Ebtn">当前按钮</param>
        private void SetBackColor(ExamBtn Ebtn)
        {
            ExamBtn EBtn;
            foreach (var ctls in Controls)
            {
                // Control.ToString gives the type name followed by ", Text: …", hence the trailing
                // comma. Only direct children of the form are scanned, and the four ExamBtn are
                // added straight to the form.
                if (ctls.ToString().Contains("FenbeTec.ExamBtn,"))
                {
                    EBtn = ctls as ExamBtn;
                    if (EBtn.Name == Ebtn.Name)
                    {
                        // The pressed button is drawn white on black text and the rest transparent
                        // with white text.
                        EBtn.SetBackColor = Color.White;
                        EBtn.SetForeColor = Color.Black;
                    }
                    else
                    {
                        EBtn.SetBackColor = Color.Transparent;
                        EBtn.SetForeColor = Color.White;
                    }
                }
            }
        }

        public delegate void ShowHideEventHandler(bool isShow);


        /// <summary>
        /// 窗体被关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KaoShiUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Pairs with SetHook in KaoShiUI_Load.
            JFTUtility.Hook.Instance().UnHook();
        }

        private void KaoShiUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Brings TipFrm back through ShowHide(true) whenever this form closes.
            TipFrm parentForm = (TipFrm)Application.OpenForms["TipFrm"];
            parentForm.ShowHide(true);
        }

        /// <summary>
        /// 学生文件夹按钮点击执行函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnStudentFolder_Click(object sender, EventArgs e)
        {
            // ProbType 0 means the choice page is showing, so the first task type, 241, is the one
            // marked answered.
            if (ProbType == 0)
            {
                ProbType = 241;
            }
            Comon.UserAnswer.Find(o => o.ProblemTypeId == ProbType).isAnswered = true;
            ExamBtn btnTemp = new ExamBtn();
            btnTemp.Name = this.btnName;
            // Replays the last Exam_Click so the page redraws with the answered style (title_3 or
            // title_4) before the Emergency folder under Comon.Volume is opened.
            this.Exam_Click(btnTemp, null);
            JFTUtility.FileManage.openFolder(Comon.Volume + "\\" + "Emergency");
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // TopMost is mirrored onto TipFrm so both windows stay above or below other windows
            // together.
            if (this.checkBox1.Checked)
            {
                this.TopMost = true;
                TipFrm frm = (TipFrm)Application.OpenForms["TipFrm"];
                frm.TopMost = true;
            }
            else
            {
                this.TopMost = false;
                TipFrm frm = (TipFrm)Application.OpenForms["TipFrm"];
                frm.TopMost = false;
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            HtmlElement prob = webBrowser1.Document.GetElementById("prob");
            // The number element toggles marks; "clickhere" goes through CompClick to the same
            // path as pressing lblRun.
            prob.Click += new HtmlElementEventHandler(ProbNoClick);//注册题目单击事件
            HtmlElement comp = webBrowser1.Document.GetElementById("clickhere");
            comp.Click += new HtmlElementEventHandler(CompClick);
        }

        private void ProbNoClick(object sender, HtmlElementEventArgs e)
        {
            HtmlElement obj = (HtmlElement)sender;
            string ElementValue = obj.OuterHtml;
            // This takes the value of the first class="..." in the element's outer HTML. If that
            // is not one of title_1..title_4, isAdd stays false and imgShow stays null. The class
            // is switched too ("className" is how SetAttribute names it), so the next click reads
            // the new state.
            string InnerClass = ElementValue.Substring(ElementValue.IndexOf("class=\"") + "class=\"".Length);
            InnerClass = InnerClass.Substring(0, InnerClass.IndexOf("\""));
            bool isAdd = false;
            Image imgShow = null;
            switch (InnerClass)
            {
                case "title_1":
                    obj.Style = obj.Style.Replace(InnerClass, "title_2");
                    obj.SetAttribute("className", "title_2");
                    imgShow = FenbeTec.Properties.Resources.RBRING;
                    isAdd = true;
                    break;
                case "title_2":
                    isAdd = false;
                    obj.Style = obj.Style.Replace(InnerClass, "title_1");
                    obj.SetAttribute("className", "title_1");
                    imgShow = FenbeTec.Properties.Resources.B;
                    break;
                case "title_3":
                    isAdd = true;
                    obj.Style = obj.Style.Replace(InnerClass, "title_4");
                    obj.SetAttribute("className", "title_4");
                    imgShow = FenbeTec.Properties.Resources.RGRING;
                    break;
                case "title_4":
                    isAdd = false;
                    obj.Style = obj.Style.Replace(InnerClass, "title_3");
                    obj.SetAttribute("className", "title_3");
                    imgShow = FenbeTec.Properties.Resources.G;
                    break;
            }

            //被标记设置处理
            int result = Comon.Target.Find(o => o == int.Parse(obj.InnerHtml));
            // InnerHtml holds the task number, for example "42". Example: a title_1 element is
            // switched to title_2 and 42 is appended to Target. A second click switches it back,
            // Find returns 42, and 42 is removed. When the number is absent, Find returns 0, so
            // Remove only looks for a 0 entry.
            if (isAdd)
            {
                Comon.Target.Add(Int32.Parse(obj.InnerHtml));
            }
            else
            {
                Comon.Target.Remove(result);
            }
            this.lblNo.Image = imgShow;
        }

        private void lblRun_Click(object sender, EventArgs e)
        {
            // Tag is either the designer string "true" or a bool set in Exam_Click. bool.Parse
            // ignores case, so both "true" and "True" parse. True leads to ChoiceFrm; false
            // launches the task program.
            if (bool.Parse(this.lblRun.Tag.ToString()))
            {
                // In exam mode, the first press sets entryChoice and goes on to ChoiceFrm. Once
                // entryChoice is already true, a press here only shows the prompt and returns.
                if (!Comon.Practice)
                {
                    this.lblRun.Text = "退出考试";
                    if (Comon.entryChoice)
                    {
                        MessageBox.Show(this, "请先从题型选择中，\r\n      \" 单击<word 2003试题>\" 进入考试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        Comon.entryChoice = true;
                    }
                }
                this.Hide();
                TipFrm frm = (TipFrm)Application.OpenForms["TipFrm"];
                frm.isCloseFrm = StateOfFormClose.Hide;
                frm.Hide();
                // Reuses an open ChoiceFrm if there is one, so repeated presses do not stack new
                // windows.
                ChoiceFrm form;
                form = (ChoiceFrm)Application.OpenForms["ChoiceFrm"];
                if (form != null)
                {
                    form.Show();
                }
                else
                {
                    form = new ChoiceFrm();
                    form.Show();
                }
                return;
            }
            try
            {
                // The program path is looked up in order: Common.Run for the course Sign, then the
                // Run key under that Sign section in Run.ini, then a file the user picks, which is
                // written back to Run.ini. Answering No ends the click without launching.
                string exePath = Common.Run(Comon.CurrentCourse.Sign);
                if (string.IsNullOrEmpty(exePath))
                {
                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "Run.ini"))
                        exePath = FileManage.ReadString(Comon.CurrentCourse.Sign, "Run", "", AppDomain.CurrentDomain.BaseDirectory + "Run.ini");
                    if (string.IsNullOrEmpty(exePath))
                    {
                        if (DialogResult.Yes == MessageBox.Show(this, "请注意，\r\n     你去执行程序路径为空，\r\n   你真的打算交卷了吗？", "系统提示", MessageBoxButtons.YesNo))
                        {
                            OpenFileDialog openFile = new OpenFileDialog();
                            if (DialogResult.OK == openFile.ShowDialog())
                            {
                                FileManage.WritePrivateProfileString(Comon.CurrentCourse.Sign, "Run", openFile.FileName, AppDomain.CurrentDomain.BaseDirectory + "Run.ini");
                                exePath = openFile.FileName;

                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                // ShellExecute returns a value of 32 or less on failure. The file argument is
                // Comon.Volume plus FileName, and show command 1 opens the window normally. On
                // failure the stored path is blanked, so the next click asks for a program again.
                if (Common.ShellExecute(this.Handle, "open", exePath, Comon.Volume + "\\" + this.FileName, null, 1).ToInt32() <= 32)
                {
                    MessageBox.Show("请注意，\r\n   你没有安装相关办公软件，\r\n   请联系管理员！", "系统提示");
                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "Run.ini"))
                        FileManage.WritePrivateProfileString(Comon.CurrentCourse.Sign, "Run", "", AppDomain.CurrentDomain.BaseDirectory + "Run.ini");
                    return;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "系统提示");
            }
        }

        private void btnWenzi_Click(object sender, EventArgs e)
        {
            // Takes the first ExamDt row of the current ttype with up 0 and shows its fsolution
            // text in the Ansparse dialog.
            DataRow[] drs = this.ExamDt.Select("up=0 And ttype=" + this.ProbType.ToString());
            string strSolution = drs[0]["fsolution"].ToString();
            Ansparse arForm = new Ansparse(strSolution);
            arForm.ShowDialog();
        }

        private void btnshipin_Click(object sender, EventArgs e)
        {
            // Drops the menu just under the label, overlapping its bottom edge by 2 pixels.
            this.contextMenuStrip1.Show(this.btnshipin, new Point(0, this.btnshipin.Height - 2));
        }

        private void CompClick(object sender, HtmlElementEventArgs e)
        {
            this.lblRun_Click(null, null);
        }

        private void btnRecorde_Click(object sender, EventArgs e)
        {
            // Uses the first UserAnswer entry of the current ttype; its ResID keys the notes
            // dialog, and in btnCuoti_Click it keys the corrections dialog together with the
            // course Sign.
            TiMuInfo tim = Comon.UserAnswer.Find(o => o.ProblemTypeId == this.ProbType);
            new SystemControls.Common.BijiFrame(tim.ResID).ShowDialog();
        }

        private void btnCuoti_Click(object sender, EventArgs e)
        {
            TiMuInfo tim = Comon.UserAnswer.Find(o => o.ProblemTypeId == this.ProbType);
            new SystemControls.Common.ProblemSyn(tim.ResID, Comon.CurrentCourse.Sign).ShowDialog();
        }


        private void OnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // RemoveNotNumber strips the non-digits from ExamNumber before the conversion.
            // ProbType - 240 maps 241, 242 and 243 to Type 1, 2 and 3.
            int courseId = Convert.ToInt32(JFTUtility.StringTest.RemoveNotNumber(Comon.ExamNumber));
            string strUrl = "http://127.0.0.1:4321/BodyFrame.aspx?CourseId=" + courseId + "&Type=" + (ProbType - 240) + "&VolumeName=实操演示";
            try
            {
                // If RunIE throws, the same page opens in an ExplorerFrame window instead.
                JFTUtility.Common.RunIE(strUrl);
            }
            catch
            {
                new SystemControls.ExplorerFrame(strUrl).Show();
            }
        }

        private void DownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fixed address, opened with the same RunIE-then-ExplorerFrame fallback as the demo
            // item.
            string strUrl = "http://192.168.1.10:4321/cms/examsite/default.aspx?channel=108";
            try
            {
                JFTUtility.Common.RunIE(strUrl);
            }
            catch
            {
                new SystemControls.ExplorerFrame(strUrl).Show();
            }
        }
    }
}
