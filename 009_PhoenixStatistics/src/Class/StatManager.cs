namespace PhoenixStatistics.Class
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using PhoenixDLL.Class;
	using Utils.DataBase;

	/// <summary>
	/// Calcule les statistiques du cabinet (rendez-vous par mois, âges et sexes des patients)
	/// à partir de la base de données des options.
	/// </summary>
	public class StatManager
	{
		private int[] vMeetingOnMonth = new int[12];
		private double[] vAgeList = new double[0];
		private double[] vAges = new double[0];
		private double[] vWomenAges = new double[0];
		private double[] vMenAges = new double[0];
		private int vCountAll = 0;
		private int vCountMen = 0;
		private int vCountWomen = 0;
		private double vAverageAge = 0;
		private double vAverageWomenAge = 0;
		private double vAverageMenAge = 0;

		#region Méthodes

		/// <summary>
		/// Compte les rendez-vous de chaque mois de l'année, janvier à l'indice 0.
		/// </summary>
		public void CalculateMeetingOnMonth()
		{
			int[] tMonths = new int[12];
			foreach (DataRow tRow in Select("SELECT Debut FROM RendezVous").Rows)
				tMonths[((DateTime)tRow["Debut"]).Month - 1]++;
			vMeetingOnMonth = tMonths;
		}

		/// <summary>
		/// Donne la liste des âges présents et le nombre de patients de chaque âge.
		/// </summary>
		public void CalculateAges()
		{
			List<double> tAges = new List<double>();
			List<KeyValuePair<int, bool>> tPatients = ReadPatients();
			foreach (KeyValuePair<int, bool> tPatient in tPatients)
				if (!tAges.Contains(tPatient.Key)) tAges.Add(tPatient.Key);
			tAges.Sort();
			vAgeList = tAges.ToArray();
			vAges = CountOnAges(tPatients, null);
		}

		/// <summary>
		/// Nombre de femmes de chaque âge de AgeList.
		/// </summary>
		public void CalculateWomenAges()
		{
			vWomenAges = CountOnAges(ReadPatients(), false);
		}

		/// <summary>
		/// Nombre d'hommes de chaque âge de AgeList.
		/// </summary>
		public void CalculateMenAges()
		{
			vMenAges = CountOnAges(ReadPatients(), true);
		}

		/// <summary>
		/// Compte tous les patients, les hommes et les femmes.
		/// </summary>
		public void CalculateAllCount()
		{
			vCountAll = 0; vCountMen = 0; vCountWomen = 0;
			foreach (DataRow tRow in Select("SELECT Sexe FROM Patient").Rows)
			{
				vCountAll++;
				if (IsMan(tRow["Sexe"])) vCountMen++;
				else vCountWomen++;
			}
		}

		/// <summary>
		/// Age moyen des patients, des femmes et des hommes dont la date de naissance est connue.
		/// </summary>
		public void CalculateAllAverageAges()
		{
			double tAll = 0, tWomen = 0, tMen = 0;
			int tCountWomen = 0, tCountMen = 0;
			List<KeyValuePair<int, bool>> tPatients = ReadPatients();
			foreach (KeyValuePair<int, bool> tPatient in tPatients)
			{
				tAll += tPatient.Key;
				if (tPatient.Value) { tMen += tPatient.Key; tCountMen++; }
				else { tWomen += tPatient.Key; tCountWomen++; }
			}
			vAverageAge = tPatients.Count == 0 ? 0 : tAll / tPatients.Count;
			vAverageWomenAge = tCountWomen == 0 ? 0 : tWomen / tCountWomen;
			vAverageMenAge = tCountMen == 0 ? 0 : tMen / tCountMen;
		}

		private double[] CountOnAges(List<KeyValuePair<int, bool>> _Patients, bool? _IsMan)
		{
			double[] tCounts = new double[vAgeList.Length];
			foreach (KeyValuePair<int, bool> tPatient in _Patients)
			{
				int tIndex = Array.IndexOf(vAgeList, (double)tPatient.Key);
				if (tIndex >= 0 && (_IsMan == null || _IsMan == tPatient.Value)) tCounts[tIndex]++;
			}
			return tCounts;
		}

		/// <summary>
		/// L'âge et le sexe (vrai pour un homme) de chaque patient dont la date de naissance est connue.
		/// </summary>
		private List<KeyValuePair<int, bool>> ReadPatients()
		{
			List<KeyValuePair<int, bool>> tPatients = new List<KeyValuePair<int, bool>>();
			DateTime tToday = DateTime.Today;
			foreach (DataRow tRow in Select("SELECT DateNaissance, Sexe FROM Patient").Rows)
			{
				if (tRow["DateNaissance"].Equals(DBNull.Value)) continue;
				DateTime tBirth = (DateTime)tRow["DateNaissance"];
				if (tBirth == DateTime.MinValue || tBirth > tToday) continue;
				int tAge = tToday.Year - tBirth.Year;
				if (tBirth.AddYears(tAge) > tToday) tAge--;
				tPatients.Add(new KeyValuePair<int, bool>(tAge, IsMan(tRow["Sexe"])));
			}
			return tPatients;
		}

		private static bool IsMan(object _Sexe)
		{
			// Comme PatientManager : seul "M" donne un homme.
			return !_Sexe.Equals(DBNull.Value) && ((string)_Sexe).ToUpper() == "M";
		}

		private static DataTable Select(string _Query)
		{
			OleDbSql tSql = new OleDbSql(Options.GetInstance().Path);
			DataSet tSet = new DataSet();
			tSql.ExecuteSql(_Query, ref tSet);
			return tSet.Tables[0];
		}

		#endregion

		#region Properties

		public int[] MeetingOnMonth { get { return vMeetingOnMonth; } }
		public double[] AgeList { get { return vAgeList; } }
		public double[] Ages { get { return vAges; } }
		public double[] WomenAges { get { return vWomenAges; } }
		public double[] MenAges { get { return vMenAges; } }
		public int CountAll { get { return vCountAll; } }
		public int CountMen { get { return vCountMen; } }
		public int CountWomen { get { return vCountWomen; } }
		public double AverageAge { get { return vAverageAge; } }
		public double AverageWomenAge { get { return vAverageWomenAge; } }
		public double AverageMenAge { get { return vAverageMenAge; } }

		#endregion
	}
}
