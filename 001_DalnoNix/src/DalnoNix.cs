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
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);


			// Never returns normally, because closing the form kills the process.
			Application.Run(new frmDalnoNix());
		}
	}
}
