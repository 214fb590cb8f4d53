namespace Components.Calendar.MonthCal.Class
{
	/// <summary>
	/// Structure permettant de sauvegarder la position affichée du jour du mois dans le calendrier mensuel
	/// </summary>
	public class MonthRectangleInfo : RectangleInfo
	{
		//Variable contenant la position dans le mois de cette case
		public CasePositionInMonth Position;
		//Variable contenant le numéro du jour dans le mois de case
		public string DayNumber;
		
		/// <summary>	
		/// Constructeur par défaut 
		/// </summary>
		public MonthRectangleInfo() : base()
		{
			// Starts empty rather than null, so DayNumber is always a string.
			DayNumber = "";
		}
	}
}
