using Components.Agenda.GUI.EventArgsObj;

namespace Components.Agenda.GUI
{
	/// <summary>
	/// Délégué pour la fonction attacher à l'événement du clic du bouton Ajout/Modification
	/// </summary>
	public delegate void MeetingAskedHandler(object sender, MeetingEventArgs e);
}
