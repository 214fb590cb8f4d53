namespace Components.Agenda.Management.StructsEnums
{
	/// <summary>
	/// Enumération contenant les différentes positions qu'une case de l'agenda à par raport au créneau
	/// </summary>
	public enum MeetingPosition
	{
		/// <summary>
		/// OutOfMeeting is 0, so it is the value of an unset field.
		/// </summary>
		OutOfMeeting,
		StartingMeeting,
		Meeting,
		EndingMeeting,
	}
}
