using Components.Agenda.GUI.EventArgsObj;

namespace Components.Agenda.GUI
{
	/// <summary>
	/// Délégué pour la fonction attacher à l'événement du clic du bouton Modification
	/// </summary>
	public delegate void MeetingModificationAskedHandler(object sender, MeetingModificationEventArgs e);
}
