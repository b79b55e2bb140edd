/*
 * Shows a sponsor link whose caption and target come from a TALDARENVersionInfo filled by
 * LoadConfigURL. The text is fetched over the web with a five-second timeout, written to a local
 * cache file, and read back from that file when the fetch fails. The control's creation time is
 * kept so WebPostTimingInfo can post it with the closing time, using the URL format set through
 * SetTimingPostURL beforehand.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

using TALDAREN.Util;
using TALDAREN.Utils;

namespace TALDAREN.Controls
{
	/// <summary>
	/// Sponsor window of the evaluation band: loads the product's config text
	/// (version, news, sponsor) and shows the ADV-URL sponsor
	/// </summary>
	public class SponsorCtrl : System.Windows.Forms.UserControl
	{
		#region Class Members

		public const int		WEB_TIMEOUT		= 5000;		// milliseconds

		public TALDARENVersionInfo	m_TALDARENVerInfo;

		private string			m_sTimingURLFmt;
		private DateTime		m_dtOpened;
		private LinkLabel		m_lnkSponsor;

		#endregion

		#region Class Methods

		public SponsorCtrl()
		{
			m_TALDARENVerInfo			= new TALDARENVersionInfo();
			// Until a load succeeds the info reports a load error.
			m_TALDARENVerInfo.m_iStatus	= TALDARENVersionInfo.CMSVER_LOADERR;
			m_sTimingURLFmt				= "";
			m_dtOpened					= DateTime.Now;

			m_lnkSponsor				= new LinkLabel();
			m_lnkSponsor.Dock			= DockStyle.Fill;
			m_lnkSponsor.LinkClicked	+= new LinkLabelLinkClickedEventHandler( Sponsor_LinkClicked );
			Controls.Add( m_lnkSponsor );
			Size						= new System.Drawing.Size( 160, 160 );
		}

		public void SetTimingPostURL( string sURLFmt )
		{
			m_sTimingURLFmt	= sURLFmt;
		}

		/// <summary>
		/// Fetches the config text, keeps it in the cache file, falls back to the cached copy
		/// </summary>
		public void LoadConfigURL( string sURL, string sEmail, string sLocalCacheFilePath )
		{
			string	sText	= null;

			try
			{
				WebRequest	WebReq	= WebRequest.Create( new Uri( sURL ) );
				WebReq.Timeout		= WEB_TIMEOUT;
				using( WebResponse Response = WebReq.GetResponse() )
				using( StreamReader SR = new StreamReader( Response.GetResponseStream(), Encoding.ASCII ) )
				{
					sText	= SR.ReadToEnd();
				}
				File.WriteAllText( sLocalCacheFilePath, sText );
			}
			catch( Exception e )
			{
				TALDARENDebug.TraceString( "LoadConfigURL: " + e.Message );
				// If the fetch worked but writing the cache failed, sText is already set, so the
				// fresh text is kept and the cache is not read. With no text and no cache file,
				// the status becomes CMSVER_LOADERR below.
				if( sText == null && File.Exists( sLocalCacheFilePath ) )
				{
					sText	= File.ReadAllText( sLocalCacheFilePath );
				}
			}

			m_TALDARENVerInfo.InitializeInfo();
			if( sText != null )
			{
				m_TALDARENVerInfo.ProcessWebResponse( sText );
			}
			else
			{
				m_TALDARENVerInfo.m_iStatus	= TALDARENVersionInfo.CMSVER_LOADERR;
			}
			m_lnkSponsor.Text	= m_TALDARENVerInfo.m_AdvURL.m_sTag;
		}

		/// <summary>
		/// Posts the times the window was opened and closed
		/// </summary>
		public void WebPostTimingInfo()
		{
			// In a custom format, '/' becomes the current culture's date separator; escaping keeps
			// spaces and colons safe in the URL. m_sTimingURLFmt takes {0} for the opened time and
			// {1} for the closed time.
			string	sOpened	= Uri.EscapeDataString( m_dtOpened.ToString( "yyyy/MM/dd HH:mm:ss" ) );
			string	sClosed	= Uri.EscapeDataString( DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" ) );
			WebResponse	Response	= WebHelper.Post( String.Format( m_sTimingURLFmt, sOpened, sClosed ), WEB_TIMEOUT );
			if( Response != null )
			{
				Response.Close();
			}
		}

		private void Sponsor_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			WindowsHelper.ShowHelpURL( m_TALDARENVerInfo.m_AdvURL.m_sURL );
		}

		#endregion
	}
}
