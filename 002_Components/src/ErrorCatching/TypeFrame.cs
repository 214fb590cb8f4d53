namespace Components.ErrorCatching
{
	/// <summary>
	/// Enumération contenant les types de fenêtre de rapport
	/// </summary>
	public enum TypeFrame
	{
		/// <summary>
		/// ErrorReporter is 0, so an unset TypeFrame means ErrorReporter.
		/// </summary>
		ErrorReporter,
		InformationAdder,
	}
}
