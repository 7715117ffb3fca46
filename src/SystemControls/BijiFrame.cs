/*
 * Note editor for one question. The constructor loads any stored note for the ResId from JFT_Note,
 * and Save either updates that row or inserts a new one, stamped with the current local time. The
 * hasNote flag, fixed at load time, decides which statement runs; the table is not checked again
 * on save.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using SystemHelpLibrary;

namespace SystemControls.Common
{
    /// <summary>
    /// 答题笔记：读出该题已存的笔记，可修改后保存
    /// </summary>
    public class BijiFrame : Form
    {
        private string ResId;
        private bool hasNote;
        private TextBox txtNote = new TextBox();
        private Button btnSave = new Button();

        public BijiFrame(string resId)
        {
            this.ResId = resId;
            this.Text = "答题笔记";
            this.ClientSize = new Size(420, 280);
            this.StartPosition = FormStartPosition.CenterScreen;
            txtNote.Multiline = true;
            txtNote.ScrollBars = ScrollBars.Vertical;
            txtNote.Location = new Point(10, 10);
            txtNote.Size = new Size(400, 220);
            btnSave.Text = "保存";
            btnSave.Location = new Point(335, 240);
            btnSave.Click += new EventHandler(btnSave_Click);
            this.Controls.Add(txtNote);
            this.Controls.Add(btnSave);
            DataTable dt = SqliteHelper.ExecuteDataSet("SELECT Content FROM JFT_Note WHERE ResId = @ResId", new SqliteParameter("@ResId", ResId));
            hasNote = dt.Rows.Count > 0;
            if (hasNote)
                txtNote.Text = dt.Rows[0]["Content"].ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Whitespace-only text is rejected, but non-empty text is saved untrimmed.
            if (txtNote.Text.Trim() == "")
            {
                MessageBox.Show(this, "笔记内容不能为空！", "系统提示");
                return;
            }
            // The time is stored as text in year-month-day hour:minute:second form.
            SqliteHelper.ExecuteNonQuery(hasNote ? "UPDATE JFT_Note SET Content = @Content, AddTime = @AddTime WHERE ResId = @ResId" : "INSERT INTO JFT_Note (ResId, Content, AddTime) VALUES (@ResId, @Content, @AddTime)",
                new SqliteParameter("@ResId", ResId), new SqliteParameter("@Content", txtNote.Text), new SqliteParameter("@AddTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            // Returning OK tells a caller that used ShowDialog that a note was saved.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
