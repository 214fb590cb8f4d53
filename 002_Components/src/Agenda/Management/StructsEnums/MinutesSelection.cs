namespace Components.Agenda.Management.StructsEnums
{
	/// <summary>
	/// Enumération contenant les possibilités de taux défil de l'agenda
	/// </summary>
	public enum MinutesSelection
	{
		/// <summary>
		/// Minute is 0, so it is the value of an unset field.
		/// </summary>
		Minute,
		FiveMinutes,
		Quarter,
		HalfAnHour,
	}
}
