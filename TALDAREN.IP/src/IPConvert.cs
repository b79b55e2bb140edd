namespace TALDAREN.IP
{
	using System;

	using TALDAREN.Utils;

	/// <summary>
	/// Converts IPv4 addresses between the dotted and the numeric forms
	/// </summary>
	public class IPConvert
	{
		public static long DottedIPStringToLong( string sDottedIP)
		{
			// Checked first so that invalid text raises a FormatException naming the address.
			if( !SmtpHelper.IsValidIPv4( sDottedIP))
			{
				throw new FormatException( String.Format( "The IP address [{0}] is not a valid IPv4 address.", sDottedIP));
			}
			return SmtpHelper.IPNumber( sDottedIP);
		}

		public static string LongToDottedIPString( long lIP)
		{
			return SmtpHelper.IPStr( lIP);
		}
	}
}
