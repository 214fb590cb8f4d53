using System;

namespace Components.Agenda.GUI
{
	/// <summary>
	/// Argument de l'événement appelé lors du changement de mois dans l'agenda
	/// </summary>
	public class MonthEventArgs
	{
		//Variable contenant la date courante
		private DateTime vCurrentDate;
		//Variable contenant la date après le changement de mois
		private DateTime vNewDate;

		/// <summary>
		/// Constructeur de l'argument d'événement pour le changement de mois
		/// </summary>
		/// <param name="_DateBeforeClick">Date courante</param>
		/// <param name="_DateAfterClick">Date après le changement de mois</param>
		public MonthEventArgs(DateTime _DateBeforeClick, DateTime _DateAfterClick)
		{
			// The dates are kept as passed; nothing checks that the new date differs from the
			// current one.
			vCurrentDate = _DateBeforeClick;
			vNewDate = _DateAfterClick;
		}

		/// <summary>
		/// Getter permettant de récupérer le mois courant
		/// </summary>
		public int CurrentMonth
		{
			get
			{
				// Month is 1 to 12. Read it with the year, since December 2014 to January 2015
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
		/// Getter permettant de récupérer la date courante
		/// </summary>
		public DateTime CurrentDate
		{
			get
			{
				return vCurrentDate;
			}
		}

		/// <summary>
		/// Getter permettant de récupérer le nouveau mois
		/// </summary>
		public int NewMonth
		{
			get
			{
				return vNewDate.Month;
			}
		}

		/// <summary>
		/// Getter permettant de récupérer la nouvelle année
		/// </summary>
		public int NewYear
		{
			get
			{
				return vNewDate.Year;
			}
		}

		/// <summary>
		/// Getter permettant de récupérer la nouvelle date
		/// </summary>
		public DateTime NewDate
		{
			get
			{
				return vNewDate;
			}
		}
	}
}
