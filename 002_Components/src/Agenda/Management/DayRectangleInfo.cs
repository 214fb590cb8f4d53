using System.Drawing;

using Components.Agenda.Management.StructsEnums;

namespace Components.Agenda.Management
{
	/// <summary>
	/// Structure qui contient les informations du rectangle de chaque créneau affiché dans l'agenda journalier
	/// </summary>
	public class DayRectangleInfo : RectangleInfo
	{
		//Variable contenant la position du RDV dans la case de l'agenda journalier
		public MeetingPosition Position;
		//Variable contenant la couler secondaire de la case de l'agenda journalier
		public Color BackColor2;
		//Variable contenant l'id du rendez-vous de cette case
		public int IDMeeting;
	}
}
