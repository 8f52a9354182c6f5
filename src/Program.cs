using System;
using System.Windows.Forms;
using ObsaTra.Formulare;
using ObsaTra.Formulare.Auswahllisten_und_Forms;
using ObsaTra.Model;

namespace ObsaTra
{
    static class Program
    {
        /// <summary>
        /// Start: splash while the program settings are read, then the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FormSplash formSplash = new FormSplash();
            formSplash.ShowSplash();
            try
            {
                ObsaTraConfig.Instance.LoadConfig();
            }
            finally
            {
                formSplash.CloseSplash();
            }

            Application.Run(new FrmMain());
        }
    }
}
