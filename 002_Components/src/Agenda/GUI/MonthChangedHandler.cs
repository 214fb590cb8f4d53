using Components.Agenda;

namespace Components.Agenda.GUI
{
	/// <summary>
	/// Délégué contacté lors du changement de mois
	/// </summary>
	public delegate void MonthChangedHandler(object sender, MonthEventArgs e);

}
