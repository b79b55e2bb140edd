/*
 * Sends one e-mail with an optional CC and file attachments through SmtpClient. Failure is
 * reported through the return value and the m_sError and m_sInnerException fields rather than by
 * throwing. A wait cursor shows while it runs.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace TALDAREN.Utils
{
	/// <summary>
	/// Summary description for MailHelper.
	/// </summary>
	public class MailHelper
	{
		public string m_sError;
		public string m_sInnerException;


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public MailHelper()
		{
			m_sError    = "";
		}


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public bool MailReport( string sFrom, string sTo, string sCc,
								string sSubject, string sBody, string sAttachments )
		{
			bool	Result	= true;

			// The cursor is reset after the catch, so it returns to normal whether or not the send
			// failed.
			Cursor.Current  = Cursors.WaitCursor;

			try
			{
				using( MailMessage	message	        = new MailMessage() )
				using( message.Attachments )		// closes the attachment files
				{
					message.From			= new MailAddress( sFrom );
					message.To.Add( new MailAddress( sTo ));
				
					if( sCc != null && sCc != "" )
					{
						// sCc is parsed as a single MailAddress, and a null or empty sCc adds
						// none.
						message.CC.Add( new MailAddress( sCc ));
					}

					message.Subject			= sSubject;
					message.Body			= sBody;

					// Paths are separated by '|'. Entries that do not name an existing file,
					// including empty ones, are skipped silently. A null sAttachments throws and
					// is reported as a failure.
					string[]	asAttachments	= sAttachments.Split( "|".ToCharArray() );
				
					foreach( string sFilePath in asAttachments )
					{
						// check files existence
						if( File.Exists( sFilePath ))
						{
							// Create  the file attachment for this e-mail message.
							Attachment  data = new Attachment( sFilePath );

							// Add the file attachment to this e-mail message.
							message.Attachments.Add( data );
						}
					}

					// A parameterless SmtpClient takes its host and port from the application
					// configuration, and the logged-on user's network credentials are sent.
					SmtpClient smtp	= new SmtpClient();
					smtp.Credentials = CredentialCache.DefaultNetworkCredentials;
					smtp.Send( message );
				}
			}
			catch (Exception ex)
			{
				string  s = String.Format( "ERROR: {0}", ex.Message );

				m_sError		= s;
				Exception	ie	= ex.InnerException;
				// The constructor leaves m_sInnerException null, and it is set here only when a
				// send fails.
				m_sInnerException	= ( ie != null ) ? ie.Message : "";

				Result = false;
			}

			Cursor.Current  = Cursors.Default;


			return( Result );
		}
	}
}
