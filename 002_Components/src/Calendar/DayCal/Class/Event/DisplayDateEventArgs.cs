using System;

namespace Components.Calendar.DayCal.Class.Event
{
	/// <summary>
	/// Argument de l'évenement appeler lors d'un changement de jour dans l'agencda journalier
	/// </summary>
	public partial class DisplayDateEventArgs : EventArgs
	{
		private DateTime vCurrentDate;

		private DateTime vNewDate;
		private DateTime vStartDate;
		private DateTime vEndDate;

		/// <summary>
		/// Constructeur pour l'argument de l'évenement du changement de jour dans l'agenda journalier
		/// </summary>
		/// <param name="_DateBeforeClick">Date courante</param>
		/// <param name="_DateAfterClick">Date cliquée</param>
		public DisplayDateEventArgs(DateTime _DateBeforeClick,DateTime _DateAfterClick, DateTime _DateStart, DateTime _DateEnd)
		{
			// The current and new dates are read-only after construction; only the start and end
			// dates can be changed by handlers.
			vCurrentDate = _DateBeforeClick;
			vNewDate = _DateAfterClick;
			vStartDate = _DateStart;
			vEndDate = _DateEnd;
		}

		#region Getter/Setter
		/// <summary>
		/// Getter permettant de récupérer le mois courant
		/// </summary>
		public int CurrentMonth
		{
			get
			{
				// Month is 1 to 12; read it with CurrentYear, since a change across December
				// changes both.
				return vCurrentDate.Month;
			}
		}

		/// <summary>
		/// Getter permettant de récupérer l'année courante
		/// </summary>
		public int CurrentYear
		{
			get
			{
				return vCurrentDate.Year;
			}
		}

		/// <summary>
		/// Getter permettant d'obtenir la date courante
		/// </summary>
		public DateTime CurrentDate
		{
			get
			{
				return vCurrentDate;
			}
		}

		/// <summary>
		/// Getter qui retourne le nouveau mois
		/// </summary>
		public int NewMonth
		{
			get
			{
				return vNewDate.Month;
			}
		}

		/// <summary>
		/// Getter qui retourne la nouvelle année
		/// </summary>
		public int NewYear
		{
			get
			{
				return vNewDate.Year;
			}
		}

		/// <summary>
		/// Getter qui retourne la nouvelle date
		/// </summary>
		public DateTime NewDate
		{
			get
			{
				return vNewDate;
			}
		}

		/// <summary>
		/// Getter/Setter permettant de récupérer/impose la date de début de l'agenda sur cette date
		/// </summary>
		public DateTime StartDate
		{
			// Settable so a handler can change the range the agenda shows; the sender sees the
			// change only if it reads these back after raising the event.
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
		/// Getter/Setter permettant de récupérer/impose la date de fin de l'agenda sur cette date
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
		#endregion
	}
}
