/*
 * Shows the single-choice questions of Comon.UserAnswer one at a time in a web browser, with a
 * card strip of numbered BtnCard buttons for jumping between them. Current holds the 1-based
 * number of the shown question. Each move sets Current first, then calls FindLab to redraw the
 * cards and the back/next arrows, then ReadQuestion to write that question's HTML. When the page
 * loads, its radio inputs and the "bSave" number element are wired to handlers. Those handlers
 * store the chosen answer, toggle the question's entry in Comon.Target, and, in practice mode,
 * update per-question record and memory rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FenbeTec.Properties;
using SystemHelpLibrary.Model;
using System.Diagnostics;
using SystemControls.Common;

namespace FenbeTec
{
    public partial class ChoiceFrm : BaseFrm
    {
        /// <summary>
        /// Builds each question's HTML page from a problem row.
        /// </summary>
        Htmls htmlModel = new Htmls();
        /// <summary>
        /// 1-based number of the shown question, matching a card's SetText; it runs from 1 up to
        /// the card count.
        /// </summary>
        int Current = 1;
        /// <summary>
        /// Record rows already touched while this form is open, keyed by ResId, so repeated answers
        /// count on from the in-memory totals and not from the first database read.
        /// </summary>
        List<JFT_Record> ListRecord = new List<JFT_Record>();
        /// <summary>
        /// Memory rows touched while this form is open, kept the same way as ListRecord.
        /// </summary>
        List<JFT_Memory> ListMemory = new List<JFT_Memory>();
        public ChoiceFrm()
        {
            InitializeComponent();
            // The matching unsubscribe is in ChoiceFrm_FormClosed; without it the static event
            // would keep calling into a closed form.
            SetTime.SetTimeEvent += new SetTime.SetTimeEventHandler(SetTime_SetTimeEvent);
            isCloseFrm = StateOfFormClose.None;
            if (!Comon.Practice)
            {
                // Outside practice mode the explain, note and correction buttons are hidden
                // together with their panel.
                pjiexi.Visible = false;
            }
        }

        private void ChoiceFrm_Load(object sender, EventArgs e)
        {
            if (Comon.iTerminal==-1)
            {
                // The note button only shows in practice mode, and only when Comon.iTerminal is
                // -1.
                btnBiji.Visible = Comon.Practice;
            }
            //键盘的操作;
            JFTUtility.Hook.Instance().SetHook();
            //装载题目
            ///目前只做单选;所以先算出单选的题目有多少;
            webBrowser1.Navigate(Comon.DefaultPath + Comon.ptmpHtmlPath);
            MaxWindows();
            // Mono stacks the docked pictureBox1 over these three buttons, where clicks never reach them.
            btnHelp.BringToFront(); btnProgress.BringToFront(); btnSave.BringToFront();
            //题型配置
            List<TiMuInfo> timus = Comon.UserAnswer.FindAll(o => o.ProblemTypeId == 1);
            // Cards are laid out 20 per row, 36 px apart, with rows 45 px apart. For example, i =
            // 25 falls in the second row at (180, 45).
            int x = 0, y = 0;
            for (int i = 0; i < timus.Count; i++)
            {
                if (i != 0)
                {
                    if (i % 20 == 0)
                    {
                        y += 45;
                        x = 0;
                    }
                }

                BtnCard lab = new BtnCard();
                lab.Location = new Point(x, y);
                lab.SetText = (i + 1).ToString();
                // The card text is its question number, and its Tag is the question's ResID. The
                // other handlers read both back from the card.
                lab.Tag = timus[i].ResID;
                lab.btnClick += new EventHandler(Card_Click);
                pDatika.Controls.Add(lab);
                x += 36;
            }
            // Redraws the cards for question 1 and shows it.
            BtnCard La = FindLab(Current.ToString());
            ReadQuestion(La.Tag.ToString(), La.SetText);
        }
        /// <summary>
        /// Fills the working area and centres pSetInfo across the form's width. A 1280 px width
        /// with the 372 px panel puts it at x = 454.
        /// </summary>
        void MaxWindows()
        {
            this.Location = new Point(0, 0);
            this.Size = new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);
            pSetInfo.Location = new Point((this.Width - pSetInfo.Width) / 2, 0);
        }
        void ReadQuestion(string ResId, string Text)
        { 
            // The style code is S for an unanswered question and B for an answered one. An R
            // prefix is added when the question's number is in Comon.Target. Target.Find returns 0
            // when the number is missing, and numbers start at 1, so 0 means the question is not
            // marked.
            string styleParam = "";
            if (Comon.UserAnswer.Find(o=>o.ResID == ResId).isAnswered)
            {
                styleParam = Comon.Target.Find(o => o == int.Parse(Text)) == 0 ? "B" : "RB";
            }
            else
            {
                styleParam = Comon.Target.Find(o => o == int.Parse(Text)) == 0 ? "S" : "RS";
            }

            DataTable dt_exam = new SystemHelpLibrary.BLL.JFT_Problem().GetProblemById(ResId);
            // Passes Current, not Text, as the number. This is why every caller updates Current
            // before calling here.
            string str = htmlModel.Create(dt_exam.Rows[0], Current, Comon.UserAnswer.Find(o=>o.ResID ==ResId).Answers, styleParam);
            //更改标签
            webBrowser1.Document.Write(str);
            this.webBrowser1.Refresh();
        }
        /// <summary>
        /// Sets the back and next arrows to their grey or active images for the first, last or a
        /// middle question. It then redraws every card's image from its answered and marked state,
        /// and returns the card whose text equals Text, or null if none does.
        /// </summary>
        BtnCard FindLab(string Text)
        {
            if (Text == "1")
            {
                btnBack.Image = Resources.gBack;
                btnBack.Cursor = Cursors.Default;
                btnNext.Image = Resources.bNext;
                btnNext.Cursor = Cursors.Hand;
            }
            else if (Text == this.pDatika.Controls.Count.ToString())
            {
                btnBack.Image = Resources.bBack;
                btnBack.Cursor = Cursors.Hand;
                btnNext.Image = Resources.GNext;
                btnNext.Cursor = Cursors.Default;
            }
            else
            {
                btnBack.Image = Resources.bBack;
                btnNext.Image = Resources.bNext;
                btnBack.Cursor = Cursors.Hand;
                btnNext.Cursor = Cursors.Hand;
            }

            BtnCard labVal=null;
            //先找到这个labVal;
            //把准备跳转下标的标签内的背景色修改了
            foreach (BtnCard lab in pDatika.Controls)
            {
                if (lab.SetText == Text)
                {
                    labVal = lab;//找到要跳转的值;
                    // The target card gets B when it is unanswered, while every other unanswered
                    // card gets S, so the current question stands out. Marked unanswered cards
                    // show RBRING either way.
                    if (labVal.IsAnswered)
                        labVal.SetImage = Comon.Target.Find(o => o == int.Parse(labVal.SetText)) == 0 ? Resources.G : Resources.RGRING;
                    else
                        labVal.SetImage = Comon.Target.Find(o => o == int.Parse(labVal.SetText)) == 0 ? Resources.B : Resources.RBRING;
                    continue;
                }
                if (lab.IsAnswered)
                    lab.SetImage = Comon.Target.Find(o => o == int.Parse(lab.SetText)) == 0 ? Resources.G : Resources.RGRING;
                else
                    lab.SetImage = Comon.Target.Find(o => o == int.Parse(lab.SetText)) == 0 ? Resources.S : Resources.RBRING;
            }
            return labVal;
        }
        /// <summary>
        /// Turns the first card numbered Text blue and flags it as answered.
        /// </summary>
        void SetLabBackColor(string Text)
        {
            foreach (BtnCard lab in pDatika.Controls)
            {
                if (lab.SetText == Text)
                {
                    lab.BottomColor = Color.Blue;
                    lab.IsAnswered = true;
                    break;
                }
            }
        }

        void SetTime_SetTimeEvent(string s)
        {
            lblTime.Text = s;
        }

        void Card_Click(object sender, EventArgs e)
        {
            BtnCard lab = sender as BtnCard;
            Current = Convert.ToInt32(lab.SetText);
            //由下标进行跳转
            BtnCard btn = FindLab(Current.ToString());
            ReadQuestion(btn.Tag.ToString(), btn.SetText);
        }

        private void btnShowHide_Click(object sender, EventArgs e)
        {
            if (bool.Parse(btnShowHide.Tag.ToString()))
            {
                pLeft.Visible = false;
                btnShowHide.Parent = this.panel3;
                btnShowHide.BringToFront();
                btnShowHide.Location = new Point(0, 51);
                btnShowHide.Tag = false;
                btnShowHide.Image = Resources.show;
            }
            else
            {
                pLeft.Visible = true;
                btnShowHide.Parent = pLeft;
                btnShowHide.BringToFront();
                btnShowHide.Location = new Point(172, 1);
                btnShowHide.Tag = true;
                btnShowHide.Image = Resources.Hide;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Unless isCloseFrm has been set to Close, closing is always cancelled. The progress
        /// dialog decides whether to hide this form and bring back the TipFrm and KaoShiUI forms
        /// that are already open.
        /// </summary>
        private void ChoiceFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isCloseFrm == StateOfFormClose.Close)
                return;
            //弹出答题卡;
            if (DialogResult.OK == new ProgressFrm(0).ShowDialog())
            {
                this.Hide();
                TipFrm tip = (TipFrm)Application.OpenForms[TipFrm.StaticName];
                tip.Show();
                KaoShiUI kfrm = (KaoShiUI)Application.OpenForms["KaoShiUI"];
                kfrm.Show();
                e.Cancel = true;
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// DocumentCompleted can fire for frames as well. Comparing against the browser's own Url
        /// handles only the top-level page.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.ToString() !=this.webBrowser1.Url.ToString())
                return;
            //设置事件
            ////获取所有的radio 并添加事件
            foreach (HtmlElement el in this.webBrowser1.Document.GetElementsByTagName("input"))
            {
                if(el.Name.Contains("radio"))
                el.Click += new HtmlElementEventHandler(RadioClick);
            }
            //题号点击事件
            HtmlElement lab = this.webBrowser1.Document.GetElementById("bSave");
            lab.Click += new HtmlElementEventHandler(ProbNoClick);
        }
        //点击试题序号事件;
        void ProbNoClick(object sender, HtmlElementEventArgs e)
        {
            HtmlElement obj = (HtmlElement)sender;
            string outerHtml = obj.OuterHtml;
            string styleValue = outerHtml.Substring(outerHtml.IndexOf("style=") + "style=".Length);
            styleValue = styleValue.Substring(0,styleValue.IndexOf("onclick"));
            bool isAdd = false;
            Image img = null;
            switch (styleValue)
            {
                //放置红色的标记;
                case "S":                    
                    obj.Style =obj.Style.Replace(styleValue, "RS");
                    img = Resources.RBRING;
                    isAdd = true;
                    break;
                case "RS":                    
                    isAdd = false;
                    obj.Style = obj.Style.Replace(styleValue, "S");
                    img = Resources.B;
                    break;
                case "B":                    
                    isAdd = true;
                    obj.Style = obj.Style.Replace(styleValue, "RB");
                    img = Resources.RGRING;
                    break;
                case "RB":                    
                    isAdd = false;
                    obj.Style = obj.Style.Replace(styleValue, "B");
                    img = Resources.G;
                    break;
            }
            // i is the question number when it is already marked and 0 otherwise. List.Remove
            // removes the value i, not an index.
            int i = Comon.Target.Find(o => o == int.Parse(obj.InnerHtml));
            if (isAdd)
            {
                ///添加
                Comon.Target.Add(int.Parse(obj.InnerHtml));
            }
            else
            {
                //移除
                Comon.Target.Remove(i);
            }
            // FindLab redraws every card first, so the new image is set after it to stay on the
            // current card.
            BtnCard labs = FindLab(Current.ToString());
            labs.SetImage = img;
        }

        void RadioClick(object sender, HtmlElementEventArgs e)
        {

            HtmlElement obj = (HtmlElement)sender;
            string outerHtml = obj.OuterHtml;
            string answerValue = outerHtml.Substring(outerHtml.IndexOf("value=\"") + "value=\"".Length);
            answerValue = answerValue.Substring(0, answerValue.IndexOf("\""));
            BtnCard lab = FindLab(Current.ToString());
            //放置用户属性值:
            TiMuInfo value = Comon.UserAnswer.Find(o=>o.ResID == lab.Tag.ToString());
            value.Answers = answerValue;
            value.isAnswered = true;
            //修改题号样式;
            lab.IsAnswered = true;
            //修改背景颜色
            HtmlElement labs = this.webBrowser1.Document.GetElementById("bSave");
            string labSty = labs.OuterHtml;
            string labStyValue = labSty.Substring(labSty.IndexOf("style=") + "style=".Length);
            //再把原来的样式替换;
            labStyValue = labStyValue.Substring(0, labStyValue.IndexOf("onclick"));
            // A 0 from Find means the question is not marked, so the plain answered style B and
            // image G are used. Otherwise RB and RGRING are used.
            if (Comon.Target.Find(o => o == int.Parse(lab.SetText)) == 0)
            {
                labs.Style = labs.Style.Replace(labStyValue, "B");
                lab.SetImage = Resources.G;
            }
            else
            {
                labs.Style = labs.Style.Replace(labStyValue, "RB");
                lab.SetImage = Resources.RGRING;    
            }
            if (Comon.Practice)
            {
                // Statistics are written only in practice mode, after the answer is stored in
                // Comon.UserAnswer, because both methods compare that stored answer with
                // Comon.TestAnswer.
                AddRecorder(value.ResID);
                AddMem(value.ResID);
            }
        }
        //显示提示内容;
        void ShowInfo()
        {
            HtmlElement ht = this.webBrowser1.Document.GetElementById("divHd");
            ht.Style =  "DISPLAY: block";
            ht = this.webBrowser1.Document.GetElementById("divAn");
            ht.Style = "DISPLAY: block";
        }
        //隐藏提示内容;
        void HideInfo()
        {
            HtmlElement ht = this.webBrowser1.Document.GetElementById("divHd");
            ht.Style = "DISPLAY: none";
            ht = this.webBrowser1.Document.GetElementById("divAn");
            ht.Style = "DISPLAY: none";
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Stays put on question 1. Current changes before FindLab and ReadQuestion, which both
            // depend on it.
            if (Current == 1)
                return;
            Current--;
            //先找到下标ID的LAB;
            BtnCard labVal = FindLab(Current.ToString());
            ReadQuestion(labVal.Tag.ToString(), labVal.SetText);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Stays put on the last question, whose number equals the card count in pDatika.
            if (Current == this.pDatika.Controls.Count)
                return;
            Current++;
            //先找到下标ID的LAB;
            BtnCard labVal = FindLab(Current.ToString());
            ReadQuestion(labVal.Tag.ToString(), labVal.SetText);
        }

        private void btnProgress_Click(object sender, EventArgs e)
        {
            new ProgressFrm(1).ShowDialog();
        }

        private void btnExplain_Click(object sender, EventArgs e)
        {
            //解析;
            if (Convert.ToInt32(btnExplain.Tag) ==0)
            {
                ShowInfo();
                btnExplain.Tag = 1;
            }
            else
            {
                HideInfo();
                btnExplain.Tag = 0;
            }
        }

        private void ChoiceFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the keyboard hook set in ChoiceFrm_Load and the timer subscription made in
            // the constructor.
            JFTUtility.Hook.Instance().UnHook();
            SetTime.SetTimeEvent -= new SetTime.SetTimeEventHandler(SetTime_SetTimeEvent);
        }

        /// <summary>
        /// 添加错误记录
        /// </summary>
        /// <param name="ResId"></param>
        void AddRecorder(string ResId)
        {
            // Reads the saved row for this question and Comon.ExamNumber. If ListRecord already
            // holds this question, the cached entry is used instead, so counts keep growing within
            // the session.
            JFT_Record entMod = new SystemHelpLibrary.BLL.JFT_Record().GetModelByIdAndExamNumber(ResId, Comon.ExamNumber);
            JFT_Record tempRecord;
            if (entMod != null)
            {
                //就更新
                tempRecord = ListRecord.Find(o => o.ResId.ToString() == ResId);
                if (tempRecord == null)
                {

                    tempRecord = entMod;
                    ListRecord.Add(tempRecord);
                }
            }
            else
            {
                tempRecord = ListRecord.Find(o => o.ResId.ToString() == ResId);
                if (tempRecord == null)
                {
                    //把状态带进来;
                    tempRecord = new JFT_Record()
                         {
                             ResId = Convert.ToInt32(ResId),
                             AddTime = DateTime.Now.ToString("yyyy-MM-dd"),
                             Totals = 0,
                             IfRight = true,
                             Wrongs = 0,
                             ExamId = Comon.ExamNumber
                         };
                    ListRecord.Add(tempRecord);
                }
            }
            //建立副本
            JFT_Record tempEnt = new JFT_Record()
            {
                ResId = tempRecord.ResId,
                AddTime = tempRecord.AddTime,
                Totals = tempRecord.Totals,
                IfRight =tempRecord.IfRight,
                Wrongs = tempRecord.Wrongs,
                ExamId = Comon.ExamNumber
            };
            TiMuInfo useranswer = Comon.UserAnswer.Find(o => o.ResID == ResId);
            TiMuInfo answer = Comon.TestAnswer.Find(o => o.ResID == ResId);
            // Each answer adds one to Totals, and a wrong one also adds one to Wrongs. For
            // example, Totals 3 and Wrongs 1 become 4 and 2, with IfRight false.
            if (useranswer.Answers == answer.Answers)
            {
                //正确
                tempEnt.Totals += 1;
                tempEnt.IfRight = true;
            }
            else
            {
                tempEnt.Totals += 1;
                tempEnt.IfRight = false;
                tempEnt.Wrongs += 1;
            }
            // The cached entry follows what is saved, so the next answer counts on from it.
            tempRecord.Totals = tempEnt.Totals;
            tempRecord.IfRight = tempEnt.IfRight;
            tempRecord.Wrongs = tempEnt.Wrongs;

            SystemHelpLibrary.BLL.JFT_Record bllRecord = new SystemHelpLibrary.BLL.JFT_Record();
            // Updates when a row exists for this question and exam, else inserts the copy.
            if (bllRecord.ExistsByResidAndExamId(ResId, Comon.ExamNumber))
            {
                bllRecord.UpdateModel(tempEnt);
            }
            else
                bllRecord.InsertModel(tempEnt);
        }
        /// <summary>
        /// Keeps a per-question step count that grows by one for each wrong answer. A first-seen
        /// question starts at 0, and rows come from the database or from ListMemory as in
        /// AddRecorder.
        /// </summary>
        void AddMem(string ResId)
        {
            JFT_Memory memModel = new SystemHelpLibrary.BLL.JFT_Memory().GetModel(ResId);
            JFT_Memory tempMem;
            if (memModel != null)
            {
                //就更新
                tempMem = ListMemory.Find(o => o.ResId.ToString() == ResId);
                if (tempMem == null)
                {

                    tempMem = memModel;
                    ListMemory.Add(tempMem);
                }
            }
            else
            {
                tempMem = ListMemory.Find(o => o.ResId.ToString() == ResId);
                if (tempMem == null)
                {
                    //把状态带进来;
                    tempMem = new JFT_Memory()
                         {
                             ResId = Convert.ToInt32(ResId),
                             AddTime = DateTime.Now.ToString("yyyy-MM-dd"),
                             MemoryStep = 0
                         };
                    ListMemory.Add(tempMem);
                }
            }
            //建立副本
            JFT_Memory reMem = new JFT_Memory()
                {
                    ResId = tempMem.ResId,
                    AddTime = tempMem.AddTime,
                    MemoryStep = tempMem.MemoryStep
                };
            TiMuInfo useranswer = Comon.UserAnswer.Find(o => o.ResID == ResId);
            TiMuInfo answer = Comon.TestAnswer.Find(o => o.ResID == ResId);
            // A correct answer returns before any write, so nothing is inserted or updated. For
            // example, a wrong answer turns step 2 into 3 in both the cache and the saved row.
            if (useranswer.Answers == answer.Answers)
            {
                //正确
                return;
            }
            else
            {
                reMem.MemoryStep += 1;
                tempMem.MemoryStep = reMem.MemoryStep;
            }

            SystemHelpLibrary.BLL.JFT_Memory bllMemory = new SystemHelpLibrary.BLL.JFT_Memory();
            if (bllMemory.Exists(ResId))
            {
                bllMemory.update(reMem);
            }
            else
                bllMemory.Insert(reMem);
        }

        private void btnBiji_Click(object sender, EventArgs e)
        {
            //笔记;
            BtnCard labVal = FindLab(Current.ToString());
            // Opens the note dialog for the shown question's ResID.
            new BijiFrame(labVal.Tag.ToString()).ShowDialog();
        }

        private void BtnJiucuo_Click(object sender, EventArgs e)
        {
            //纠错
            BtnCard labVal = FindLab(Current.ToString());
            // Opens the correction dialog with the shown question's ResID and the current course's
            // Sign.
            new ProblemSyn(labVal.Tag.ToString(), Comon.CurrentCourse.Sign).ShowDialog();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Shell("Help/Index.html");
        }

        /// <summary>
        /// Opens a file under the application's base directory in udcbrowser.exe. The whole path is
        /// wrapped in quotes so a directory containing spaces reaches the program as one argument.
        /// </summary>
        private static void Shell(string path)
        {
            Process p = new Process();
            ProcessStartInfo info = new ProcessStartInfo()
            {
                FileName = "udcbrowser.exe",
                WindowStyle = ProcessWindowStyle.Maximized,
                CreateNoWindow = true,
                ErrorDialog = false,
                //设置要执行的参数，路径要是绝对路径。这里就相当于命令方式   
                Arguments = "\"" + AppDomain.CurrentDomain.BaseDirectory + path + "\""
            };
            p.StartInfo = info;
            p.Start();
        }

    }
}
