using System;
using System.Windows.Forms;

namespace ZalderenDormenia
{
    static class ZalderenDormenia
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmZalderenDormenia());
        }
    }
}
