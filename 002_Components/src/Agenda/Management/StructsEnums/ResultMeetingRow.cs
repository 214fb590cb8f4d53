namespace Components.Agenda.Management.StructsEnums
{
	/// <summary>
	/// Structure contenant la valeur de retour d'une tentative d'ajout d'un rendez-vous
	/// </summary>
	public struct ResultMeetingRow
	{
		//Variable contenant le résultat
		public MeetingRow Result;

		//Varibale contenant si le résultat n'était pas null ou non
		public bool IsResult;
	}
}
