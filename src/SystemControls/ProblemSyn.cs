/*
 * Error-report form for one question. It shows the course sign and question id; on submit, it
 * inserts the typed text with both ids and the current time into JFT_Error, then closes with OK.
 * Empty or whitespace-only text is refused with a message, and the form stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using SystemHelpLibrary;

namespace SystemControls.Common
{
    /// <summary>
    /// 试题纠错：提交对该题的错误报告
    /// </summary>
    public class ProblemSyn : Form
    {
        private string ResId;
        private string Sign;
        private TextBox txtContent = new TextBox();
        private Button btnSubmit = new Button();

        public ProblemSyn(string resId, string sign)
        {
            this.ResId = resId;
            this.Sign = sign;
            this.Text = "试题纠错";
            this.ClientSize = new Size(420, 300);
            this.StartPosition = FormStartPosition.CenterScreen;
            // The ids are shown for reference only and cannot be edited here.
            Label lblInfo = new Label() { Text = "课程：" + sign + "    试题编号：" + resId, Location = new Point(10, 10), AutoSize = true };
            txtContent.Multiline = true;
            txtContent.ScrollBars = ScrollBars.Vertical;
            txtContent.Location = new Point(10, 35);
            txtContent.Size = new Size(400, 215);
            btnSubmit.Text = "提交";
            btnSubmit.Location = new Point(335, 260);
            btnSubmit.Click += new EventHandler(btnSubmit_Click);
            this.Controls.Add(lblInfo);
            this.Controls.Add(txtContent);
            this.Controls.Add(btnSubmit);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (txtContent.Text.Trim() == "")
            {
                MessageBox.Show(this, "纠错内容不能为空！", "系统提示");
                return;
            }
            // Each submit adds a new row, so earlier reports for the same question are kept.
            SqliteHelper.ExecuteNonQuery("INSERT INTO JFT_Error (ResId, Sign, Content, AddTime) VALUES (@ResId, @Sign, @Content, @AddTime)",
                new SqliteParameter("@ResId", ResId), new SqliteParameter("@Sign", Sign), new SqliteParameter("@Content", txtContent.Text), new SqliteParameter("@AddTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
