/*
 * Starts the agenda application: checks the stored registry path, shows a splash bar while the
 * main form and the meeting set are built, then runs the main form with that set. A missing file
 * or a database error during startup closes the splash, tells the user, and opens the options
 * dialog. Main then returns, so the application ends and new options apply on the next start. Any
 * other exception is shown in an error-catching form.
 */
namespace PhoenixAgenda
{
    #region using 
    using System;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.IO;
    using PhoenixDLL.RegistryConfiguration;
    using PhoenixDLL.Class;
    using PhoenixDLL.GUI;
    using PhoenixAgenda.GUI;
    using Components.ErrorCatching;
    using Components.SplashBar;
    #endregion

    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls come before any form is created; SetCompatibleTextRenderingDefault throws
            // once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                RegistryManager rm = new RegistryManager(PhoenixSuite.Cala);
                bool processRegistry = rm.ProcessRegistry();

                // When ProcessRegistry returns false, answering Yes stores the new location
                // through ResetPath; No carries on without it.
                if (!processRegistry)
                {
                    DialogResult question = MessageBox.Show("Le chemin de l'application n'est pas le même que le dernière fois. Voulez-vous enregistrer le nouvel emplacement?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (question == DialogResult.Yes)
                        rm.ResetPath();
                }

                // Four PerformStep calls follow, one after each startup stage.
                SplashBar.ShowSplash(4, 0, 1);

                fr_Main frPatient = new fr_Main();
                SplashBar.PerformStep();

                MeetingSet ms = new MeetingSet();
                SplashBar.PerformStep();
                ms.Path = Options.GetInstance().Path;
                SplashBar.PerformStep();

                // Path is set from Options before Fill runs.
                ms.Fill();
                SplashBar.PerformStep();

                SplashBar.CloseSplash();
                frPatient.MeetingSet = ms;
                // Run blocks until the main form closes.
                Application.Run(frPatient);


            }
            catch (FileNotFoundException)
            {
                // Each handler closes the splash first, as the exception can leave it open.
                SplashBar.CloseSplash();
                MessageBox.Show("Veuillez indiquer dans les options où se trouve la base de données.\nIndiquez les bonnes options et redémarrez l'application", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                fr_Options _frOption = new fr_Options();
                _frOption.StartPosition = FormStartPosition.CenterScreen;
                _frOption.ShowDialog();
                _frOption.Dispose();
            }

            catch (OleDbException oleEx)
            {
                SplashBar.CloseSplash();
                MessageBox.Show("Une erreur au niveau de la base de données est survenue.\nIndiquez les bonnes options et redémarrez l'application \n(" + oleEx.Message + ")", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                fr_Options _frOption = new fr_Options();
                _frOption.StartPosition = FormStartPosition.CenterScreen;
                _frOption.ShowDialog();
                _frOption.Dispose();
            }
            catch (Exception exc)
            {
                // This general handler must stay after the specific ones; the error form gets SMTP
                // settings from Options but IsMailable is false.
                SplashBar.CloseSplash();
                fr_ErrorCatching frEC = new fr_ErrorCatching();
                Options opt = Options.GetInstance();
                frEC.SMTPServer = opt.SMTPServer;
                frEC.SMTPPort = opt.SMTPPort;
                frEC.SMTPPassword = opt.SMTPPassword;
                frEC.IsMailable = false;
                frEC.ExceptionToDisplay = exc;
                frEC.Remark = "Une erreur non traitée est survenue. Voulez-vous envoyer ces informations au développeur?";
                frEC.ShowDialog();

                frEC.Dispose();
            }
        }
    }
}
