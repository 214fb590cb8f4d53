namespace Components.Agenda.GUI
{
	/// <summary>
	/// Enumération des directions possibles pour le scroll
	/// </summary>
	internal enum ScrollDirection
	{
		/// <summary>
		/// Values are explicit, not declaration order: Up is +1, Down is -1, Maximum is 0.
		/// </summary>
		Up=1,
		Down=-1,
		Maximum=0,
	}
}
