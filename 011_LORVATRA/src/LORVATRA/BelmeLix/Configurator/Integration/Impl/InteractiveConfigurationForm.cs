/*
 * Hosts a WebBrowser control that shows a configuration page and closes once the page navigates
 * to, or unloads at, an address beginning with CloseFormRedirectUrl. The constructor makes sure
 * the registry has a browser emulation entry for this executable; OnLoad then wires
 * DocumentCompleted, adds a random query pair to the URL and navigates. After the first document
 * loads, a custom UI handler from the injected factory is attached to it, and pages that would
 * open new windows are shown in separate forms. CompletionCallback runs once the form has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LORVATRA.BelmeLix.Configurator.Integration.Impl
{
    internal partial class InteractiveConfigurationForm : Form
    {
        private readonly IDocHostUIHandlerFactory _docHostUIHandlerFactory;
        private bool _disposed;
        /// <summary>
        /// Ensures the UI handler is attached only on the first DocumentCompleted, even though the
        /// event fires for every loaded document.
        /// </summary>
        private bool _hasSetCustomUIHandler;
        private IContainer components;
        private WebBrowser Browser;
        public string Url { get; set; }
        public Action CompletionCallback { get; set; }
        public string CloseFormRedirectUrl { get; set; }

        public InteractiveConfigurationForm(IDocHostUIHandlerFactory docHostUIHandlerFactory)
        {
            _docHostUIHandlerFactory = docHostUIHandlerFactory;
            InitializeComponent();
            RegisterAppToRegistry();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Browser.DocumentCompleted += Browser_DocumentCompleted;

            var tokenDelimiter = Url.Contains("?") ? "&" : "?";
            var random = new Random();
            Url = Url + tokenDelimiter + random.Next() + "=" + random.Next() + "&webBrowserControl=true";


            // Failures here, such as the ActiveX cast failing, are swallowed so the page still
            // loads without the popup handler.
            IgnoreError(
                () => { HandleInlinePopups(Browser); }
            );

            // Navigate after all of the event wireups are set!  
            Browser.Navigate(Url);

        }


        private void RegisterAppToRegistry()
        {
            string exeName = System.IO.Path.GetFileName(Application.ExecutablePath);

            using (RegistryKey Regkey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer\\MAIN\\FeatureControl\\FEATURE_BROWSER_EMULATION", true))
            {
                // The key is opened, never created, and an existing value for this executable is
                // left as it is.
                if (Regkey != null)
                {
                    if (Regkey.GetValue(exeName) == null)
                    {
                        Regkey.SetValue(exeName, 10000, RegistryValueKind.DWord);
                    }
                }
            }
        }

        private static void IgnoreError(Action action)
        {
            try
            {
                action();
            }
            catch (Exception) { }

        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (CompletionCallback != null)
            {
                // Runs after the base close handling, on the thread that owns the form.
                CompletionCallback();
            }
        }

        private void Browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (Browser.Document != null &&
                Browser.Document.Window != null)
            {
                // Attached on every completed document so each loaded page reports its unload.
                Browser.Document.Window.Unload += Window_Unload;
            }

            if (!_hasSetCustomUIHandler)
            {
                SetUIHandler(Browser);
                _hasSetCustomUIHandler = true;
            }
        }

        private void SetUIHandler(WebBrowser webBrowser)
        {
            if (webBrowser == null)
                throw new ArgumentNullException("webBrowser");

            // Throws ArgumentNullException if there is no document or its DOM object is not an
            // ICustomDoc.
            var customDoc = GetCustomDoc(webBrowser.Document);
            SetUIHandler(customDoc);
        }

        private static ICustomDoc GetCustomDoc(HtmlDocument htmlDocument)
        {
            if (htmlDocument == null)
                throw new ArgumentNullException("htmlDocument");

            return htmlDocument.DomDocument as ICustomDoc;
        }

        private void SetUIHandler(ICustomDoc customDoc)
        {
            if (customDoc == null)
                throw new ArgumentNullException("customDoc");

            var uiHandler = _docHostUIHandlerFactory.CreateFromExisting(customDoc);
            customDoc.SetUIHandler(uiHandler);
        }

        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        private void Window_Unload(object sender, HtmlElementEventArgs e)
        {
            // Tests the form's own Url, not the page being left, so it quits only when the
            // launched URL itself starts with the close address.
            if (!ShouldQuit(Url))
            {
                return;
            }
            Quit();
        }

        private void Browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (!ShouldQuit(e.Url.ToString()))
            {
                return;
            }

            // Stopping and cancelling keeps the close address from being requested; the form then
            // closes.
            Browser.Stop();
            e.Cancel = true;

            Quit();
        }

        private bool ShouldQuit(string url)
        {
            return url.StartsWith(CloseFormRedirectUrl, StringComparison.OrdinalIgnoreCase);
        }

        private void Quit()
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The flag keeps repeated Dispose calls from disposing the browser and components
            // twice; the base call still runs each time.
            if (!_disposed)
            {
                if (disposing) //Dispose of any disposable resources
                {
                    if (components != null)
                    {
                        components.Dispose();
                        components = null;
                    }

                    if (Browser != null && !Browser.IsDisposed)
                    {
                        Browser.Dispose();
                        Browser = null;
                    }
                }
                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Browser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // Browser
            // 
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(0, 0);
            this.Browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.Browser.Name = "Browser";
            this.Browser.ScriptErrorsSuppressed = true;
            this.Browser.Size = new System.Drawing.Size(292, 273);
            this.Browser.TabIndex = 0;
            this.Browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.Browser_Navigating);
            // 
            // InteractiveConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.Browser);
            this.Name = "InteractiveConfigurationForm";
            this.ShowIcon = false;
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Opens pages that the configurator shows as popups in a window of their own (see Browser_NewWindow).
        /// </summary>
        private void HandleInlinePopups(WebBrowser webBrowser)
        {
            var browser = (SHDocVw.WebBrowser_V1)webBrowser.ActiveXInstance;
            browser.NewWindow += Browser_NewWindow;
        }

        private void Browser_NewWindow(string url, int flags, string targetFrameName, ref object postData, string headers, ref bool Processed)
        {
            // Setting Processed tells the control the new window is handled here, so it opens none
            // of its own.
            Processed = true;

            var window = new Form() { ShowIcon = false, Text = Text };
            var wb = new WebBrowser() { Dock = DockStyle.Fill };
            wb.Navigate(url);
            window.Controls.Add(wb);
            window.Width = 750;
            window.Height = 750;
            window.Show();
        }
    }
}
