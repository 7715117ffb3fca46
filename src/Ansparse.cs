/*
 * Shows a question's text in a read-only, scrollable multiline box inside a 600×450 window with a
 * close button. The text is whatever string the caller passes in, and nothing here changes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeTec
{
    /// <summary>
    /// 试题原文
    /// </summary>
    public class Ansparse : Form
    {
        public Ansparse(string text)
        {
            this.Text = "试题原文";
            this.ClientSize = new Size(600, 450);
            this.StartPosition = FormStartPosition.CenterScreen;
            TextBox txtText = new TextBox() { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Text = text, Location = new Point(10, 10), Size = new Size(580, 390) };
            Button btnClose = new Button() { Text = "关闭", Location = new Point(500, 410), Size = new Size(90, 30) };
            btnClose.Click += new EventHandler((sender, e) => this.Close());
            this.Controls.Add(txtText);
            this.Controls.Add(btnClose);
            // Setting CancelButton lets Esc run the same close handler as clicking the button.
            this.CancelButton = btnClose;
        }
    }
}
