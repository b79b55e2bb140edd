using System;
using System.Runtime.InteropServices;

namespace TALDAREN.Controls
{
	/// <summary>
	/// Win32 notification message header
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct NMHDR
	{
		/// <summary>
		/// The field order must match the native header. IntPtr sizes to the process.
		/// </summary>
		public IntPtr	hwndFrom;
		public IntPtr	idFrom;
		public int		code;
	}
}
