using System;

namespace TALDAREN.Controls
{
	/// <summary>
	/// Delegate
	/// </summary>
	public delegate void OnHeaderRClickDelegate(NMHDR Nmh);
}
