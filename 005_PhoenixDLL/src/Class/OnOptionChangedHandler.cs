using System;

namespace PhoenixDLL.Class
{
	/// <summary>
	/// Use this delegate to make your own action for event not be done by the Options
	/// </summary>
	/// <param name="sender">Option object who send the event</param>
	/// <param name="e">Arguments</param>
	public delegate void OnOptionChangedHandler(object sender, EventArgs e);
}
