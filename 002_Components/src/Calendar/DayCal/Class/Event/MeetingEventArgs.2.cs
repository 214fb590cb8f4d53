using System;

using Components.Calendar;

namespace Components.Calendar.DayCal.Class.Event
{
	/// <summary>
	/// Argument de l'évenement appeler lors d'un créneau
	/// </summary>
	public class MeetingEventArgs : EventArgs
	{
		private MeetingRow vMeetingRow;
		private DateTime vKeyDate;

		/// <summary>
		/// Constructeur qui permet de construire un argument d'événnement contenant les informations d'un créneau
		/// </summary>
		/// <param name="_mr">La classe contenant le créneau</param>
		/// <param name="_DateKey">La clé de la case de création du créneau sur l'agenda</param>
		public MeetingEventArgs(MeetingRow _mr, DateTime _DateKey)
		{
			// The row is cloned so handlers cannot change the sender's row, but the clone shares
			// MeetingData. A null row throws here.
			vMeetingRow = (MeetingRow)_mr.Clone();
			vKeyDate = _DateKey;
		}

		/// <summary>
		/// Getter permettant de récupérer le créneau concerné du l'agenda
		/// </summary>
		public MeetingRow MeetingRow
		{
			get
			{
				return vMeetingRow;
			}
		}

		/// <summary>
		/// Date key of the agenda cell where the meeting was created.
		/// </summary>
		public DateTime KeyDate
		{
			get
			{
				return vKeyDate;
			}
		}
	}
}
