/*
 * Fetches a plain-text name=value file from a URL and stores what it announces: a version, a
 * download URL, dated news URLs, a tagged advertisement URL, evaluation settings and a dated
 * IP2C-URL. GetFromWebsite resets every field, fetches the text and passes it to
 * ProcessWebResponse. The comparison methods then check the stored values against values the
 * caller keeps.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace TALDAREN.Utils
{
	/// <summary>
	/// Summary description for TALDARENVersionInfo.
	/// </summary>
	public class TALDARENVersionInfo
	{
		public const int CMSVER_SUCCESS     = 0;
		public const int CMSVER_ERROR       = -1;
		public const int CMSVER_LOADERR     = -2;
		public const int CMSVER_WEBTIMEOUT  = -3;

		public int                  m_iStatus;
		public string               m_sVersion;
		public string               m_sDownloadURL;
		public DatedURLCollection   m_NewsURLs;
		public TaggedURL            m_AdvURL;
		public EvalCtl              m_EvalCtl;
		public DatedURL             m_IP2CURL;


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public TALDARENVersionInfo()
		{
			InitializeInfo();
		}


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public void InitializeInfo()
		{
			m_iStatus       = CMSVER_SUCCESS;
			m_sVersion      = "";
			m_sDownloadURL  = "";
			m_NewsURLs      = new DatedURLCollection();
			m_AdvURL        = new TaggedURL();
			m_EvalCtl	    = new EvalCtl();
			m_IP2CURL       = new DatedURL();
		}


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public void ProcessWebResponse( string sRespHTML )
		{
			// Lines are split on '\n' and each is cut at its first '=' only, so values may contain
			// '='. Names are trimmed of spaces and '\r' and upper-cased, so matching ignores case.
			// Lines without '=' or with unknown names are ignored. Example: " eval-ctl =
			// 30|1000\r" becomes EVAL-CTL with value "30|1000".
			string[]	Lines	    = sRespHTML.Split( "\n".ToCharArray() );
			int			iLength	    = Lines.GetLength( 0 );

			try
			{
				for( int i=0; i<iLength; i++ )
				{
					string[]	NVArr	= Lines[i].Split( "=".ToCharArray(), 2 );

					if( NVArr.GetLength( 0 ) == 2 )
					{
						NVArr[0]    = NVArr[0].Trim( " \r".ToCharArray() ).ToUpper();
						NVArr[1]    = NVArr[1].Trim( " \r".ToCharArray() );

						switch( NVArr[0] )
						{
							// A repeated VERSION, DOWNLOAD-URL, ADV-URL, EVAL-CTL or IP2C-URL line
							// overwrites or re-parses the earlier one, while each NEWS-URL line
							// adds another entry.
							case "VERSION"		: m_sVersion        = NVArr[1]; break;
							case "DOWNLOAD-URL" : m_sDownloadURL    = NVArr[1]; break;
							case "NEWS-URL"	    : m_NewsURLs.Add( NVArr[1] ); break;
							case "ADV-URL"      : m_AdvURL.Parse( NVArr[1] ); break;
							case "EVAL-CTL"     : m_EvalCtl.Parse( NVArr[1] ); break;
							case "IP2C-URL"     : m_IP2CURL.Parse( NVArr[1] ); break;
						}
					}
				}
			}
			catch
			{
			}
		}


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public bool GetFromWebsite( string sVersionURL, int iTimeout )
		{
			bool            Result      = true;

			// Fields are reset first, so a failed call leaves defaults rather than data from an
			// earlier call.
			InitializeInfo();

			try
			{
				string          RespHTML    = "";
				Uri             uri         = new Uri( sVersionURL );
				WebRequest	    WebReq		= WebRequest.Create ( uri );

				if( WebReq is HttpWebRequest )
				{
					((HttpWebRequest)WebReq).UserAgent = ".NET Framework Client";
				}

				// WebRequest.Timeout is in milliseconds.
				WebReq.Timeout	= iTimeout;

				try
				{
					using( WebResponse     Response = WebReq.GetResponse() )
					{
						if( Response is HttpWebResponse )
						{
							DateTime	LastMod			= ((HttpWebResponse)Response).LastModified;
						}

						Stream  Stream      = Response.GetResponseStream ();
						StreamReader    SR  = new StreamReader( Stream, Encoding.ASCII );

						RespHTML    = SR.ReadToEnd();

						Response.Close();
					}
				}
				catch
				{
					// Any failure getting or reading the response is recorded as
					// CMSVER_WEBTIMEOUT, not only a timeout. RespHTML then stays empty, so
					// ProcessWebResponse below stores nothing.
					Result      = false;
					m_iStatus   = CMSVER_WEBTIMEOUT;
				}

				ProcessWebResponse( RespHTML );
			}
			catch
			{
				Result      = false;
				// Reached for failures outside the inner try, such as a malformed URL or a scheme
				// WebRequest cannot handle.
				m_iStatus   = CMSVER_LOADERR;
			}

			return( Result );
		}



		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public bool IsNewerThan( string sTargetVersion )
		{
			bool	bNewer	= false;

			// Parts are compared as integers over the longer of the two lengths. A missing or
			// non-numeric part counts as 0, because the index or conversion exception is caught.
			// Example: "1.10" is newer than "1.9", and "1.2" against "1.2.1" compares 0 with 1 in
			// the third part and returns false.
			string[]	sTarget		= sTargetVersion.Split( ".".ToCharArray() );
			string[]	sCurrent	= m_sVersion.Split( ".".ToCharArray() );

			int			iLen0		= sCurrent.GetLength( 0 );
			int			iLen1		= sTarget.GetLength( 0 );

			if( iLen0 < iLen1 )
			{
				iLen0	= iLen1;
			}

			for( int i=0; i<iLen0 && !bNewer; i++ )
			{
				long	v0;
				long	v1;

				try
				{
					v0	= Convert.ToInt32( sCurrent[i] );
				}
				catch
				{
					v0	= 0;
				}

				try
				{
					v1	= Convert.ToInt32( sTarget[i] );
				}
				catch
				{
					v1	= 0;
				}

				// The first differing part decides the result. A larger current part ends the loop
				// through bNewer, a larger target part through break, and equal versions return
				// false.
				if( v0 > v1 )
				{
					bNewer = true;
				}
				else if( v1 > v0 )
				{
					break;
				}
			}


			return( bNewer );
		}


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public bool NewerAnnouncementExists( string sTargetDate, ref int iIndex )
		{
			bool	Exists	= false;
			// Receives the index of the first valid news entry dated after sTargetDate, or -1. An
			// empty sTargetDate yields 0 whenever entries exist.
			iIndex			= m_NewsURLs.FindDatedURLAfter( sTargetDate );

			if( iIndex != -1 )
			{
				Exists = true;
			}

			return( Exists );
		}


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public bool IsNewerURLThanLast( DatedURL DUrl, string sLastDate )
		{
			bool	Newer	= false;

			try
			{
				// An empty or unparseable sLastDate, or an invalid DUrl, yields false. Only a
				// strictly later date counts as newer.
				if( sLastDate != "" )
				{
					DateTime	LastDate		= Convert.ToDateTime( sLastDate );

					if( DUrl.m_bValid && DUrl.m_Date > LastDate )
					{
						Newer = true;
					}
				}
			}
			catch
			{
			}

			return(  Newer );
		}
	}
}
