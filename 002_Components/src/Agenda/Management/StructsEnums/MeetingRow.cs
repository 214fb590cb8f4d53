using System;

using Utils.Misc;

namespace Components.Agenda.Management.StructsEnums
{
	/// <summary>
	/// Structure contenant les informations pour chaque entrée de l'agenda journalier
	/// </summary>
	[Serializable]
	public struct MeetingRow : IComparable<MeetingRow>
	{
		//Variable contenant le titre du rendez-vous
		private string vTitle;
		//Variable contenant le message du rendez-vous
		private string vMessage;
		//Variable contenant la date de départ du rendez-vous
		private DateTime vStartDate;
		//Variable contenant la date de fin du rendez-vous
		private DateTime vEndDate;
		//Variable contenant l'identifiant du patient dont le rendez-vous lui est réservé
		private int vIDPatient;
		//Variable contenant l'identifiant du rendez-vous
		private int vIDMeeting;
		//Variable contenant l'honoraire du rendez-vous
		private int vHonoraire;

		/// <summary>
		/// Fonction surchargé permettant de comparer entre deux dates
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public int CompareTo(MeetingRow other)
		{
			// Rows are ordered by StartDate only; rows with the same start compare as 0 whatever
			// their end, patient or ID, and List.Sort may leave them in any order.
			if(other.StartDate > StartDate)
			{
				return -1;
			}

			if(other.StartDate < StartDate)
			{
				return 1;
			}

			return 0;
		}

		#region Getter/Setter

		/// <summary>
		/// Getter/setter permettant de récupérer/donner un titre à l'entrée de l'agenda journalier
		/// </summary>
		public string Title
		{
			get
			{
				return vTitle;
			}

			set
			{
				vTitle = value;
			}
		}

		/// <summary>
		/// Getter/Setter permettant de récupérer/donner un message à l'entrée de l'agenda journalier
		/// </summary>
		public string Message
		{
			get
			{
				return vMessage;
			}

			set
			{
				vMessage = value;
			}
		}

		/// <summary>
		/// Getter/Setter permettant de récupérer/donner une date de départ à l'entrée de l'agenda journalier
		/// </summary>
		public DateTime StartDate
		{
			get
			{
				return vStartDate;
			}

			set
			{
				vStartDate = value;
			}
		}

		/// <summary>
		/// Getter/Setter permettant de récupérer/donner une date de fin à l'entrée de l'agenda journalier
		/// </summary>
		public DateTime EndDate
		{
			get
			{
				return vEndDate;
			}

			set
			{
				vEndDate = value;
			}
		}

		/// <summary>
		/// Getter/Setter permettant de donner un identifiant de patient à l'entrée de l'agenda journalier
		/// </summary>
		public int IDPatient
		{
			get
			{
				return vIDPatient;
			}

			set
			{
				vIDPatient = value;
			}
		}

		/// <summary>
		/// Getter/Setter permettant de donner un identifiant de rendez-vous à l'entrée de l'agenda journalier
		/// </summary>
		public int IDMeeting
		{
			get
			{
				return vIDMeeting;
			}

			set
			{
				vIDMeeting = value;
			}
		}

		/// <summary>
		/// Getter/Setter permettant de donner un honoraire à l'entrée de l'agenda journalier
		/// </summary>
		public int Honoraire
		{
			get
			{
				return vHonoraire;
			}

			set
			{
				vHonoraire = value;
			}
		}
		#endregion

		/// <summary>
		/// Surcharge de la méthode ToString
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// The long date format depends on the current culture, so this text changes with
			// regional settings.
			string l_Resultat = TextManager.FirstUpper(StartDate.ToLongDateString())+" de ";
			l_Resultat += StartDate.ToShortTimeString();
			l_Resultat += " à ";
			// Only the start day is shown, so a meeting ending on another day shows just the end
			// time.
			l_Resultat += EndDate.ToShortTimeString();
			return l_Resultat;
		}
	}
}
