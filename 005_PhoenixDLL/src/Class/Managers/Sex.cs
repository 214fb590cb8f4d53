using PhoenixDLL.Editors;
namespace PhoenixDLL.Class.Managers
{
	/// <summary>
	/// Defines the differences between man and wome in the patient's file 
	/// </summary>
	public enum Sex{Homme, Femme};
}
