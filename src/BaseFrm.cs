/*
 * Base for borderless windows. A left-button press on the form's own surface, not on its child
 * controls, starts a drag that moves the window with the cursor until the button is released. The
 * isCloseFrm value set by a subclass decides whether a close request hides the window, is refused,
 * or ends the whole program. FormClosing runs first and can cancel the close; only when the close
 * goes through does FormClosed check for Exit.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FenbeTec
{
    /// <summary>
    /// 窗体基类：无边框，左键拖动窗体，按 isCloseFrm 处理关闭
    /// </summary>
    public class BaseFrm : Form
    {
        public StateOfFormClose isCloseFrm;
        private bool isDrag = false;
        private Size dragOffset;

        public BaseFrm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.MouseDown += new MouseEventHandler(BaseFrm_MouseDown);
            this.MouseMove += new MouseEventHandler(BaseFrm_MouseMove);
            this.MouseUp += new MouseEventHandler((sender, e) => isDrag = false);
            this.FormClosing += new FormClosingEventHandler(BaseFrm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(BaseFrm_FormClosed);
        }

        public virtual void BaseFrm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            isDrag = true;
            // Stores the cursor's distance from the window's top-left corner so later moves keep
            // the same offset. For example, the cursor at (300,200) and the window at (250,180)
            // give an offset of (50,20).
            dragOffset = new Size(Control.MousePosition) - new Size(this.Location);
        }

        private void BaseFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // Both the flag and a held left button are required, so moving the mouse with no
            // button down never relocates the window.
            if (isDrag && e.Button == MouseButtons.Left)
                this.Location = Control.MousePosition - dragOffset;
        }

        private void BaseFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //程序退出时不拦截
            if (e.CloseReason == CloseReason.ApplicationExitCall)
                return;
            // Any value other than Hide or Cancel, Exit included, lets the close go ahead.
            switch (isCloseFrm)
            {
                case StateOfFormClose.Hide:
                    e.Cancel = true;
                    this.Hide();
                    break;
                case StateOfFormClose.Cancel:
                    e.Cancel = true;
                    break;
            }
        }

        private void BaseFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Exit ends the message loop. This matters because Program runs Application.Run with
            // no main form, so closing a window alone would not stop the program.
            if (isCloseFrm == StateOfFormClose.Exit)
                Application.Exit();
        }
    }
}
