namespace Components.Agenda.GUI
{
	/// <summary>
	/// Enumération des types de scroll (programmé ou non)
	/// </summary>
	internal enum ScrollType
	{
		/// <summary>
		/// MouseScroll is 0, so it is the value of an unset ScrollType.
		/// </summary>
		MouseScroll=0,
		ProgrammingScroll=1,
	}
}
