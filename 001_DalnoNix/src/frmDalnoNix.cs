/*
 * Runs one configurator action for the order described in an XML input file and writes the updated
 * data to an output file. Load reads the file; for the DEL and ORD actions, Shown closes the form
 * at once, and for any other action it opens the web configurator in the embedded browser. The
 * first close request is cancelled. QuavitecDataSave then fills in the result from the service and
 * starts the background worker, which polls for sketches and downloads them. When the worker
 * finishes it closes the form again, and that second pass saves the output file and ends the
 * process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using System.IO;

using NormeZo;
using DalnoNixLib;
using DalnoNixLib.TorvavikSvc;
using TalmeBex;

namespace DalnoNix
{
	public partial class frmDalnoNix : Form
	{
		//Torvavik-Token will aus ConfigurationManager gelesen werden
		string m_Token;
		/// <summary>
		/// Set from the /InFile= and /OutFile= command-line arguments; each stays null if its
		/// argument is missing.
		/// </summary>
		string m_InFile;
		string m_OutFile;
		QuavitecData m_QuavitecData;
		/// <summary>
		/// A new GUID for each run; it ties the browser session to the later SessionStatus and
		/// SkizzenStatus queries.
		/// </summary>
		string m_SessionToken;

		/// <summary>
		/// Two-phase close state: both false before the first close request, Running while the
		/// worker runs, and Completed once it has finished.
		/// </summary>
		bool BgWorkerCompleted, BgWorkerRunning;

		//----------------------------------------------------------------------------------------------

		#region Constructor

		public frmDalnoNix()
		{
			InitializeComponent();
			SetBrowserFeatureControl();
			// Page script can call into the form through this object; closing is routed through
			// CloseSession so it runs on the form's thread.
			webBrowser.ObjectForScripting = new TorvavikClose(CloseSession);
			webBrowser.ScriptErrorsSuppressed = true;
		}
		#endregion

		//----------------------------------------------------------------------------------------------

		#region Helper methods

		private static QuavitecData QuavitecDataLoad(string fileName)
		{
			// File.Exists returns false for a null name, so a missing /InFile argument also ends
			// in this exception.
			if (File.Exists(fileName))
			{
				return ZalderenFillingHelperXml.LoadFromXml(fileName);
			}
			else
			{
				throw new Exception("File does not exist: " + fileName);
			}
		}

		private void EvaluateParams()
		{
			// The arguments are scanned in order, so a repeated switch keeps its last value, and
			// arguments with other prefixes are ignored.
			foreach (string arg in Environment.GetCommandLineArgs())
			{
				if (arg.StartsWith("/InFile="))
				{
					m_InFile = arg.Remove(0, "/InFile=".Length);
				}
				else
				{
					if (arg.StartsWith("/OutFile="))
					{
						m_OutFile = arg.Remove(0, "/OutFile=".Length);
					}
				}
			}
		}

		private string GetSetting(string name, string defValue)
		{
			string s = ConfigurationManager.AppSettings[name];
			// Only a missing key falls back to the default; a key present with an empty value is
			// returned as is.
			if (s == null)
				s = defValue;
			return s;
		}

		#endregion

		//----------------------------------------------------------------------------------------------

		#region Form event handler

		private void frmDalnoNix_Load(object sender, EventArgs e)
		{
			m_Token = GetSetting("TorvavikToken", "");
			m_SessionToken = Guid.NewGuid().ToString();
			EvaluateParams();
			
			// Load needs the input file first: every later step reads its Action, and the service
			// calls use its OrderID.
			m_QuavitecData = QuavitecDataLoad(m_InFile);
			switch ((ActionType)m_QuavitecData.Action)
			{
				case ActionType.DEL:
					WindowState = FormWindowState.Minimized;
					break;
				case ActionType.ORD:
					WindowState = FormWindowState.Minimized;
					// ORD copies the configuration position from OrderID to NewOrderID, and the
					// result is set before the form closes in Shown.
					if (CopyPosition())
					{
						m_QuavitecData.Result = ResultType.Complete;
					}
					else
					{
						m_QuavitecData.Result = ResultType.Failed;
					}
					break;
				default:
					WindowState = FormWindowState.Maximized;
					break;
			}
		}

		private void frmDalnoNix_Shown(object sender, EventArgs e)
		{
			switch ((ActionType)m_QuavitecData.Action)
			{
				case ActionType.DEL:
				case ActionType.ORD:
					// For these actions no page is shown; closing right away still goes through
					// the two-phase close, so the output file is written.
					Close();
					break;
				default:
					GotoWeb();
					break;
			}
		}

		private void frmDalnoNix_FormClosing(object sender, FormClosingEventArgs e)
		{
			// First close request: it is cancelled and the results are gathered, and the worker's
			// completion handler calls Close again, which then takes the other path.
			if (!BgWorkerRunning & !BgWorkerCompleted)
			{
				BgWorkerCompleted = false;
				BgWorkerRunning = true;
				e.Cancel = true;
				QuavitecDataSave();
			}
			else
			{
				// Closing while the worker is still running marks the result Failed, and the form
				// closes without waiting for the worker.
				if (BgWorkerRunning & !BgWorkerCompleted)
				{
					m_QuavitecData.Result = ResultType.Failed;
				}
			}

			if (!e.Cancel)
			{
				// The output file is written, the browser is released and the process is then
				// ended, so nothing after this close runs.
				ZalderenFillingHelperXml.SaveToXml(m_QuavitecData, m_OutFile);
				webBrowser.Dispose();
				webBrowser.ObjectForScripting = null;
				webBrowser = null;
				KillMe();
			}
		}

		//----------------------------------------------------------------------------------------------

		private bool CopyPosition()
		{
			bool Result = false;
			AOPServiceClient svc = null;
			try
			{
				svc = new AOPServiceClient();
				Result = svc.CopyKonfigurationPosition(m_Token, m_QuavitecData.OrderID, m_QuavitecData.NewOrderID);
				svc.Close();
			}
			catch (Exception)
			{
				// Abort rather than Close, because the channel may be faulted after the exception;
				// svc is null if the constructor threw.
				svc?.Abort();
				MessageBox.Show(this, "Füllung konnte nicht kopiert werden!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return Result;
		}

		private void GotoWeb()
		{
			NorvivexModel model = NorvivexConvert.ToModel(m_QuavitecData);
			// These thickness limits are sent with every model; the web page gets them in the
			// JSON.
			model.minstaerke = 21;
			model.maxstaerke = 65;
			string TorvavikModell = NorvivexConvert.ToJSon(new NorvivexModel[] { model });

			string url = GetSetting("TorvavikUrl", "https://filling-configurator.example/aopweb");
			StringBuilder sb = new StringBuilder();
			sb.Append(url + "/?");
			sb.Append("token=" + System.Net.WebUtility.UrlEncode(m_Token));
			sb.Append("&transkey=" + System.Net.WebUtility.UrlEncode(m_QuavitecData.OrderID));
			// Not URL-encoded; a GUID string holds only hex digits and hyphens.
			sb.Append("&session_token=" + m_SessionToken);
			sb.Append("&kommission=" + System.Net.WebUtility.UrlEncode(m_QuavitecData.Commission));
			sb.Append("&profilhersteller=" + System.Net.WebUtility.UrlEncode(m_QuavitecData.Profile));
			sb.Append("&sprache=D");
			sb.Append("&spracheausgabe=D");
			// NEW sends mode=N and CHG sends mode=B; other actions send no mode parameter.
			if ((ActionType)m_QuavitecData.Action == ActionType.NEW)
			{
				sb.Append("&mode=N");
			}
			else
			{
				if ((ActionType)m_QuavitecData.Action == ActionType.CHG)
				{
					sb.Append("&mode=B");
				}
			}
			sb.Append("&modelle=" + System.Net.WebUtility.UrlEncode(TorvavikModell));

			Uri uri = new Uri(sb.ToString());
			webBrowser.Navigate(uri);
		}

		public void CloseSession()
		{
			// BeginInvoke queues the close on the form's thread and returns at once, and the
			// IsDisposed check skips it if the form is already gone when the call runs.
			this.BeginInvoke(new Action(() =>
									{
										if (!this.IsDisposed)
											Close();
									}));
		}

		#endregion

		//----------------------------------------------------------------------------------------------

		private bool DownloadAndSaveUrl(string url, string fileName, string titel)
		{
			bool Result = false;
			// Returns false without any download when the URL or the target name is null or empty.
			if ((url != null) && (fileName != null) && (url.Length > 0) && (fileName.Length > 0))
			{
				string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
				if (!Directory.Exists(dir))
				{
					Directory.CreateDirectory(dir);
				}
				using (System.Net.WebClient client = new System.Net.WebClient())
				{
					// The old file is deleted before the download, so a failed download leaves no
					// stale file behind.
					if (File.Exists(fileName))
					{
						File.Delete(fileName);
					}
					try
					{
						client.DownloadFile(url, fileName);
						Result = true;
					}
					catch (Exception ex)
					{
						string msg = url + Environment.NewLine + ex.Message;
						// The sketches are downloaded in the background worker; the message is shown on the form's thread.
						Invoke(new Action(() => MessageBox.Show(this, msg, titel, MessageBoxButtons.OK, MessageBoxIcon.Error)));
					}
				}
			}
			return Result;
		}

		private StateType GetState(string state)
		{
			// Spaces are removed and the text lowercased, so "Completed " matches "completed";
			// null and unknown text give None.
			state = state?.Replace(" ", "").ToLower();
			switch (state)
			{
				case "completed":
					return StateType.Completed;
				case "running":
					return StateType.Running;
				case "canceled":
					return StateType.Canceled;
				default:
					return StateType.None;
			}
		}

		private void SetDataResult(StateType state)
		{
			switch (state)
			{
				case StateType.Completed:
					m_QuavitecData.Result = ResultType.Complete;
					break;
				case StateType.Running:
					// The mapping is not one-to-one: a session still Running counts as Canceled, a
					// Canceled session counts as Aborted, and None counts as Failed.
					m_QuavitecData.Result = ResultType.Canceled;
					break;
				case StateType.Canceled:
					m_QuavitecData.Result = ResultType.Aborted;
					break;
				default:
					m_QuavitecData.Result = ResultType.Failed;
					break;
			}
		}

		private void QuavitecDataSave()
		{
			AOPServiceClient svc = new AOPServiceClient();
			StateType SkizzeState = StateType.None;
			// Only a result that is Canceled at this point leads to a session status query;
			// SkizzeState stays None otherwise, so the worker then does nothing.
			if (m_QuavitecData.Result == ResultType.Canceled)
			{
				string state = svc.SessionStatus(m_Token, m_SessionToken);
				SkizzeState = GetState(state);
				SetDataResult(SkizzeState);
			}
			if (m_QuavitecData.Result == ResultType.Complete)
			{
				// Only the first configuration returned for the order is used.
				ModellKonfiguration ModelKonf = svc.GetKonfigurationen(m_Token, m_QuavitecData.OrderID)[0].konfiguration;
				if (ModelKonf == null)
				{
					m_QuavitecData.Result = ResultType.Failed;
				}
				else
				{
					bool Success = true;
					// The && chain stops at the first failed download, so the later files are not
					// fetched at all.
					Success = Success && DownloadAndSaveUrl(ModelKonf.informationen.picture_url, m_QuavitecData.PictureFileOutside, "Torvavik Außenbild");
					Success = Success && DownloadAndSaveUrl(ModelKonf.informationen.picture_inside_url, m_QuavitecData.PictureFileInside, "Torvavik Innenbild");
					Success = Success && DownloadAndSaveUrl(ModelKonf.informationen.document_url, m_QuavitecData.DocumentFile, "Torvavik Angebot");

					m_QuavitecData.ModelID = ModelKonf.id;
					// "L" and "R" map to left and right; any other value, including null, means no
					// rotation.
					if (ModelKonf.dinrichtung == "L")
					{
						m_QuavitecData.FittingDirection = (int)DrehRichtTyp.Links;
					}
					else
					{
						if (ModelKonf.dinrichtung == "R")
						{
							m_QuavitecData.FittingDirection = (int)DrehRichtTyp.Rechts;
						}
						else
						{
							m_QuavitecData.FittingDirection = (int)DrehRichtTyp.KeineDrehung;
						}
					}
					m_QuavitecData.FillingPrice = ModelKonf.nettopreis;
					m_QuavitecData.PositionText = ModelKonf.modellname + Environment.NewLine + ModelKonf.posbeschreibung;
					m_QuavitecData.Description = ModelKonf.posbeschreibung;
					m_QuavitecData.Thickness = (int)ModelKonf.fuellungsstaerke;
					m_QuavitecData.Ug_Value = ModelKonf.uwertfuellung;
					// Both U values are taken from the same service field.
					m_QuavitecData.Up_Value = ModelKonf.uwertfuellung;

					if (Success == false)
					{
						m_QuavitecData.Result = ResultType.Failed;
					}
				}
			}
			svc.Close();
			// Runs even when no sketch work is due; its completion handler is what finishes the
			// close.
			BgWorker.RunWorkerAsync(SkizzeState);
		}

		//----------------------------------------------------------------------------------------------

		private void BgWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker only does work for a Completed session state; for any other argument it
			// finishes at once and the form closes.
			if ((StateType)e.Argument == StateType.Completed)
			{
				(sender as System.ComponentModel.BackgroundWorker).ReportProgress(1);

				AOPServiceClient svc = new AOPServiceClient();
				StateType state = StateType.None;
				// Polls every 200 ms while the status is Running, for at most 10 minutes; the
				// status is queried at least once.
				DateTime WaitTil = DateTime.Now.AddMinutes(10);
				do
				{
					state = GetState(svc.SkizzenStatus(m_Token, m_SessionToken, 1));
					System.Threading.Thread.Sleep(200);
				} 
				while ((state == StateType.Running) & (WaitTil >= DateTime.Now));
				if (state == StateType.Completed)
				{
					ArrayOfString Urls = svc.GetSkizzenDownloadUrls(m_Token, m_QuavitecData.OrderID, 1);
					for (int j = 0; j < Urls.Count; j++)
					{
						// Files are numbered from 01, e.g. SketchFiles "sk" gives sk_01.pdf and
						// sk_02.pdf for two URLs.
						DownloadAndSaveUrl(Urls[j], string.Format("{0}_{1}.pdf", m_QuavitecData.SketchFiles, (j + 1).ToString("D2")), "Torvavik Skizze");
					}
				}
				// This overwrites the result from QuavitecDataSave. A timeout still in Running
				// becomes Canceled, and failed sketch downloads do not change it.
				SetDataResult(state);

				svc.Close();
			}
		}
		
		private void BgWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			// Raised on the form's thread; it covers the page with the wait message while the
			// sketches are generated.
			lblSkizeWarten.Visible = true;
		}
		
		private void BgWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			lblSkizeWarten.Visible = false;
			BgWorkerCompleted = true;
			BgWorkerRunning = false;
			Close();
		}

		//----------------------------------------------------------------------------------------------

		#region Sonstige Methoden

		private void KillMe()
		{
			try
			{
				// Ends the process hard; any exception is swallowed.
				System.Diagnostics.Process.GetCurrentProcess().Kill();
			}
			catch (Exception)
			{
			}
		}

		#endregion

		//----------------------------------------------------------------------------------------------

		#region Browser-Feature-Control setzen

		private void SetBrowserFeatureControlKey(string aFeature, string anAppName, int aValue)
		{
			// Writes a DWORD under the current user's IE FeatureControl key; the value name is the
			// executable's file name.
			using (Microsoft.Win32.RegistryKey featureControlKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\" + aFeature, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree))
			{
				featureControlKey.SetValue(anAppName, aValue, Microsoft.Win32.RegistryValueKind.DWord);
			}
		}
		private void SetBrowserFeatureControl()
		{
			// FeatureControl settings are per-process
			var fileName = System.IO.Path.GetFileName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
			// make sure the control is not running inside Visual Studio Designer
			if (string.Compare(fileName, "devenv.exe") == 0 || string.Compare(fileName, "XDesProc.exe") == 0)
			{
				return;
			}
			// This runs in the constructor, before the browser control first navigates.
			SetBrowserFeatureControlKey("FEATURE_BROWSER_EMULATION", fileName, GetBrowserEmulationMode());
		}

		private int GetBrowserEmulationMode()
		{
			int browserVersion = 7;

			Microsoft.Win32.RegistryKey ieKey = null;
			using (ieKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer",
				Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree,
				System.Security.AccessControl.RegistryRights.QueryValues))
			{
				var versionString = ieKey.GetValue("svcVersion");
				if (null == versionString)
				{
					versionString = ieKey.GetValue("Version");
					if (null == versionString)
						throw new ApplicationException("Microsoft Internet Explorer is required!");
				}

				char splitChar = '.';

				// Takes the major version, e.g. "11.0.9600" gives 11; if it does not parse,
				// TryParse sets 0 and the default mode applies.
				int.TryParse(versionString.ToString().Split(splitChar)[0], out browserVersion);
			}

			// Any major version not listed below, including 0, keeps this mode.
			int mode = 10000; // Internet Explorer 10. Webpages containing standards-based !DOCTYPE directives are displayed in IE10 Standards mode.

			switch (browserVersion)
			{
				case 7:
					mode = 7000; // Webpages containing standards-based !DOCTYPE directives are displayed in IE7 Standards mode.
					break;
				case 8:
					mode = 8000; // Webpages containing standards-based !DOCTYPE directives are displayed in IE8 mode.
					break;
				case 9:
					mode = 9000; // Internet Explorer 9. Webpages containing standards-based !DOCTYPE directives are displayed in IE9 mode.                    
					break;
				case 10:
					mode = 10000; // Internet Explorer 10.
					break;
				case 11:
					// For version 11 the mode is 11001, while versions 7 to 10 map to their number
					// times 1000.
					mode = 11001; // Internet Explorer 11.
					break;
			}
			return mode;
		}

		#endregion
	}
}
