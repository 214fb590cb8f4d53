/*
 * Draws patient statistics held by a StatManager as charts and labels on tabs. Program calls
 * CalculateStatistics before the form runs, so when Load fires the manager's arrays and counts are
 * already filled. The four Initialize methods only read that data to build the monthly bar chart,
 * the age curves, the sex pie chart and the average-age tab. Each one fills a GraphPane, then
 * calls AxisChange to rescale the axes and Invalidate to repaint.
 */
namespace PhoenixStatistics.GUI
{
	using PhoenixStatistics.Class;
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Utils;
	using Utils.Misc;
	using ZedGraph;

	public partial class fr_Main : Form
	{
		/// <summary>
		/// Created with the form; the charts read whichever instance is held here when Load runs.
		/// </summary>
		private StatManager vStatManager = new StatManager();

		public fr_Main()
		{
			InitializeComponent();
		}

		private void fr_Main_Load(object sender, EventArgs e)
		{
			// Runs after CalculateStatistics, because Application.Run only shows the form and
			// raises Load after that call.
			InitializeGraphMeetingPerSeason();
			InitializeGraphAges();
			InitializeGraphSex();
			InitializeAdditionalAge();
		}

		private void Click_About(object sender, EventArgs e)
		{
			PhoenixDLL.GUI.fr_About about = new PhoenixDLL.GUI.fr_About();
			about.ShowDialog();
		}

		#region Méthodes

		public void CalculateStatistics()
		{
			// Fills the month, age and count data that every Initialize method reads, so it must
			// run before the form loads.
			vStatManager.CalculateMeetingOnMonth();
			vStatManager.CalculateAges();
			vStatManager.CalculateWomenAges();
			vStatManager.CalculateMenAges();
			vStatManager.CalculateAllCount();
			vStatManager.CalculateAllAverageAges();
		}

		private void InitializeGraphMeetingPerSeason()
		{
			GraphPane tGraph = zgc_RdvOnMonth.GraphPane;
			tGraph.Title.Text = "Rendez-vous par mois";
			tGraph.XAxis.Title.Text = "Mois";
			tGraph.XAxis.Type = AxisType.Text;
			tGraph.YAxis.Title.Text = "Nombre de rendez-vous";

			tGraph.CurveList.Clear();

			// One BarItem per month, not one curve of twelve points, so each month gets its own
			// colour and legend entry, named by FrenchMonth.GetNameOf with a 1-based month: index
			// 0 gives month 1.
			BarItem[] tData = new BarItem[12];
			Color[] tColor = new Color[12] { Color.SkyBlue, Color.SlateBlue, Color.SlateGray, Color.YellowGreen, Color.SpringGreen, Color.SteelBlue, 
				Color.Tan, Color.Teal, Color.Thistle, Color.Tomato, Color.Transparent, Color.Turquoise };

			for (int tI = 0; tI < 12; tI++)
			{
				// MeetingOnMonth is read at indexes 0 to 11, so it needs at least twelve entries.
				double[] tvalue = new double[] { vStatManager.MeetingOnMonth[tI] };
				tData[tI] = tGraph.AddBar(FrenchMonth.GetNameOf(tI + 1), null, tvalue, Color.Red);
				// Replaces the red fill passed to AddBar with a gradient of the month's colour and
				// white.
				tData[tI].Bar.Fill = new Fill(tColor[tI], Color.White, tColor[tI]);
			}

			zgc_RdvOnMonth.Invalidate();
			zgc_RdvOnMonth.AxisChange();
		}

		private void InitializeGraphAges()
		{
			GraphPane tGraph = zgc_Ages.GraphPane;
			tGraph.Title.Text = "Graphique des ages totaux.";
			tGraph.XAxis.Title.Text = "Age";
			tGraph.YAxis.Title.Text = "Nombre de patients";

			tGraph.CurveList.Clear();

			// Each curve pairs an age in AgeList with the count at the same index in Ages,
			// WomenAges or MenAges, so all three curves share the same x values.
			LineItem tCurve = tGraph.AddCurve("Age des patients", vStatManager.AgeList, vStatManager.Ages, Color.Orange, ZedGraph.SymbolType.Default);
			tCurve.Line.Width = 2.0F;

			tCurve = tGraph.AddCurve("Age des femmes", vStatManager.AgeList, vStatManager.WomenAges, Color.DeepPink, ZedGraph.SymbolType.Default);
			tCurve.Line.Width = 2.0F;

			tCurve = tGraph.AddCurve("Age des hommes", vStatManager.AgeList, vStatManager.MenAges, Color.Navy, ZedGraph.SymbolType.Default);
			tCurve.Line.Width = 2.0F;

			zgc_Ages.AxisChange();
			zgc_Ages.Invalidate();
		}

