using System;
using System.Windows.Forms;

namespace SelteTec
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
            Application.Run(new LinkApplication());
            // Once a queue was used, Mono's queue provider keeps a connection to the broker whose
            // threads would hold the process after Exit.
            Environment.Exit(0);
        }
    }
}
