/*
 * Builds the main form, computes its statistics, then runs the message loop that shows it.
 */
namespace PhoenixStatistics
{
	using PhoenixStatistics.Class;
	using System;
	using System.Windows.Forms;

	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			GUI.fr_Main frMain = new GUI.fr_Main();
			frMain.CalculateStatistics();
			Application.Run(frMain);
		}
	}
}
