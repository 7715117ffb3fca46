/*
 * A single shared message filter that, once added to this application's message loop, swallows
 * Windows-key presses, Tab or Esc sent as system-key messages, and Ctrl+Esc before they are
 * dispatched. SetHook is guarded so that calling it repeatedly adds the filter only once.
 */
using System.Windows.Forms;

namespace JFTUtility
{
    /// <summary>
    /// 考试键盘锁：挂上后屏蔽 Win 键、Alt+Tab、Alt+Esc、Ctrl+Esc
    /// </summary>
    public class Hook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_SYSKEYUP = 0x0105;
        private static Hook instance = new Hook();
        private bool isHooked = false;

        public static Hook Instance()
        {
            return instance;
        }

        public void SetHook()
        {
            if (isHooked)
                return;
            Application.AddMessageFilter(this);
            isHooked = true;
        }

        public void UnHook()
        {
            Application.RemoveMessageFilter(this);
            isHooked = false;
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Only messages from 0x0100 to 0x0105 are inspected; this range covers key down and
            // up, their system variants, and the character messages between them.
            if (m.Msg < WM_KEYDOWN || m.Msg > WM_SYSKEYUP)
                return false;
            // The low 16 bits of wParam are taken as the virtual-key code.
            Keys key = (Keys)(m.WParam.ToInt32() & 0xFFFF);
            if (key == Keys.LWin || key == Keys.RWin)
                return true;
            //Alt 按下时为 WM_SYSKEY 消息
            if ((m.Msg == WM_SYSKEYDOWN || m.Msg == WM_SYSKEYUP) && (key == Keys.Tab || key == Keys.Escape))
                return true;
            // Ctrl is read from the current modifier state, not from the message itself.
            return key == Keys.Escape && (Control.ModifierKeys & Keys.Control) == Keys.Control;
        }
    }
}
