using System;
using System.Windows.Forms;

namespace SolveRo
{
	static class SolveRo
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
			Application.Run(new frmSolveRo());
		}
	}
}
