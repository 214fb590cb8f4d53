using System;

namespace Components.Calendar.MonthCal.GUI
{
	/// <summary>
	/// Argument de l'évenement appeler lors d'un clique sur un jour
	/// </summary>
	public class DayClickedEventArgs : EventArgs
	{
		private DateTime vDateKey;

		/// <summary>
		/// Constructeur prenant en paramètre la date du jour cliqué
		/// </summary>
		/// <param name="_DateKey"></param>
		public DayClickedEventArgs(DateTime _DateKey)
		{
			// The full DateTime is kept, time of day included; compare on .Date when only the day
			// matters.
			vDateKey = _DateKey;
		}

		/// <summary>
		/// Getter permettant de récupérer la date de l'évenement
		/// </summary>
		public DateTime Date
		{
			get
			{
				return vDateKey;
			}
		}
	}
}
