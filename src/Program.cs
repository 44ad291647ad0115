using System;
using System.Windows.Forms;

namespace VELRORA
{
    static class Program
    {
        /// <summary>
        /// "VELRORA.exe" opens the main screen; "VELRORA.exe eco" the compact one.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0 && args[0] == "eco")
                Application.Run(new Views.frmEcoMain());
            else
                Application.Run(new frmMain());
        }
    }
}
