using System;

namespace Components.Calendar.MonthCal.Class.Event
{
	/// <summary>
	/// Argument de l'événement appeler lors du déclenchement de l'évenement de changement de mois :
	/// les noms Current et New des dates de MonthChangedEventArgs.cs.
	/// </summary>
	public partial class MonthChangedEventArgs : EventArgs
	{

		/// <summary>
		/// Getter permettant de récupérer le mois courant
		/// </summary>
		public int CurrentMonth
		{
			get
			{
				// Month is 1 to 12; read it with CurrentYear, since December to January also
				// changes the year.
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

		//-----------------Informations par raport à la nouvelle date------------------------
		/// <summary>
		/// Getter permettant de récupérer le nouveau mois
		/// </summary>
		public int NewMonth
		{
			get
			{
				// Month is 1 to 12; read it with NewYear, for example 12/2014 to 1/2015.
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
		//-----------------------------------------------------------------------------------
	}
}
