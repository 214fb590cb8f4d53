using System;
using System.Runtime.InteropServices;

namespace Components.Calendar.MonthCal.GUI
{
	/// <summary>
	/// Delegate pour l'évenement de clic sur un jour dans le composant
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	public delegate void DayClickedEventHandler(object sender, DayClickedEventArgs args);
}
