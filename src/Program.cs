using System;
using System.Windows.Forms;

namespace BuretAdministrator
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The whole app runs on this one form on the STA UI thread, and all socket calls block
            // that thread.
            Application.Run(new con_IP1());
        }
    }
}
