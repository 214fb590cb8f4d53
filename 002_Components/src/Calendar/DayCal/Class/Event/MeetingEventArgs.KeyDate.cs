using System;

using Components.Calendar;

namespace Components.Calendar.DayCal.Class.Event
{
	/// <summary>
	/// Argument de l'évenement appeler lors d'un créneau : la date clé de la case, en plus du
	/// créneau de MeetingEventArgs.cs.
	/// </summary>
	public partial class MeetingEventArgs : EventArgs
	{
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
