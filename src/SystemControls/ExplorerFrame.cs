/*
 * Window filled by a WebBrowser control that navigates to the given address, which also becomes
 * the window title.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SystemControls
{
    /// <summary>
    /// 无法启动 IE 时用来打开网页的窗体
    /// </summary>
    public class ExplorerFrame : Form
    {
        private WebBrowser webBrowser1 = new WebBrowser();

        public ExplorerFrame(string url)
        {
            this.Text = url;
            this.ClientSize = new Size(1000, 700);
            webBrowser1.Dock = DockStyle.Fill;
            this.Controls.Add(webBrowser1);
            webBrowser1.Navigate(url);
        }
    }
}
