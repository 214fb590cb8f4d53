using System;

namespace PhoenixDLL.Class.Interface
{
	/// <summary>
	/// Summary description for IManager.
	/// </summary>
	internal interface IManager<Type>
	{
		/// <summary>
		/// Instances act as their own records: Update, Add and Delete use the object's current
		/// fields.
		/// </summary>
		void Update();
		void Add();
		void Delete();
		/// <summary>
		/// Builds a new instance from the row matching the current ID.
		/// </summary>
		Type Create();
	}
}
