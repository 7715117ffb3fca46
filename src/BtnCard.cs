/*
 * A small clickable tile for the answer sheet that shows a number or an image above a 3-pixel
 * coloured strip. Clicks on the label or on the tile itself are raised as a single btnClick, with
 * the tile as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeTec
{
    /// <summary>
    /// 答题卡上的题号卡片，Tag 为题目 ResID
    /// </summary>
    public class BtnCard : UserControl
    {
        private Label lblText = new Label();
        private Panel pBottom = new Panel();

        public event EventHandler btnClick;

        public BtnCard()
        {
            this.Size = new Size(34, 43);
            this.Cursor = Cursors.Hand;
            pBottom.Dock = DockStyle.Bottom;
            pBottom.Height = 3;
            lblText.Dock = DockStyle.Fill;
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            lblText.ImageAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lblText);
            this.Controls.Add(pBottom);
            lblText.Click += new EventHandler(BtnCard_Click);
            // The label fills the whole tile and would otherwise take every click, so the label
            // and the tile are wired to the same handler.
            this.Click += new EventHandler(BtnCard_Click);
        }

        public string SetText
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }

        public Image SetImage
        {
            get { return lblText.Image; }
            set { lblText.Image = value; }
        }

        /// <summary>
        /// This value is only stored; nothing in this class reacts to it or changes the tile's look
        /// when it is set.
        /// </summary>
        public bool IsAnswered { get; set; }

        public Color BottomColor
        {
            get { return pBottom.BackColor; }
            set { pBottom.BackColor = value; }
        }

        private void BtnCard_Click(object sender, EventArgs e)
        {
            if (btnClick != null)
                btnClick(this, e);
        }
    }
}
