/*
 * Runs an exam countdown in a thin, full-width strip form, loads course and exam settings into the
 * shared Comon state, and opens the KaoShiUI working form. A once-a-second timer updates the time
 * label, reports each new text through SetTime.OnTimeChange, warns at 300 seconds left and submits
 * automatically at zero. The strip's labels act as buttons: they hide or show KaoShiUI, call its
 * student-folder handler, open progress and help, or submit. Load relies on the Sign, exam number,
 * Paras and Practice flag that the five-argument constructor writes. The parameterless constructor
 * sets Practice false, so Load skips the course lookup.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SystemHelpLibrary.Model;
using SystemHelpLibrary.BLL;
using System.Diagnostics;

namespace FenbeTec
{
    public class TipFrm : BaseFrm
    {
        public static string StaticName = "TipFrm";
        private System.ComponentModel.IContainer components = null;
        private PictureBox picNCRE;
        private Label lblShowHide;
        private Label lblProgress;
        private Label lblHelp;
        private Label lblSubmit;
        private Label lblStudentFolder;
        private PictureBox picHead;
        private PictureBox picTime;
        private Label lblTime;
        private Label lblZhunKaoZhen;
        private Label lblTitle;
        private Panel pSetInfo;

        /// <summary>
        /// Set only by the five-argument constructor. In practice mode Load closes the form at once
        /// unless this equals "Show".
        /// </summary>
        private string Paras = "";
        /// <summary>
        /// Each constructor creates this before InitializeComponent. It starts only at the end of
        /// Load, after KaoShiUI is open.
        /// </summary>
        Timer timer1;
        /// <summary>
        /// Runs once: its handler stops it on the first tick. The 10 ms interval defers the unpack
        /// work until after Load has returned.
        /// </summary>
        private Timer unpackTimer = new Timer();


        /// <summary>
        /// Load assigns a new KaoShiUI here. ShowHide replaces it with whatever open form is named
        /// "KaoShiUI".
        /// </summary>
        public KaoShiUI operModel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TipFrm));
            this.picNCRE = new PictureBox();
            this.lblShowHide = new Label();
            this.lblProgress = new Label();
            this.lblHelp = new Label();
            this.lblSubmit = new Label();
            this.lblStudentFolder = new Label();
            this.picHead = new PictureBox();
            this.picTime = new PictureBox();
            this.lblTime = new Label();
            this.lblZhunKaoZhen = new Label();
            this.lblTitle = new Label();
            this.pSetInfo = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picNCRE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTime)).BeginInit();
            this.pSetInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // picNCRE
            // 
            this.picNCRE.Image = global::FenbeTec.Properties.Resources.NCRE;
            this.picNCRE.Location = new Point(0, 6);
            this.picNCRE.Name = "picNCRE";
            this.picNCRE.Size = new Size(72, 34);
            this.picNCRE.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picNCRE.TabIndex = 0;
            this.picNCRE.TabStop = false;
            // 
            // lblShowHide
            // 
            this.lblShowHide.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblShowHide.Cursor = Cursors.Hand;
            this.lblShowHide.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblShowHide.ForeColor = Color.White;
            this.lblShowHide.Image = global::FenbeTec.Properties.Resources.Green;
            this.lblShowHide.Location = new Point(1049, 8);
            this.lblShowHide.Name = "lblShowHide";
            this.lblShowHide.Size = new Size(83, 29);
            this.lblShowHide.TabIndex = 1;
            this.lblShowHide.Tag = "True";
            this.lblShowHide.Text = "æ˜¾ç¤ºç•Œé¢";
            this.lblShowHide.TextAlign = ContentAlignment.MiddleCenter;
            this.lblShowHide.Click += new EventHandler(this.lblShowHide_Click);
            // 
            // lblProgress
            // 
            this.lblProgress.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblProgress.Cursor = Cursors.Hand;
            this.lblProgress.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblProgress.ForeColor = Color.White;
            this.lblProgress.Image = global::FenbeTec.Properties.Resources.blue;
            this.lblProgress.Location = new Point(1132, 8);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new Size(83, 29);
            this.lblProgress.TabIndex = 1;
            this.lblProgress.Text = "Progress";
            this.lblProgress.TextAlign = ContentAlignment.MiddleCenter;
            this.lblProgress.Click += new EventHandler(this.lblProgress_Click);
            // 
            // lblHelp
            // 
            this.lblHelp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblHelp.Cursor = Cursors.Hand;
            this.lblHelp.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblHelp.ForeColor = Color.White;
            this.lblHelp.Image = global::FenbeTec.Properties.Resources.blue;
            this.lblHelp.Location = new Point(1215, 8);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new Size(83, 29);
            this.lblHelp.TabIndex = 1;
            this.lblHelp.Text = "Help";
            this.lblHelp.TextAlign = ContentAlignment.MiddleCenter;
            this.lblHelp.Click += new EventHandler(this.lblHelp_Click);
            // 
            // lblSubmit
            // 
            this.lblSubmit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblSubmit.Cursor = Cursors.Hand;
            this.lblSubmit.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblSubmit.ForeColor = Color.White;
            this.lblSubmit.Image = global::FenbeTec.Properties.Resources.blue;
            this.lblSubmit.Location = new Point(1298, 8);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.Size = new Size(83, 29);
            this.lblSubmit.TabIndex = 1;
            this.lblSubmit.Text = "Submit";
            this.lblSubmit.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSubmit.Click += new EventHandler(this.lblSubmit_Click);
            // 
            // lblStudentFolder
            // 
            this.lblStudentFolder.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblStudentFolder.Cursor = Cursors.Hand;
            this.lblStudentFolder.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblStudentFolder.ForeColor = Color.White;
            this.lblStudentFolder.Image = global::FenbeTec.Properties.Resources.blue;
            this.lblStudentFolder.Location = new Point(966, 8);
            this.lblStudentFolder.Name = "lblStudentFolder";
            this.lblStudentFolder.Size = new Size(83, 29);
            this.lblStudentFolder.TabIndex = 1;
            this.lblStudentFolder.Text = "Student Folder";
            this.lblStudentFolder.TextAlign = ContentAlignment.MiddleCenter;
            this.lblStudentFolder.Click += new EventHandler(this.lblStudentFolder_Click);
            // 
            // picHead
            // 
            this.picHead.Image = global::FenbeTec.Properties.Resources.Head;
            this.picHead.Location = new Point(10, 4);
            this.picHead.Name = "picHead";
            this.picHead.Size = new Size(41, 32);
            this.picHead.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picHead.TabIndex = 2;
            this.picHead.TabStop = false;
            // 
            // picTime
            // 
            this.picTime.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.picTime.Image = global::FenbeTec.Properties.Resources.Time;
            this.picTime.Location = new Point(850, 8);
            this.picTime.Name = "picTime";
            this.picTime.Size = new Size(35, 31);
            this.picTime.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picTime.TabIndex = 2;
            this.picTime.TabStop = false;
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblTime.AutoSize = true;
            this.lblTime.BackColor = Color.Transparent;
            this.lblTime.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblTime.ForeColor = Color.White;
            this.lblTime.Location = new Point(891, 16);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(55, 14);
            this.lblTime.TabIndex = 3;
            this.lblTime.Text = "120:00";
            // 
            // lblZhunKaoZhen
            // 
            this.lblZhunKaoZhen.AutoSize = true;
            this.lblZhunKaoZhen.BackColor = Color.Transparent;
            this.lblZhunKaoZhen.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblZhunKaoZhen.ForeColor = Color.White;
            this.lblZhunKaoZhen.Location = new Point(57, 12);
            this.lblZhunKaoZhen.Name = "lblZhunKaoZhen";
            this.lblZhunKaoZhen.Size = new Size(135, 14);
            this.lblZhunKaoZhen.TabIndex = 3;
            this.lblZhunKaoZhen.Text = "zuji997";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("宋体", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(82, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(180, 19);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "Exam Practice";
            // 
            // pSetInfo
            // 
            this.pSetInfo.BackColor = Color.Transparent;
            this.pSetInfo.Controls.Add(this.picHead);
            this.pSetInfo.Controls.Add(this.lblZhunKaoZhen);
            this.pSetInfo.Location = new Point(407, 2);
            this.pSetInfo.Name = "pSetInfo";
            this.pSetInfo.Size = new Size(200, 35);
            this.pSetInfo.TabIndex = 4;
            // 
            // TipFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.BackgroundImage = global::FenbeTec.Properties.Resources.TipsFrm;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1382, 45);
            this.Controls.Add(this.pSetInfo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.picTime);
            this.Controls.Add(this.lblSubmit);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.lblStudentFolder);
            this.Controls.Add(this.lblShowHide);
            this.Controls.Add(this.picNCRE);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TipFrm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.TipFrm_Load);
            this.FormClosed += new FormClosedEventHandler(this.TipFrm_FormClosed);
            this.KeyDown += new KeyEventHandler(this.TipFrm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picNCRE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTime)).EndInit();
            this.pSetInfo.ResumeLayout(false);
            this.pSetInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public TipFrm()
        {
            timer1 = new Timer();
            InitializeComponent();


            // 60 * 120 = 7200 seconds, matching the designer's "120:00". This constructor loads no
            // exam, so it counts its own closure.
            int TestTimeleft = 60 * 120;
            timer1.Interval = 1 * 1000;  //1000ms
            timer1.Tick += (sender, args) =>
            {
                TestTimeleft--;
                // Minutes come from integer division and seconds from the remainder; 7199 seconds
                // gives "119:59".
                lblTime.Text = string.Format("{0}:{1}", TestTimeleft / 60, TestTimeleft % 60);
                SetTime.OnTimeChange(lblTime.Text);

                // An equality test, so the warning appears once, on the tick that reaches 300.
                if (TestTimeleft == 300)
                {
                    MessageBox.Show(this, "è¯•ç€ç»“æŸå‰äº”åˆ†é’Ÿï¼Œè¯·å¸„ç”Ÿæžšæ—¶é—´ï¼Œæ³¨æ„ä¿å­˜ä½œç­”ï¼", "æç¤º");
                }
                // At zero the timer stops first, so the submit path cannot be re-entered by later
                // ticks. The submit then goes on even if its progress dialog is cancelled.
                if (TestTimeleft <= 0)
                {
                    timer1.Enabled = false;
                    lblSubmit_Click(null, null);
                }
            };
            // With Practice false, Load skips both the Paras check and the database reads.
            Comon.Practice = false;

        }
        public TipFrm(string ExamNumber, string Sign, bool IsActived, string Paras, Form MainFrm)
        {
            timer1 = new Timer();
            InitializeComponent();


            timer1.Interval = 1 * 1000;  //1000ms
            // Same countdown as the parameterless constructor, but on the shared
            // Comon.TestTimeleft. Load seeds that value from the exam's Time.
            timer1.Tick += (sender, args) =>
                {
                    Comon.TestTimeleft--;
                    lblTime.Text = string.Format("{0}:{1}", Comon.TestTimeleft / 60, Comon.TestTimeleft % 60);
                    SetTime.OnTimeChange(lblTime.Text);

                    if (Comon.TestTimeleft == 300)
                    {
                        MessageBox.Show(this, "è¯•ç€ç»“æŸå‰äº”åˆ†é’Ÿï¼Œè¯·å¸„ç”Ÿæžšæ—¶é—´ï¼Œæ³¨æ„ä¿å­˜ä½œç­”ï¼", "æç¤º");
                    }
                    if (Comon.TestTimeleft <= 0)
                    {
                        timer1.Enabled = false;
                        lblSubmit_Click(null, null);
                    }
                };

            Comon.CurrentCourse.Sign = Sign;
            try
            {
                // A Sign like "ABC|3" gives Sign "ABC" and iTerminal 3. Without a '|' the whole
                // string stays as Sign and iTerminal is left unchanged. A non-numeric suffix or a
                // null Sign lands in the catch and sets -1.
                string[] split = Sign.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (split.Length > 1)
                {
                    Comon.iTerminal = int.Parse(split[1]);
                    Comon.CurrentCourse.Sign = split[0];
                }
            }
            catch
            {
                Comon.iTerminal = -1;
            }

            Comon.CurrentCourse.IsActive = IsActived;
            this.Paras = Paras;
            Comon.ExamNumber = ExamNumber;
            Comon.MainFrm = MainFrm;


            unpackTimer.Interval = 10;
            // Clears and recreates the image folder under Comon.Volume, then extracts
            // Ncre\<Sign>\<ExamNumber>.Rar into it. It then resets the base directory's file
            // folder and moves files into it through SystemHelp.MoveTwoMsStandardFiles.
            unpackTimer.Tick += new EventHandler((sender, e) =>
            {
                // Stopped first so a slow unpack cannot be re-entered by the next 10 ms tick.
                unpackTimer.Stop();

                JFTUtility.FileManage.DirectoryDeleted(Comon.Volume + "\\image");
                JFTUtility.FileManage.CreateDirectory(Comon.Volume + "\\image");
                JFTUtility.FileManage.UnRar(AppDomain.CurrentDomain.BaseDirectory + "Ncre\\" + Comon.CurrentCourse.Sign + "\\" + Comon.ExamNumber + ".Rar", Comon.Volume + "\\image");
                JFTUtility.FileManage.DirectoryDeleted(AppDomain.CurrentDomain.BaseDirectory + "file");
                JFTUtility.FileManage.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "file");
                SystemHelp.MoveTwoMsStandardFiles(Comon.Volume + "\\image", AppDomain.CurrentDomain.BaseDirectory + "file");
            });
            Comon.Practice = true;

        }


        private void TipFrm_Load(object sender, EventArgs e)
        {
            unpackTimer.Start();
            // Practice mode without "Show" closes the form with the Exit state before any UI or
            // timer is set up.
            if (Paras != "Show" && Comon.Practice)
            {
                isCloseFrm = StateOfFormClose.Exit;
                Close();
                return;
            }
            if (Comon.Practice)
            {
                // Points SqliteHelper's shared connection string at the course database. Only the
                // first Course row is read, so an empty table throws at Rows[0].
                SystemHelpLibrary.SqliteHelper.ConStr = System.AppDomain.CurrentDomain.BaseDirectory + "Ncre\\" + Comon.CurrentCourse.Sign + "\\" + Comon.Config.SqliteDbFileName;
                DataTable dt = SystemHelpLibrary.SqliteHelper.ExecuteDataSet("SELECT * FROM [Course]");
                Comon.CurrentCourse.Name = dt.Rows[0]["Name"].ToString();
                Comon.CurrentCourse.Css = dt.Rows[0]["Csss"].ToString();
                Comon.zhunkaozheng = "zuji997";

                SystemHelpLibrary.Model.JFT_Exam exam = new SystemHelpLibrary.BLL.JFT_Exam().GetModelByNumber(Comon.ExamNumber);
                // Taken as seconds, which is how the tick's /60 and %60 treat it.
                Comon.TestTimeleft = exam.Time;
                Comon.ProblemTypeS = new SystemHelpLibrary.BLL.JFT_ProblemType().GetModels();
            }


            //设定位置
            this.Location = new Point(0, 0);
            // Keeps the designer height of 45 and widens the strip to the working area.
            this.Size = new Size(SystemInformation.WorkingArea.Width, this.Height);

            // The gap between the title's right edge and picTime's left edge. At width 1382, with
            // the title ending at 262 and picTime at 850, space is 588 and pSetInfo lands at 262 +
            // (588 - 200) / 2 = 456.
            int space = this.Width - (lblTitle.Location.X + lblTitle.Width + (this.Width - picTime.Location.X));
            pSetInfo.Location = new Point(lblTitle.Location.X + lblTitle.Width + (space - pSetInfo.Width) / 2, pSetInfo.Location.Y);

            operModel = new KaoShiUI();
            operModel.Show();
            timer1.Start();
        }

        private void lblShowHide_Click(object sender, EventArgs e)
        {
            // The designer sets Tag to the string "True", and Convert.ToBoolean parses it.
            // ShowHide then stores real bools that flip on each click.
            ShowHide(Convert.ToBoolean(lblShowHide.Tag));
        }

        public void ShowHide(Boolean isShow)
        {
            operModel = (KaoShiUI)Application.OpenForms["KaoShiUI"];
            if (isShow)
            {
                lblShowHide.Text = "éšè—ç•Œé¢";
                lblShowHide.Tag = false;
                operModel.Hide();
            }
            else
            {
                lblShowHide.Text = "æ˜¾ç¤ºç•Œé¢";
                lblShowHide.Tag = true;
                operModel.Show();
            }
        }

        public delegate void DeleStudentFolder(object sender, EventArgs e);
        private void lblStudentFolder_Click(object sender, EventArgs e)
        {
            KaoShiUI operModel = (KaoShiUI)Application.OpenForms["KaoShiUI"];
            // Calls KaoShiUI's public handler directly, passing a new Button named "Button5" as
            // the sender.
            DeleStudentFolder de = new DeleStudentFolder(operModel.btnStudentFolder_Click);
            de.Invoke(new Button() { Name = "Button5" }, e);
        }

        private void TipFrm_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Alt exactly. Ctrl+Alt+F4 carries Control|Alt and is not marked
            // handled.
            if (e.KeyCode == Keys.F4 && e.Modifiers == Keys.Alt)
                e.Handled = true;
        }

        private void lblSubmit_Click(object sender, EventArgs e)
        {

            // The countdown pauses while the confirm dialog is open, so it cannot submit again
            // under it. Cancelling leaves everything open and the countdown running again. A
            // timed-out submit arrives here with null arguments and submits whatever the answer.
            timer1.Enabled = false;
            using (ProgressFrm confirm = new ProgressFrm(2))
            {
                if (confirm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel && sender != null)
                {
                    timer1.Enabled = true;
                    return;
                }
            }
            // Asked only after the confirm step has gone through. The answer decides between the
            // results form and a plain exit.
            DialogResult result = MessageBox.Show(this, "æ˜¯å¦æŸ¥çœ‹ç­”æ¡ˆå’Œè§£æžè¿›è¡Œè‡ªæˆ‘è¯„åˆ†ï¼Ÿ", "æç¤º", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any open ChoiceFrm is closed with the Close state before KaoShiUI.
            ChoiceFrm ChoiceFrm = (ChoiceFrm)Application.OpenForms["ChoiceFrm"];
            if (ChoiceFrm != null)
            {
                ChoiceFrm.isCloseFrm = StateOfFormClose.Close;
                ChoiceFrm.Close();
            }
            KaoShiUI operModel = (KaoShiUI)Application.OpenForms["KaoShiUI"];
            operModel.isCloseFrm = StateOfFormClose.Close;
            operModel.Close();
            if (result == DialogResult.Yes)
            {
                // The closed KaoShiUI object is still referenced here, so its ExamDt can still be
                // passed to the results form.
                new ExamRerultFrm(operModel.ExamDt).Show();
                isCloseFrm = StateOfFormClose.Close;
            }
            else
            {
                // Answering No sets Exit, and no results form is opened.
                isCloseFrm = StateOfFormClose.Exit;
            }
            this.Close();

        }

        private void lblProgress_Click(object sender, EventArgs e)
        {
            // Shown modally and disposed when it closes. The countdown keeps ticking meanwhile.
            using (ProgressFrm progress = new ProgressFrm(1))
                progress.ShowDialog();
        }

        /// <summary>
        /// This empty override replaces BaseFrm's mouse-down handling for this form.
        /// </summary>
        public override void BaseFrm_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void lblHelp_Click(object sender, EventArgs e)
        {
            Shell("æ“ä½œæŒ‡å—.txt");
        }
        /// <summary>
        /// Opens the file, resolved against the application base directory, in Notepad, maximized.
        /// Disposing the Process object releases only the handle and does not wait for Notepad or
        /// end it.
        /// </summary>
        private static void Shell(string path)
        {
            Process p = new Process();
            ProcessStartInfo s = new ProcessStartInfo("Notepad.exe");
            s.WindowStyle = ProcessWindowStyle.Maximized;
            s.CreateNoWindow = true;
            s.ErrorDialog = false;
            s.Arguments = AppDomain.CurrentDomain.BaseDirectory + path;
            p.StartInfo = s;
            p.Start();
            p.Dispose();
        }

        private void TipFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
    }
}
