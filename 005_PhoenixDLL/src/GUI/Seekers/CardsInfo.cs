namespace PhoenixDLL.GUI.Seekers
{
	/// <summary>
	/// A struct that get all cards used (ie no mutable) by other classes such as Poto, Dela, etc, to be used mostly in the client/server mode. 
	/// </summary>
	public struct CardsInfo
	{
		/// <summary>
		/// Tells whether the remaining fields were loaded; the default struct has it false and
		/// every string null.
		/// </summary>
		public bool IsFilled;
		public string Cards;
		public string HE;
		public string Biodynamics;
		public string Kinergetique;
		public string Tab1;
		public string Tab2;
		public string Tab3;
		public string Tab4;
	}
}
