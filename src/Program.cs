using System;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// The start of the store manager: reads the settings and opens the session (RmsApplication),
    /// then runs the MDI main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            RmsApplication.Start();
            Application.Run(new frmBaseMDI());
        }
    }
}
