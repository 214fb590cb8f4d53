/*
 * Sets up the registry and database path, then loads meetings and computes statistics behind a
 * splash bar before running the main window. If the database file is not found, the user is asked
 * to pick one in a file dialog. A database error during loading opens the options dialog instead
 * of the main window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;

using Utils.Log;

using PhoenixDLL.Class;
using PhoenixDLL.GUI;
using PhoenixDLL.RegistryConfiguration;

using PhoenixCommander.GUI;
using PhoenixStatistics.Class;

namespace PhoenixCommander {

	/// <summary>
	/// Class Program qui contient la sous-procédure Main()
	/// </summary>
	static class Program {
		/// <summary>
		/// Point d'entrée de l'application
		/// </summary>
		[STAThread]
		static void Main() {
			//Variable pour le listes
			MeetingSet MyMeetingSet = new MeetingSet();

			StatManager MyStatManager = new StatManager();
			
			// Any other exception in this block is logged and shown, but startup still goes on to
			// the loading step.
			try {
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				RegistryManager RegManager = new RegistryManager(PhoenixSuite.Phoenix);
				RegManager.ProcessRegistry();
				
				MyMeetingSet.Path = Options.GetInstance().Path;
			}
			catch (FileNotFoundException) {
				MessageBox.Show("La base de données n'a pas été trouvée. Veuillez indiquer son emplacement...", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				OpenFileDialog Ouf = new OpenFileDialog();
				Ouf.Title = "Sélection de la base de données...";
				DialogResult Rep = Ouf.ShowDialog();
				if (Rep == DialogResult.OK) {
					// The chosen file is stored in the shared Options instance, and the meeting
					// set then reads its path from there.
					Options.GetInstance().Path = Ouf.FileName;
					MyMeetingSet.Path = Options.Instance.Path;
				} else {
					// Cancelling the dialog ends Main without opening any window.
					return;
				}
			} catch (Exception Ex) {
				Log logger = Log.Instance;
				logger.Write(Ex.Message, "PhoenixCommander.Program()", LogType.Erreur);
				MessageBox.Show("Une erreur est intervenue.\r\n"
				+ Ex.Message,
				"Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			try
			{
				Components.SplashBar.SplashBar.ShowSplash(9, 0, 1);
				// Every loading step below is followed by PerformStep to advance the splash bar.
				Components.SplashBar.SplashBar.PerformStep();
				
				fr_Main FrmMain = new fr_Main();
				Components.SplashBar.SplashBar.PerformStep();
				
				MyMeetingSet.Fill();
				Components.SplashBar.SplashBar.PerformStep();
				
				MyStatManager.CalculateMeetingOnMonth();
				Components.SplashBar.SplashBar.PerformStep();
				
				MyStatManager.CalculateAges();
				Components.SplashBar.SplashBar.PerformStep();
				
				MyStatManager.CalculateWomenAges();
				Components.SplashBar.SplashBar.PerformStep();
				
				MyStatManager.CalculateMenAges();
				Components.SplashBar.SplashBar.PerformStep();
				
				MyStatManager.CalculateAllCount();
				Components.SplashBar.SplashBar.PerformStep();
				
				MyStatManager.CalculateAllAverageAges();
				Components.SplashBar.SplashBar.PerformStep();

				Components.SplashBar.SplashBar.CloseSplash();
				
				// These replace the main window's own default instances, so the agenda and
				// statistics windows opened from its menu receive the filled objects.
				FrmMain.StatManager = MyStatManager;
				FrmMain.MeetingSet = MyMeetingSet;
				Application.Run(FrmMain);
			}
			catch (OleDbException) {
				// The splash is closed first because the failure can happen mid-load. After the
				// options dialog closes, Main returns without running the main window.
				Components.SplashBar.SplashBar.CloseSplash();
				MessageBox.Show("Une erreur est apparue au niveau de la base de données. La plus part du temps c'est parce que ce n'est pas la bonne base de données qui a été selectionnée dans les options.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				fr_Options FrmOptions = new fr_Options();
				FrmOptions.StartPosition = FormStartPosition.CenterScreen;
				FrmOptions.ShowDialog();
			}
			catch (Exception Ex) {
				MessageBox.Show("Une erreur est intervenue.\r\n" + Ex.Message + "\r\nRedémarrer et si cela se reproduit, contactez votre administrateur",
				"Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Components.SplashBar.SplashBar.CloseSplash();
			}
		}
	}
}
