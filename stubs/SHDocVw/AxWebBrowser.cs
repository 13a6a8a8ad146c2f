// Stand-in for AxSHDocVw.AxWebBrowser, the Internet Explorer ActiveX control (AxInterop.SHDocVw),
// which Mono lacks. As a renderer stand-in it fetches the URL it is sent to with an HTTP GET, as the
// browser would, shows the answer as text, and has one button that raises WindowClosing as the
// page's window.close() would.
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class AxWebBrowser : UserControl, ISupportInitialize
    {
        readonly TextBox page = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        readonly Button closeButton = new Button { Text = "window.close()", Dock = DockStyle.Top };

        public AxWebBrowser()
        {
            closeButton.Click += (sender, e) => WindowClosing?.Invoke(this, new DWebBrowserEvents2_WindowClosingEvent(false, false));
            Controls.Add(page);
            Controls.Add(closeButton);
        }

        /// <summary>The control's saved state from the form's resources; nothing to restore here.</summary>
        public AxHost.State OcxState { get; set; }

        public event DWebBrowserEvents2_WindowClosingEventHandler WindowClosing;

        public void BeginInit() { }

        public void EndInit() { }

        public void Navigate(string URL)
        {
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    page.Text = client.DownloadString(URL);
            }
            catch (WebException ex)
            {
                // as the browser shows its error page
                page.Text = URL + "\r\n" + ex.Message;
            }
        }
    }

    public delegate void DWebBrowserEvents2_WindowClosingEventHandler(object sender, DWebBrowserEvents2_WindowClosingEvent e);

    public class DWebBrowserEvents2_WindowClosingEvent
    {
        public bool bIsChildWindow;
        public bool cancel;

        public DWebBrowserEvents2_WindowClosingEvent(bool bIsChildWindow, bool cancel)
        {
            this.bIsChildWindow = bIsChildWindow;
            this.cancel = cancel;
        }
    }
}
