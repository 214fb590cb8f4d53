namespace Components.Calendar
{
	/// <summary>
	/// Enumération contenant les positions des cases d'un mois courant par raport au mois affiché (pour coloré les cases de mois antérieur/postérieur en gris)
	/// </summary>
	public enum CasePositionInMonth
	{
		/// <summary>
		/// Same names as the Agenda enum of this name, but a separate type that needs a cast.
		/// </summary>
		Before,
		InMonth,
		After,
	}
}
