namespace Components.Agenda.Management.StructsEnums
{
	/// <summary>
	/// Enumération contenant différentes positions d'une case
	/// </summary>
	public enum CasePositionInMonth
	{
		/// <summary>
		/// Before is 0, so it is the value of an unset field.
		/// </summary>
		Before,
		InMonth,
		After,
	}
}
