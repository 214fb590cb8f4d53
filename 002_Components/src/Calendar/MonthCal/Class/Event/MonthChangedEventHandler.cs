using System;
using System.Runtime.InteropServices;

namespace Components.Calendar.MonthCal.Class.Event
{
	/// <summary>
	/// Delegate pour l'évenement de changement de mois dans le composant
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	public delegate void MonthChangedEventHandler(object sender, MonthChangedEventArgs args);
}
