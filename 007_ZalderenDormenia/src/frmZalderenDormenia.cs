/*
 * Runs one configurator job described by an XML file named on the command line and writes the
 * job's outcome to a second XML file. On Load it reads a token from app settings, parses /InFile=
 * and /OutFile=, loads the job data and dispatches on its Action: Edit, New and unknown values
 * open the web configurator in the embedded browser, while Delete and Copy call the service
 * directly, with the form minimized, and save at once. When the browser navigates to /ende.html,
 * the configuration is fetched, pictures and the order document are downloaded, the result is
 * saved and the form closes. Closing without a result records Cancelled.
 */
using NormeZo;
using VelviZo;
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace ZalderenDormenia
{
    public partial class frmZalderenDormenia : Form
    {
        /// <summary>
        /// Read from the DormeniaToken app setting in Load and passed to every service call and to
        /// the configurator URL.
        /// </summary>
        private string m_Token;

        /// <summary>
        /// Loaded once in Load and read by every later handler, so nothing may run before Load has
        /// set it.
        /// </summary>
        private QuavitecData m_QuavitecData;
        /// <summary>
        /// Stays null until GetConf succeeds after the browser finishes, so the Delete and Copy
        /// paths save the XML without downloading any files.
        /// </summary>
        private DormeniaConfiguration m_Conf;
        /// <summary>
        /// Both paths stay empty when their switches are absent, and an empty input path makes
        /// QuavitecDataLoad throw.
        /// </summary>
        private string m_InFile = string.Empty;
        private string m_OutFile = string.Empty;

        public frmZalderenDormenia()
        {
            InitializeComponent();
        }

        public QuavitecData QuavitecDataLoad(string fileName)
        {
            if (File.Exists(fileName))
            {
                QuavitecData data = ZalderenFillingHelperXml.LoadFromXml(fileName);
                // Result starts as None because FormClosed uses None to tell that no action
                // finished.
                data.Result = ResultType.None;
                // IDs sollten mit geschweiften Klammern sein
                data.OrderID = GetIDFormat(data.OrderID);
                data.PositionID = GetIDFormat(data.PositionID);
                data.NewOrderID = GetIDFormat(data.NewOrderID);
                data.NewPositionID = GetIDFormat(data.NewPositionID);

                return data;
            }
            else
            {
                throw new Exception("File does not exist: " + fileName);
            }
        }

        /// <summary>
        /// Wraps a non-empty id in braces unless it already starts with one: "ABC" becomes "{ABC}",
        /// "{ABC}" is returned as is, and null or "" pass through unchanged.
        /// </summary>
        private static string GetIDFormat (string id)
        {
            if (id != null && id.Length > 0 && !id.StartsWith("{"))
            {
                return string.Format("{{{0}}}", id);
            }
            else
            {
                return id;
            }
        }

        private bool CopyPosition()
        {
            DormeniaService service = new DormeniaService();
            return service.CopyPos(m_Token, m_QuavitecData.OrderID, m_QuavitecData.PositionID, m_QuavitecData.NewOrderID, m_QuavitecData.NewPositionID);
        }

        private bool DeletePosition()
        {
            DormeniaService service = new DormeniaService();
            return service.DeletePos(m_Token, m_QuavitecData.OrderID, m_QuavitecData.PositionID);
        }

        private void QuavitecDataSave(string fileName)
        {
            if (m_QuavitecData != null)
            {
                if (m_Conf != null)
                {
                    SavePictureFile(m_Conf.Picture_outside, m_QuavitecData.PictureFileOutside);
                    SavePictureFile(m_Conf.Picture_inside, m_QuavitecData.PictureFileInside);
                    SaveOrderFile(m_Conf.Order, m_QuavitecData.DocumentFile);
                }

                ZalderenFillingHelperXml.SaveToXml(m_QuavitecData, fileName);
            }
        }

        private void EvaluateParams()
        {
            // The first element is the program path, which matches neither switch; if a switch
            // appears twice, the later one wins.
            string[] args = Environment.GetCommandLineArgs();
            foreach (string s in args)
            {
                if (s.StartsWith("/InFile="))
                {
                    m_InFile = s.Remove(0, "/InFile=".Length);
                }
                else if (s.StartsWith("/OutFile="))
                {
                    m_OutFile = s.Remove(0, "/OutFile=".Length);
                }
            }
        }

        private void ExecAction(Func<bool> f)
        {
            // An exception from f is not caught here, so Result then stays None.
            m_QuavitecData.Result = f() ? ResultType.Ok : ResultType.Syserror;
        }

        private void CallAction(int action)
        {
            // The int from the data file is cast without a range check, so values outside the enum
            // fall to the default branch.
            ActionType at = (ActionType)action;
            switch (at)
            {
                case ActionType.Edit:
                    GotoWeb();
                    WindowState = FormWindowState.Maximized;
                    break;
                case ActionType.New:
                default:
                    GotoWeb();
                    WindowState = FormWindowState.Maximized;
                    break;
                case ActionType.Delete:
                    WindowState = FormWindowState.Minimized;
                    ExecAction(DeletePosition);
                    // Saved right after the call because Shown closes the form for this action,
                    // and the set Result keeps FormClosed from saving a second time.
                    QuavitecDataSave(m_OutFile);
                    break;
                case ActionType.Copy:
                    WindowState = FormWindowState.Minimized;
                    ExecAction(CopyPosition);
                    QuavitecDataSave(m_OutFile);
                    break;
            }
        }

        private void frmZalderenDormenia_Load(object sender, EventArgs e)
        {
            // Adds the embedded browser's Internet Explorer version to the window title.
            this.Text += string.Format(" (IE {0})", webBrowser.Version.ToString());

            m_Token = GetSetting("DormeniaToken", "YOUR_TOKEN");
            EvaluateParams();

            // Must follow EvaluateParams, which sets m_InFile, and precede CallAction, which reads
            // Action from this data.
            m_QuavitecData = this.QuavitecDataLoad(m_InFile);

            // Cleared before CallAction so that GotoWeb's navigation does not load cached pages.
            DormeniaCache.ClearDormeniaInternetCache();
            this.CallAction(m_QuavitecData.Action);
        }

        private void frmZalderenDormenia_Shown(object sender, EventArgs e)
        {
            // Only Edit and New keep the window open; every other action closes the form as soon
            // as it is first shown.
            ActionType at = (ActionType)m_QuavitecData.Action;
            switch (at)
            {
                case ActionType.Edit:
                    break;
                case ActionType.New:
                    break;
                default:
                    Close();
                    break;
            }
        }

        private void GetConf()
        {
            DormeniaConfigurationJson conf = default(DormeniaConfigurationJson);
            DormeniaService service = new DormeniaService();
            try
            {
                // On any exception the message is shown and swallowed, m_Conf keeps its previous
                // value, and the Navigating handler then sees null and records Syserror.
                service.GetConf(out conf, m_Token, m_QuavitecData.OrderID, m_QuavitecData.PositionID);

                m_QuavitecData.Description = conf.Kurztext;
                m_QuavitecData.PositionText = conf.Angebotstext;
                m_QuavitecData.FillingPrice = TextToDouble(conf.Price);
                m_QuavitecData.Ug_Value = TextToDouble(conf.Ug);
                m_QuavitecData.Up_Value = TextToDouble(conf.Psi);
                m_QuavitecData.Up_Value = TextToDouble(conf.U_Doorpanel);
                m_QuavitecData.Thickness = TextToInt(conf.Staerke);
                m_QuavitecData.ModelID = conf.modellnr;

                m_Conf = DormeniaConvert.ToConf(conf);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private double TextToDouble(string s)
        {
            double d = 0;
            if (s != null)
            {
                // Parsed with the invariant culture, so "1,234.5" gives 1234.5; null or unparsable
                // text yields 0.
                double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out d);
            }
            return d;
        }

        private int TextToInt(string s)
        {
            int i = 0;
            if (s != null)
            {
                // Unlike TextToDouble, this uses the current culture; null or unparsable text
                // yields 0.
                int.TryParse(s, out i);
            }
            return i;
        }

        private string GetSetting(string name, string defValue)
        {
            // A missing key returns null, which is replaced by the default.
            string s = ConfigurationManager.AppSettings[name];
            if (s == null)
            {
                s = defValue;
            }
            return s;
        }

        private DormeniaModelJson GetTestModel()
        {
            return new DormeniaModelJson()
            {
                modellid = "0",
                sixa = 1130,
                siya = 1133,
                sixb = 1970,
                siyb = 2970,
                soxa = 1130,
                soya = 1133,
                soxb = 1970,
                soyb = 2970,
                vixa = 1144,
                viya = 1147,
                vixb = 1956,
                viyb = 2956,
                bxa = 1130,
                bya = 1133,
                bxb = 1970,
                byb = 2970,
                minthickness = 10,
                maxthickness = 57,
                minsheeti = 0,
                maxsheeti = 0,
                minsheeto = 0,
                maxsheeto = 0,
                din = "L",
                construction = 0,
                posId = "{21A98033-56BD-4B0F-88FD-5A878CF4EAA5}", // doppelbandschloß, Stahl gebürstet
                tuertyp = "HTI",
                material = "ALU"
            };
        }

        private void GotoWeb()
        {
            // start page with model parameters
            StringBuilder sUrl = new StringBuilder();
            sUrl.Append("http://www.configurator.example/Performer.aspx?");
            sUrl.AppendFormat("token={0}", m_Token);
            sUrl.AppendFormat("&transkey={0}", m_QuavitecData.OrderID);

            // The model is built from the job data, and its thickness range is then set to 10
            // through 60 before being serialized as a one-element JSON array.
            DormeniaModelJson m = DormeniaConvert.ToModel(m_QuavitecData);
            m.minthickness = 10;
            m.maxthickness = 60;
            string json = DormeniaConvert.ToJSon(new DormeniaModelJson[] { m });
            // EscapeDataString encodes the JSON's braces, quotes and commas so that it travels as
            // one query value.
            sUrl.AppendFormat("&modelle={0}", Uri.EscapeDataString(json));

            Uri u = new Uri(sUrl.ToString());
            webBrowser.Navigate(u);
        }

        private void SaveOrderFile(string url, string fileName)
        {
            if (url != null && url.Length > 0)
            {
                if (!url.StartsWith("http://"))
                {
                    url = "http://" + url;
                }

                // 1. alte FILE löschen
                if (File.Exists(fileName))
                {
                    // Deleting first means a failed download leaves no earlier file behind.
                    File.Delete(fileName);
                }

                using (WebClient webClient = new WebClient())
                {
                    webClient.DownloadFile(url, fileName);
                }
            }
        }

        private void SavePictureFile(string url, string fileName)
        {
            if (url != null && url.Length > 0)
            {
                if (!url.StartsWith("http://"))
                {
                    url = "http://" + url;
                }

                // 1. alte FILE löschen
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                // The extension decides the path: "host/a.png" gives ".png", which is downloaded
                // to %temp%\ZalderenDormeniaTmp.png and re-encoded as JPEG; only ".jpg" is
                // downloaded straight to fileName.
                string ext = Path.GetExtension(url).ToLower();
                string tmpFileName = Path.Combine(Environment.GetEnvironmentVariable("temp"), "ZalderenDormeniaTmp" + ext);

                // The temporary name is fixed per extension, so any file left from an earlier run
                // is removed before the download.
                if (File.Exists(tmpFileName))
                {
                    File.Delete(tmpFileName);
                }

                // 2. Die PNG Bilder in das vorgesehene Adlo-QuavitecWeb-Dir schreiben.
                bool convert = !ext.Equals(".jpg"); // Mist, das JPEG QuavitecWeb-File kann nicht angezeit werden.

                using (WebClient webClient = new WebClient())
                {
                    if (convert)
                    {
                        webClient.DownloadFile(url, tmpFileName);

                        // Image.FromFile keeps the temporary file open until disposal, and the
                        // using block releases it so a later call can delete it.
                        using (Image image = Image.FromFile(tmpFileName))
                        {
                            image.Save(fileName, ImageFormat.Jpeg);
                        }
                    }
                    else
                    {
                        webClient.DownloadFile(url, fileName);
                    }
                }
            }
        }

        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Navigation to /ende.html signals that the user has finished in the configurator.
            if (e.Url.AbsolutePath.Equals("/ende.html"))
            {
                GetConf();

                if (m_Conf == null)
                {
                    m_QuavitecData.Result = ResultType.Syserror;
                }
                else if (m_Conf.Fehler != null)
                {
                    m_QuavitecData.Result = ResultType.Syserror;

                    // The owner and caption are null, so the box shows the service's error text
                    // with no owner window.
                    MessageBox.Show(null, m_Conf.Fehler, null, MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                }
                else
                {
                    m_QuavitecData.Result = ResultType.Ok;
                }

                // Saving before Close sets a non-None Result, so FormClosed does not overwrite it
                // with Cancelled.
                QuavitecDataSave(m_OutFile);

                this.Close();
            }
        }

        private void frmZalderenDormenia_Closed(object sender, FormClosedEventArgs e)
        {
            // Abbruch vom User sicherstellen
            if (m_QuavitecData.Result == ResultType.None)
            {
                // Reached when the user closes the window before /ende.html, or when a Delete or
                // Copy call threw before setting Result.
                m_QuavitecData.Result = ResultType.Cancelled;
                QuavitecDataSave(m_OutFile);
            }
        }
    }
}
