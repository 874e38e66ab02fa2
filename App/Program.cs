using System;
using System.Windows.Forms;

namespace MeterMonitor
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. An optional first argument names a settings
        /// file that the main window opens at start.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain { SettingsFile = args.Length > 0 ? args[0] : null });
        }
    }
}
