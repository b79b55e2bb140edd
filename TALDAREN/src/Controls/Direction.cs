namespace TALDAREN.Controls
{
	/// <summary>
	/// Direction of column sorting
	/// </summary>
	internal enum Direction
	{
		/// <summary>
		/// Forward and Reverse are the only sort directions defined.
		/// </summary>
		Forward,
		Reverse,
	}
}
