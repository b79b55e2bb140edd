/*
 * Keeps at most one splash window in a static field. ShowSplashScreen creates and shows it only
 * when none exists, SetStatus rewrites its status line, and CloseForm closes it and clears the
 * field so a later show builds a new one. SetStatus and CloseForm do nothing when no splash is
 * open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALDAREN.Forms
{
	/// <summary>
	/// Splash window with a status line, shown while a program starts and closes
	/// </summary>
	public class SplashScreen : System.Windows.Forms.Form
	{
		#region Class Members

		private static SplashScreen	ms_SplashForm	= null;

		private Label	m_lblStatus;

		#endregion

		#region Class Methods

		public SplashScreen()
		{
			Label	lblTitle		= new Label();
			lblTitle.Text			= Application.ProductName;
			lblTitle.Font			= new Font( FontFamily.GenericSansSerif, 16F, FontStyle.Bold );
			lblTitle.Dock			= DockStyle.Fill;
			lblTitle.TextAlign		= ContentAlignment.MiddleCenter;

			m_lblStatus				= new Label();
			m_lblStatus.Dock		= DockStyle.Bottom;
			m_lblStatus.TextAlign	= ContentAlignment.MiddleCenter;

			Controls.Add( lblTitle );
			Controls.Add( m_lblStatus );
			FormBorderStyle			= FormBorderStyle.FixedSingle;
			ControlBox				= false;
			ShowInTaskbar			= false;
			StartPosition			= FormStartPosition.CenterScreen;
			Size					= new Size( 360, 180 );
		}

		public static SplashScreen SplashForm
		{
			get { return( ms_SplashForm ); }
		}

		public static void ShowSplashScreen()
		{
			if( ms_SplashForm == null )
			{
				ms_SplashForm	= new SplashScreen();
				ms_SplashForm.Show();
			}
		}

		public static void SetStatus( string sStatus )
		{
			if( ms_SplashForm != null )
			{
				ms_SplashForm.m_lblStatus.Text	= sStatus;
				// Refresh repaints at once, so the new status shows even while the caller keeps
				// the UI thread busy and no messages are pumped.
				ms_SplashForm.Refresh();
			}
		}

		public static void CloseForm()
		{
			if( ms_SplashForm != null )
			{
				ms_SplashForm.Close();
				ms_SplashForm	= null;
			}
		}

		#endregion
	}
}
