using System;
using System.Windows.Forms;

using NormeZo;

namespace DalnoNix
{
	static class DalnoNix
	{
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Mono: the service calls block the UI thread; with the Windows Forms synchronization
			// context installed, Mono's web requests now and then post their completion to that
			// blocked thread and never finish.
			WindowsFormsSynchronizationContext.AutoInstall = false;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);


			// Never returns normally, because closing the form kills the process.
			Application.Run(new frmDalnoNix());
		}
	}
}