		private void InitializeGraphSex()
		{
			GraphPane tGraph = zgc_Sex.GraphPane;
			tGraph.Title.Text = "Graphique des sexes.";
			tGraph.CurveList.Clear();

			// Guards the divisions below: with no patients, no slices are added and the pane stays
			// empty. For example, 30 men out of 120 gives 25.00% in the label.
			if (vStatManager.CountAll != 0)
			{
				float tMen = ((float)vStatManager.CountMen / vStatManager.CountAll) * 100.0F;
				float tWomen = ((float)vStatManager.CountWomen / vStatManager.CountAll) * 100.0F;
				tGraph.AddPieSlice(tMen, Color.Blue, Color.White, 45F, 0.1, "Hommes ( " + vStatManager.CountMen + " - " + tMen.ToString("0.00") + "%)");
				tGraph.AddPieSlice(tWomen, Color.Pink, Color.White, 45F, 0.1, "Femmes ( " + vStatManager.CountWomen + " - " + tWomen.ToString("0.00") + "%)");

				zgc_Sex.AxisChange();
				zgc_Sex.Invalidate();
			}

		}

		private void InitializeAdditionalAge()
		{
			// Two decimals, so an average of 41.5 shows as 41.50.
			lbl_AverageAge.Text = "Age moyen des patients: " + vStatManager.AverageAge.ToString("0.00") + " ans";
			lbl_AverageAgeFemme.Text = "Age moyen des femmes: " + vStatManager.AverageWomenAge.ToString("0.00") + " ans";
			lbl_AverageAgeHomme.Text = "Age moyen des hommes: " + vStatManager.AverageMenAge.ToString("0.00") + " ans";

			GraphPane tGraph = zgc_AgeMoyen.GraphPane;
			tGraph.Title.Text = "Age des patients";
			tGraph.XAxis.Title.Text = "Age";
			tGraph.YAxis.Title.Text = "Nombre de patients";

			// These panes are not cleared first, so the curves are added to any already there.
			LineItem tCurve = tGraph.AddCurve("Age des patients", vStatManager.AgeList, vStatManager.Ages, Color.Orange, ZedGraph.SymbolType.Default);
			tCurve.Line.Width = 2.0F;

			tGraph = zgc_AgeMoyenFemmes.GraphPane;
			tGraph.Title.Text = "Age des femmes";
			tGraph.XAxis.Title.Text = "Age";
			tGraph.YAxis.Title.Text = "Nombre de patients";

			tCurve = tGraph.AddCurve("Age des femmes", vStatManager.AgeList, vStatManager.WomenAges, Color.DeepPink, ZedGraph.SymbolType.Default);
			tCurve.Line.Width = 2.0F;

			tGraph = zgc_AgeMoyenHommes.GraphPane;
			tGraph.Title.Text = "Age des hommes";
			tGraph.XAxis.Title.Text = "Age";
			tGraph.YAxis.Title.Text = "Nombre de patients";

			tCurve = tGraph.AddCurve("Age des hommes", vStatManager.AgeList, vStatManager.MenAges, Color.Navy, ZedGraph.SymbolType.Default);
			tCurve.Line.Width = 2.0F;

			zgc_AgeMoyen.AxisChange();
			zgc_AgeMoyenFemmes.AxisChange();
			zgc_AgeMoyenHommes.AxisChange();


			zgc_AgeMoyen.Invalidate();
			zgc_AgeMoyenFemmes.Invalidate();
			zgc_AgeMoyenHommes.Invalidate();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Swapping the manager changes the charts only if it is done before Load.
		/// </summary>
		public StatManager StatManager
		{
			get { return vStatManager; }
			set { vStatManager = value; }
		}

		#endregion
	}
}
