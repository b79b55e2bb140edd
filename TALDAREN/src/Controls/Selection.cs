namespace TALDAREN.Controls
{
	/// <summary>
	/// Supported selection modes.
	/// </summary>
	internal enum Selection
	{
		/// <summary>
		/// Only None and All exist; no partial selection mode.
		/// </summary>
		None,
		All,
	}
}
