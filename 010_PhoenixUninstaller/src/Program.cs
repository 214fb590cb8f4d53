/*
 * Starts the uninstaller by enabling visual styles and GDI text rendering before any window
 * exists, then running the main form until it closes.
 */
using System;
using System.Windows.Forms;
using PhoenixUninstaller.GUI;

namespace PhoenixUninstaller
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new fr_Main());
        }
    }
}
