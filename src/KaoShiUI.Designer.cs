namespace FenbeTec
{
    partial class KaoShiUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KaoShiUI));
            this.btnChoice = new FenbeTec.ExamBtn();
            this.btnWord = new FenbeTec.ExamBtn();
            this.btnExcel = new FenbeTec.ExamBtn();
            this.btnPPT = new FenbeTec.ExamBtn();
            this.pMain = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pUnder = new System.Windows.Forms.Panel();
            this.lblNo = new System.Windows.Forms.Label();
            this.pTop = new System.Windows.Forms.Panel();
            this.pTopRight = new System.Windows.Forms.Panel();
            this.pRight = new System.Windows.Forms.Panel();
            this.btnWenzi = new System.Windows.Forms.Label();
            this.btnCuoti = new System.Windows.Forms.Label();
            this.btnshipin = new System.Windows.Forms.Label();
            this.btnRecorde = new System.Windows.Forms.Label();
            this.lblRun = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnStudentFolder = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pUnder.SuspendLayout();
            this.pTop.SuspendLayout();
            this.pTopRight.SuspendLayout();
            this.pRight.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnChoice
            //
            this.btnChoice.BackColor = System.Drawing.Color.White;
            this.btnChoice.Location = new System.Drawing.Point(0, 16);
            this.btnChoice.Name = "btnChoice";
            this.btnChoice.SetBackColor = System.Drawing.Color.White;
            this.btnChoice.SetContext = "选择题";
            this.btnChoice.SetForeColor = System.Drawing.SystemColors.ControlText;
            this.btnChoice.SetImage = ((System.Drawing.Image)(resources.GetObject("btnChoice.SetImage")));
            this.btnChoice.Sign = null;
            this.btnChoice.Size = new System.Drawing.Size(100, 85);
            this.btnChoice.TabIndex = 0;
            // 
            // btnWord
            //
            this.btnWord.BackColor = System.Drawing.Color.Transparent;
            this.btnWord.ForeColor = System.Drawing.Color.White;
            this.btnWord.Location = new System.Drawing.Point(101, 16);
            this.btnWord.Name = "btnWord";
            this.btnWord.SetBackColor = System.Drawing.Color.Transparent;
            this.btnWord.SetContext = "Word文件操作";
            this.btnWord.SetForeColor = System.Drawing.Color.White;
            this.btnWord.SetImage = global::FenbeTec.Properties.Resources.C1;
            this.btnWord.Sign = null;
            this.btnWord.Size = new System.Drawing.Size(100, 85);
            this.btnWord.TabIndex = 0;
            // 
            // btnExcel
            //
            this.btnExcel.BackColor = System.Drawing.Color.Transparent;
            this.btnExcel.ForeColor = System.Drawing.Color.White;
            this.btnExcel.Location = new System.Drawing.Point(206, 16);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.SetBackColor = System.Drawing.Color.Transparent;
            this.btnExcel.SetContext = "Excel文件操作";
            this.btnExcel.SetForeColor = System.Drawing.Color.White;
            this.btnExcel.SetImage = global::FenbeTec.Properties.Resources.C2;
            this.btnExcel.Sign = null;
            this.btnExcel.Size = new System.Drawing.Size(100, 85);
            this.btnExcel.TabIndex = 0;
            // 
            // btnPPT
            //
            this.btnPPT.BackColor = System.Drawing.Color.Transparent;
            this.btnPPT.ForeColor = System.Drawing.Color.White;
            this.btnPPT.Location = new System.Drawing.Point(311, 16);
            this.btnPPT.Name = "btnPPT";
            this.btnPPT.SetBackColor = System.Drawing.Color.Transparent;
            this.btnPPT.SetContext = "PPT文件操作";
            this.btnPPT.SetForeColor = System.Drawing.Color.White;
            this.btnPPT.SetImage = global::FenbeTec.Properties.Resources.C3;
            this.btnPPT.Sign = null;
            this.btnPPT.Size = new System.Drawing.Size(100, 85);
            this.btnPPT.TabIndex = 0;
            // 
            // pMain
            // 
            this.pMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pMain.Controls.Add(this.webBrowser1);
            this.pMain.Controls.Add(this.pictureBox1);
            this.pMain.Controls.Add(this.pUnder);
            this.pMain.Controls.Add(this.pTop);
            this.pMain.Location = new System.Drawing.Point(0, 100);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(806, 487);
            this.pMain.TabIndex = 1;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 33);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(806, 411);
            this.webBrowser1.TabIndex = 3;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 444);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(806, 3);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // pUnder
            // 
            this.pUnder.Controls.Add(this.lblNo);
            this.pUnder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pUnder.Location = new System.Drawing.Point(0, 447);
            this.pUnder.Name = "pUnder";
            this.pUnder.Size = new System.Drawing.Size(806, 40);
            this.pUnder.TabIndex = 1;
            this.pUnder.Visible = false;
            // 
            // lblNo
            // 
            this.lblNo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNo.Image = global::FenbeTec.Properties.Resources.B;
            this.lblNo.Location = new System.Drawing.Point(13, -1);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(36, 40);
            this.lblNo.TabIndex = 0;
            this.lblNo.Text = "A";
            this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.pTopRight);
            this.pTop.Controls.Add(this.lblRun);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(806, 33);
            this.pTop.TabIndex = 0;
            // 
            // pTopRight
            // 
            this.pTopRight.Controls.Add(this.pRight);
            this.pTopRight.Controls.Add(this.btnRecorde);
            this.pTopRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pTopRight.Location = new System.Drawing.Point(430, 0);
            this.pTopRight.Name = "pTopRight";
            this.pTopRight.Size = new System.Drawing.Size(376, 33);
            this.pTopRight.TabIndex = 4;
            // 
            // pRight
            // 
            this.pRight.Controls.Add(this.btnWenzi);
            this.pRight.Controls.Add(this.btnCuoti);
            this.pRight.Controls.Add(this.btnshipin);
            this.pRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pRight.Location = new System.Drawing.Point(102, 0);
            this.pRight.Name = "pRight";
            this.pRight.Size = new System.Drawing.Size(274, 33);
            this.pRight.TabIndex = 0;
            // 
            // btnWenzi
            // 
            this.btnWenzi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWenzi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWenzi.ForeColor = System.Drawing.Color.White;
            this.btnWenzi.Image = global::FenbeTec.Properties.Resources.blue;
            this.btnWenzi.Location = new System.Drawing.Point(2, 1);
            this.btnWenzi.Name = "btnWenzi";
            this.btnWenzi.Size = new System.Drawing.Size(83, 29);
            this.btnWenzi.TabIndex = 4;
            this.btnWenzi.Text = "试题原文";
            this.btnWenzi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnWenzi.Click += new System.EventHandler(this.btnWenzi_Click);
            // 
            // btnCuoti
            // 
            this.btnCuoti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCuoti.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCuoti.ForeColor = System.Drawing.Color.White;
            this.btnCuoti.Image = global::FenbeTec.Properties.Resources.blue;
            this.btnCuoti.Location = new System.Drawing.Point(188, 1);
            this.btnCuoti.Name = "btnCuoti";
            this.btnCuoti.Size = new System.Drawing.Size(83, 29);
            this.btnCuoti.TabIndex = 3;
            this.btnCuoti.Text = "错题订正";
            this.btnCuoti.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCuoti.Click += new System.EventHandler(this.btnCuoti_Click);
            // 
            // btnshipin
            // 
            this.btnshipin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnshipin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnshipin.ForeColor = System.Drawing.Color.White;
            this.btnshipin.Image = global::FenbeTec.Properties.Resources.blue;
            this.btnshipin.Location = new System.Drawing.Point(95, 1);
            this.btnshipin.Name = "btnshipin";
            this.btnshipin.Size = new System.Drawing.Size(83, 29);
            this.btnshipin.TabIndex = 3;
            this.btnshipin.Text = "视频教学";
            this.btnshipin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnshipin.Click += new System.EventHandler(this.btnshipin_Click);
            // 
            // btnRecorde
            // 
            this.btnRecorde.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecorde.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecorde.ForeColor = System.Drawing.Color.White;
            this.btnRecorde.Image = global::FenbeTec.Properties.Resources.blue;
            this.btnRecorde.Location = new System.Drawing.Point(15, 2);
            this.btnRecorde.Name = "btnRecorde";
            this.btnRecorde.Size = new System.Drawing.Size(83, 29);
            this.btnRecorde.TabIndex = 3;
            this.btnRecorde.Text = "答题笔记";
            this.btnRecorde.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRecorde.Visible = false;
            this.btnRecorde.Click += new System.EventHandler(this.btnRecorde_Click);
            // 
            // lblRun
            // 
            this.lblRun.ForeColor = System.Drawing.Color.White;
            this.lblRun.Image = global::FenbeTec.Properties.Resources.blue;
            this.lblRun.Location = new System.Drawing.Point(2, 2);
            this.lblRun.Name = "lblRun";
            this.lblRun.Size = new System.Drawing.Size(83, 29);
            this.lblRun.TabIndex = 0;
            this.lblRun.Tag = "true";
            this.lblRun.Text = "题型选择";
            this.lblRun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRun.Click += new System.EventHandler(this.lblRun_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox1.ForeColor = System.Drawing.Color.White;
            this.checkBox1.Location = new System.Drawing.Point(704, 13);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(84, 16);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "窗口置顶";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btnStudentFolder
            // 
            this.btnStudentFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStudentFolder.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStudentFolder.Location = new System.Drawing.Point(702, 39);
            this.btnStudentFolder.Name = "btnStudentFolder";
            this.btnStudentFolder.Size = new System.Drawing.Size(92, 57);
            this.btnStudentFolder.TabIndex = 3;
            this.btnStudentFolder.Tag = "";
            this.btnStudentFolder.Text = "练习台";
            this.btnStudentFolder.UseVisualStyleBackColor = true;
            this.btnStudentFolder.Click += new System.EventHandler(this.btnStudentFolder_Click);
            // 
            // contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OnlineToolStripMenuItem,
            this.DownloadToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            // 
            // OnlineToolStripMenuItem
            //
            this.OnlineToolStripMenuItem.Name = "OnlineToolStripMenuItem";
            this.OnlineToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.OnlineToolStripMenuItem.Text = "实操教学演示";
            this.OnlineToolStripMenuItem.Click += new System.EventHandler(this.OnlineToolStripMenuItem_Click);
            // 
            // DownloadToolStripMenuItem
            //
            this.DownloadToolStripMenuItem.Name = "DownloadToolStripMenuItem";
            this.DownloadToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.DownloadToolStripMenuItem.Text = "实训题库下载";
            this.DownloadToolStripMenuItem.Click += new System.EventHandler(this.DownloadToolStripMenuItem_Click);
            // 
            // KaoShiUI
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackgroundImage = global::FenbeTec.Properties.Resources.KSBase;
            this.ClientSize = new System.Drawing.Size(805, 587);
            this.Controls.Add(this.btnStudentFolder);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.pMain);
            this.Controls.Add(this.btnPPT);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.btnWord);
            this.Controls.Add(this.btnChoice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "KaoShiUI";
            this.Text = "信息技术上机实操考试系统";
            this.Load += new System.EventHandler(this.KaoShiUI_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.KaoShiUI_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KaoShiUI_FormClosing);
            this.pMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pUnder.ResumeLayout(false);
            this.pTop.ResumeLayout(false);
            this.pTopRight.ResumeLayout(false);
            this.pRight.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ExamBtn btnChoice;
        private ExamBtn btnWord;
        private ExamBtn btnExcel;
        private ExamBtn btnPPT;
        private System.Windows.Forms.Panel pMain;
        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.Label lblRun;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pUnder;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btnStudentFolder;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.Label btnWenzi;
        private System.Windows.Forms.Label btnshipin;
        private System.Windows.Forms.Label btnRecorde;
        private System.Windows.Forms.Label btnCuoti;
        private System.Windows.Forms.Panel pRight;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem OnlineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DownloadToolStripMenuItem;
        private System.Windows.Forms.Panel pTopRight;

    }
}
