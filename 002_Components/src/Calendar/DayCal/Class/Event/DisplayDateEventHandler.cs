using System;
using System.Runtime.InteropServices;

namespace Components.Calendar.DayCal.Class.Event
{
	/// <summary>
	/// Delegate pour l'évenement de changement de date dans le composant
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	public delegate void DisplayDateEventHandler(object sender, DisplayDateEventArgs args);
}
