/*
 * Sends a web request to a URL with a timeout and returns the open response, or null on any
 * failure. Closing the response is left to the caller.
 */
using System;
using System.Net;
using System.IO;

namespace TALDAREN.Utils
{
	/// <summary>
	/// Summary description for WebHelper.
	/// </summary>
	public class WebHelper
	{
		// ******************************************************************************
		// ******************************************************************************
		public static WebResponse Post( string sURL, int iTimeout )
		{
			WebResponse Response	= null;

			try
			{
				Uri         uri         = new Uri( sURL );
				// No method or body is set, so the request goes out with the WebRequest default
				// method.
				WebRequest	WebReq		= WebRequest.Create ( uri );

				if( WebReq is HttpWebRequest )
				{
					((HttpWebRequest)WebReq).UserAgent = "TALDAREN";
				}

				WebReq.Timeout = iTimeout;
					
				try
				{
					Response = WebReq.GetResponse();

					if( Response is HttpWebResponse )
					{
						DateTime	LastMod = ((HttpWebResponse)Response).LastModified;
					}
				}
				catch
				{
					Response = null;
				}
			}
			catch
			{
				Response = null;
			}

			return( Response );
		}
	}
}
