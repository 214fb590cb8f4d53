/*
 * Starts the Windows Forms application: it checks the registry state for the application, offers
 * to record a new location, then runs the main form. An exception escaping startup or the main
 * form's message loop is shown in an error dialog set up with SMTP values from the shared Options
 * instance.
 */
using System;
using System.Windows.Forms;
using PhoenixCards.GUI;
using PhoenixDLL;
using PhoenixDLL.Class;
using PhoenixDLL.RegistryConfiguration;
using Components;
using Components.ErrorCatching;

namespace PhoenixCards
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
            // Both calls come before the first window, since SetCompatibleTextRenderingDefault
            // throws once a window exists.
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                RegistryManager RM = new RegistryManager(PhoenixSuite.Pata);

                // A false result leads to the question; only a Yes answer calls ResetPath, and
                // startup continues either way.
                if ( RM.ProcessRegistry() == false )
                {
                    //display a message box
                    DialogResult lvMReturn = MessageBox.Show("Le chemin de l'application n'est pas le même que le dernière fois. Voulez-vous enregistrer le nouvel emplacement?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                    if ( lvMReturn == DialogResult.Yes )
                        RM.ResetPath();
                    
                }

                Application.Run(new fr_Main());
            }
            catch (Exception ex)
            {
                fr_ErrorCatching frmErr = new fr_ErrorCatching();
                Options Opt = Options.GetInstance();

                frmErr.SMTPServer = Opt.SMTPServer;
                frmErr.SMTPPort = Opt.SMTPPort;
                frmErr.SMTPPassword = Opt.SMTPPassword;

                frmErr.ExceptionToDisplay = ex;
                frmErr.Remark = "Une erreur non traitée est survenue. Voulez-vous envoyer ces informations au développeur?";
                // ShowDialog blocks until the dialog closes, then Main returns.
                frmErr.ShowDialog();
            }
        }
    }
}
