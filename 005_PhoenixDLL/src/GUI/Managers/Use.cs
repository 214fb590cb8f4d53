namespace PhoenixDLL.GUI.Managers
{
	/// <summary>
	/// A manager GUI can be used for 3 goal depending on different usage :
	/// when a GUI is manage an adding action (Use.Add), or a modification (Use.Modify) and deletion (Use.Delete)
	/// </summary>
	public enum Use{Add, Modify, Delete}
}
