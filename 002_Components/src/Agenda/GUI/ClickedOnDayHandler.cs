namespace Components.Agenda.GUI
{
	/// <summary>
	/// Délégué pour la fonction attacher au Clic sur le jour
	/// </summary>
	public delegate void ClickedOnDayHandler(object sender, DayEventArgs e);
}
