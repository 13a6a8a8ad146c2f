/*
 * Reads a data file named on the command line and acts on its Action value. A copy runs through
 * the service. A new or opened position opens an embedded browser on the configurator, with the
 * data passed as URL parameters. When the browser page asks to close, the result becomes OK,
 * configuration values and documents are fetched from the service, and the data is written to the
 * output file. Load must fill the token, the file paths and the data before Shown, WindowClosing
 * or Closed run, since all of them use these fields.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Net;
using System.Configuration;
using TalmeBex;
using NormeZo;
using TalmeBex.NorvivexSvc;

namespace SolveRo
{
    public partial class frmSolveRo : Form
    {
        /// <summary>
        /// Both paths stay empty if the matching argument is missing; an empty input path then
        /// fails the existence check, and loading throws.
        /// </summary>
        string m_InFile = "";
        string m_OutFile = "";
        /// <summary>
        /// Taken from configuration with an empty default, so it is never null once Load has run.
        /// </summary>
        string m_Token;

        /// <summary>
        /// Set in Load and used unchecked by every later handler and by the save routine.
        /// </summary>
        QuavitecData m_QuavitecData;


        #region form_events

        public frmSolveRo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A copy is finished and its output saved during Load, before the form is shown; Shown
        /// then closes the form, and Closed skips saving because Result is no longer Init.
        /// </summary>
        private void frmSolveRo_Load(object sender, EventArgs e)
        {
            ShowStack();

            //  Setting holen
            m_Token = GetSetting("NorvivexToken", "");

            //  Parameter auswerten
            EvaluateParams();

            //  Daten holen
            m_QuavitecData = QuavitecDataLoad(m_InFile);

            switch((ActionType)m_QuavitecData.Action)
            {
                case ActionType.Copy:       // 4 Kopieren
                    WindowState = FormWindowState.Minimized;
                    if (CopyPosition())
                    { m_QuavitecData.Result = ResultType.OK; }
                    else
                    {  m_QuavitecData.Result = ResultType.NOK; }
                    QuavitecDataSave(m_OutFile);
                    break;
                // Nothing is processed for EDI; Shown closes the form, and Closed writes NOK if
                // the loaded Result is still Init.
                case ActionType.EDI:       // 3 EDI
                        WindowState = FormWindowState.Minimized;
                    break;
                default:
                    WindowState = FormWindowState.Maximized;
                    break;
            }
        }

        /// <summary>
        /// Runs after Load, so the action read there decides whether the form closes at once or
        /// opens the web page.
        /// </summary>
        private void frmSolveRo_Shown(object sender, EventArgs e)
        {
            switch ((ActionType)m_QuavitecData.Action)
            {
                case ActionType.EDI:       // 3 EDI
                case ActionType.Copy:       // 4 Kopieren
                    Close();
                    break;
                default:
                    GotoWeb();
                    break;
            }
        }

        private void frmSolveRo_Closed(object sender, FormClosedEventArgs e)
        {
            // Saves only when no earlier step has set a result, so an OK or NOK already written by
            // a copy or by WindowClosing is not overwritten.
            if (m_QuavitecData.Result == ResultType.Init)
            {
                m_QuavitecData.Result = ResultType.NOK;
                QuavitecDataSave(m_OutFile);
            }
        }

        /// <summary>
        /// Raised when the page asks to close its window. Cancelling keeps the control itself open,
        /// and the form is closed instead. Result is set to OK before saving so that the save
        /// fetches the configuration. The resulting Close reaches Closed with Result OK, so no
        /// second save happens there.
        /// </summary>
        private void axWebBrowser_WindowClosing(object sender, AxSHDocVw.DWebBrowserEvents2_WindowClosingEvent e)
        {
            ShowStack();
            e.cancel = true;
            m_QuavitecData.Result = ResultType.OK;
            QuavitecDataSave(m_OutFile);
            Close();
        }

        #endregion                                      form_events


        #region main_prozedure

        //  Öffnen des Home-Page
        private void GotoWeb()
        {
            //  NorvivexModell aus Daten holen
            var model = NorvivexConvert.ToModel(m_QuavitecData);
            //  ... in JSON

            var jsonModelValue = NorvivexConvert.ToJSon(new[] { model });

            //  URL holen
            var url = GetSetting("NorvivexUrl", "http://designer.configurator.example");

            // Url aufbauen
            var sb = new StringBuilder();
            sb.Append(url + "/?");
            sb.Append("modelle=" + WebUtility.UrlEncode(jsonModelValue));
            sb.Append("&showrahmen=0");
            sb.Append("&token=" + WebUtility.UrlEncode(m_Token));
            sb.Append("&transkey=" + WebUtility.UrlEncode(m_QuavitecData.OrderID));
            sb.Append("&kommission=" + WebUtility.UrlEncode(m_QuavitecData.Commission));
            sb.Append("&profil=" + WebUtility.UrlEncode(m_QuavitecData.Profile));
            sb.Append("&clerk=" + WebUtility.UrlEncode(m_QuavitecData.Clerk));  // -ClerkID
            sb.Append("&close=2");
            sb.Append("&documents=1");

            // A mode parameter is added only for New and Open; any other action reaching this
            // method sends none.
            switch ((ActionType)m_QuavitecData.Action)
            {
                case ActionType.New:        // 1 Neue Position
                    sb.Append("&mode=N");
                    break;
                case ActionType.Open:       // 2 Bestehende Position
                    sb.Append("&mode=O");
                    break;
            }

            ShowStack(sb.ToString());
            axWebBrowser.Navigate(sb.ToString());
        }

        //  Filling-Daten holen
        private static QuavitecData QuavitecDataLoad(string fileName)
        {
            // A missing file throws out of Load, so no output file is written.
            if (File.Exists(fileName))
            {
                return ZalderenFillingHelperXml.LoadFromXml(fileName);
            }
            throw new Exception("File does not exist: " + fileName);
        }

        //  Position kopieren
        private bool CopyPosition()
        {
            // If the copy call throws, Close is skipped and the exception leaves Load.
            var svcClient = new ServiceClient();
            var copied = svcClient.CopyKonfigurationPosition(m_Token, m_QuavitecData.OrderID, m_QuavitecData.PositionID, m_QuavitecData.NewOrderID, m_QuavitecData.NewPositionID);
            svcClient.Close();
            return copied;
        }

        //  Filling-Daten sichern + Dokumente von Modell holen und sichern
        private void QuavitecDataSave(string fileName)
        {
            ServiceClient svcClient = null;
            //  Service instanzieren
            try
            {
                // A failed client creation is shown and rethrown, so nothing is saved.
                svcClient = new ServiceClient();
            }
            catch (Exception ex)
            {
                ShowStack(ex.Message);
                MessageBox.Show(ex.Message);
                throw;
            }

            benutzerstore konfPosition = null;
            //  Konfig.-Daten holen
            if (m_QuavitecData.Result == ResultType.OK)
            {
                // Only an OK result fetches the configuration; otherwise the data is written back
                // without documents or updated values.
                konfPosition = svcClient.GetKonfigurationenPosition(m_QuavitecData.OrderID, m_Token, m_QuavitecData.PositionID);
            }

            if (konfPosition != null)
            {
                //  Daten aus Konfig. holen
                var konfiguration = NorvivexConvert.FromXml<Modellkonfiguration>(konfPosition.konfiguration);

                //  DXF, PDF und PNG sichern
                DownloadAndSaveDXF(svcClient, konfiguration, m_QuavitecData.DxfFile);
                DownloadAndSaveUrl(konfiguration.informationen.picture_url, m_QuavitecData.PictureFileOutside);
                DownloadAndSaveUrl(konfiguration.informationen.picture_inside_url, m_QuavitecData.PictureFileInside);
                DownloadAndSaveUrl(konfiguration.informationen.document_url, m_QuavitecData.DocumentFile);
                //  Daten an Filling zurückgeben
                m_QuavitecData.ModelID = konfiguration.modell.id.ToString();
                // If the direction is neither L nor R, FittingDirection keeps the value loaded
                // from the input file.
                if (konfiguration.din_richtung == Din.L)
                {
                    m_QuavitecData.FittingDirection = (int)DrehRichtTyp.Links;  // 2
                }
                else if (konfiguration.din_richtung == Din.R)
                {
                    m_QuavitecData.FittingDirection = (int)DrehRichtTyp.Rechts; // 1
                }
                m_QuavitecData.FillingPrice = konfiguration.preis;
                m_QuavitecData.PositionText = konfiguration.positionstext;
                m_QuavitecData.Description = konfiguration.modell.bezeichnung;
                m_QuavitecData.Thickness = konfiguration.staerke_fuellung;
                // ug and up come with a decimal point, whatever the culture of this machine. A null
                // or malformed value throws here, and the output file is then not written.
                m_QuavitecData.Ug_Value = Double.Parse(konfiguration.ug, System.Globalization.CultureInfo.InvariantCulture);
                m_QuavitecData.Up_Value = Double.Parse(konfiguration.up, System.Globalization.CultureInfo.InvariantCulture);
            }
            // Not reached if a download or parse above throws, so the client stays open in that
            // case.
            svcClient.Close();
            //  Daten als XML-File sichern
            ZalderenFillingHelperXml.SaveToXml(m_QuavitecData, fileName);
        }

        #endregion                      main_prozedure


        #region download

        //  DXF laden
        private void DownloadAndSaveDXF(ServiceClient svcClient, Modellkonfiguration konf, string fileName)
        {
            // Documents of type DXF are listed by model id. The one whose typ is DXF_L or DXF_R,
            // matching the hinge direction, is chosen. Without a direction, typStr stays null and
            // no document matches.
            var docs = svcClient.GetModellDokumente(m_Token, konf.modell.id, "DXF");
            if (docs != null)
            {
                if (docs.Length > 0)
                {
                    if (fileName != null)
                    {
                        if (fileName.Length > 0)
                        {
                            string typStr = null;
                            if (konf.din_richtung == Din.L)
                            {
                                typStr = "DXF_L";
                            }
                            else if (konf.din_richtung == Din.R)
                            {
                                typStr = "DXF_R";
                            }
                            var doc = (from x in docs where x.typ.Equals(typStr) select x).FirstOrDefault();
                            if (doc != null)
                            {
                                // The file is fetched by its guid from a path under the configured
                                // base URL.
                                DownloadAndSaveUrl(GetSetting("NorvivexUrl", "http://designer.configurator.example") + "/mongo/servicedb.svc/GetImage/" + doc.guid, fileName);
                            }
                        }
                    }
                }
            }
        }

        //  Download + Save Document
        private void DownloadAndSaveUrl(string url, string fileName)
        {
            // A null or empty URL or file name skips the download silently, and any file already
            // at that path is left unchanged.
            if (url != null)
            {
                if (fileName != null)
                {
                    ShowStack($"{url} => {fileName}");
                    if (url.Length > 0)
                    {
                        if (fileName.Length > 0)
                        {
                            // GetFullPath resolves a relative name against the current directory,
                            // so a bare name such as "pic.png" still yields a directory to check.
                            string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
                            if (!Directory.Exists(dir))
                            {
                                ShowStack($"Create directory {dir}");
                                Directory.CreateDirectory(dir);
                            }
                            using (var wc = new WebClient())
                            {
                                // The old file is removed before downloading, so a failed download
                                // leaves no file rather than a stale one.
                                if (File.Exists(fileName))
                                {
                                    File.Delete(fileName);
                                }
                                try
                                {
                                    wc.DownloadFile(url, fileName);
                                }
                                catch (Exception ex)
                                {
                                    // The inner message is added when present; the
                                    // null-conditional yields an empty line otherwise. The rethrow
                                    // stops the save, so the output file is not written.
                                    var message = ex.Message + Environment.NewLine + ex.InnerException?.Message;
                                    ShowStack(message);
                                    MessageBox.Show(message);
                                    throw;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion                  download


        #region utility

        //  Diverse Parameter im Commandline
        private void EvaluateParams()
        {
            // The first element is the program path, which matches neither prefix. Matching is
            // case-sensitive, and a repeated argument overwrites the earlier one:
            // "/InFile=data.xml" gives "data.xml".
            foreach (var arg in Environment.GetCommandLineArgs())
            {
                if (arg.StartsWith("/InFile="))
                {
                    m_InFile = arg.Remove(0, "/InFile=".Length);
                }
                else if (arg.StartsWith("/OutFile="))
                {
                    m_OutFile = arg.Remove(0, "/OutFile=".Length);
                }
            }
        }

        //  Diverse Parameter im ConfigFile
        private string GetSetting(string name, string defValue)
        {
            // The default applies only when the key is absent; an empty configured value is
            // returned as it is.
            string ret = ConfigurationManager.AppSettings[name];
            if (ret == null)
                ret = defValue;
            return ret;
        }

        //  Tracing ins MS-Debug Tracelog (DebugView)
        private void ShowStack(string text = "")
        {
            // Frame 1 is the caller, so a call from Load writes "SolveRo:frmSolveRo_Load:"
            // followed by the text.
            var frame = new StackTrace(true).GetFrame(1);
            Trace.WriteLine($"SolveRo:{frame.GetMethod().Name}:{text}");
        }
        #endregion              utilility
    }
}
