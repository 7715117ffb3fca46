/*
 * A clickable tile with an image filling the top and a 25-pixel caption along the bottom. Clicks
 * on the control, the picture or the caption all surface as one BtnClick, with the tile as sender.
 * Sign holds a tag chosen by the caller. ToString leads with the full type name so the tile can be
 * told apart from other controls by its text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeTec
{
    /// <summary>
    /// 题型按钮：上图下文
    /// </summary>
    public class ExamBtn : UserControl
    {
        private PictureBox picImage = new PictureBox();
        private Label lblContext = new Label();

        public event EventHandler BtnClick;

        public ExamBtn()
        {
            // Without this style, assigning a transparent colour to BackColor throws, so
            // SetBackColor could not accept Color.Transparent.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.Size = new Size(100, 85);
            this.Cursor = Cursors.Hand;
            picImage.SizeMode = PictureBoxSizeMode.CenterImage;
            picImage.Dock = DockStyle.Fill;
            picImage.BackColor = Color.Transparent;
            lblContext.Dock = DockStyle.Bottom;
            lblContext.Height = 25;
            lblContext.TextAlign = ContentAlignment.MiddleCenter;
            lblContext.BackColor = Color.Transparent;
            this.Controls.Add(picImage);
            this.Controls.Add(lblContext);
            this.Click += new EventHandler(ExamBtn_Click);
            picImage.Click += new EventHandler(ExamBtn_Click);
            lblContext.Click += new EventHandler(ExamBtn_Click);
        }

        public Image SetImage
        {
            get { return picImage.Image; }
            set { picImage.Image = value; }
        }

        public string SetContext
        {
            get { return lblContext.Text; }
            set { lblContext.Text = value; }
        }

        public Color SetBackColor
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        public Color SetForeColor
        {
            get { return lblContext.ForeColor; }
            set { lblContext.ForeColor = value; }
        }

        /// <summary>
        /// This is a free-form tag set by the caller; nothing in this class reads it.
        /// </summary>
        public string Sign { get; set; }

        /// <summary>
        /// 类型名在前，KaoShiUI 据此找出题型按钮
        /// </summary>
        public override string ToString()
        {
            // Text here is the control's own Text, not the caption shown in the label. For
            // example, a tile whose Text is empty yields "FenbeTec.ExamBtn, Text: ".
            return GetType().FullName + ", Text: " + Text;
        }

        private void ExamBtn_Click(object sender, EventArgs e)
        {
            if (BtnClick != null)
                BtnClick(this, e);
        }
    }
}
