using System;

namespace Components.Agenda.GUI
{
	/// <summary>
	/// Structure contenant les informations lors de la création d'un nouveau RDV ou de la modification d'un ancien
	/// </summary>
	public struct MeetingInfo
	{
		//Variable de sauvegarde de la création ou non d'un RDV
		public bool Creating;
		//Variable de sauvegarde de la date de début du RDV
		public DateTime Start;
		//Varaible de sauvegarde de la date de fin du RDV
		public DateTime End;
		//Variable de sauvegarde de l'id du RDV
		public int Identifiant;
	}
}
