using System;

namespace Components.Agenda.GUI
{
	/// <summary>
	/// Argument de l'événement appelé lors d'un clic sur un jour
	/// </summary>
	public class DayEventArgs
	{
		//Variable contenant la date du jour cliqué
		private DateTime vDateKey;

		/// <summary>
		/// Constructeur prenant en paramètre la date du jour cliqué
		/// </summary>
		/// <param name="_DateKey"></param>
		public DayEventArgs(DateTime _DateKey)
		{
			// The full DateTime is kept, time of day included; compare on .Date when only the day
			// matters.
			vDateKey = _DateKey;
		}

		/// <summary>
		/// Getter permettant de récupérer la date de l'événement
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
