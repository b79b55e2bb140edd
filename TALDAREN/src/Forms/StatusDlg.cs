/*
 * Builds a fixed dialog, centred on its owner, that shows one message set at construction. Nothing
 * here updates the text later, so the caller shows and closes it around the long task.
 */
using System;
using System.Windows.Forms;

namespace TALDAREN.Forms
{
	/// <summary>
	/// Small window that tells the status of a long task
	/// </summary>
	public class StatusDlg : System.Windows.Forms.Form
	{
		#region Class Methods

		public StatusDlg( Form owner, string sTitle, string sStatus )
		{
			Label	lblStatus	= new Label();
			lblStatus.Text		= sStatus;
			lblStatus.Dock		= DockStyle.Fill;
			lblStatus.TextAlign	= System.Drawing.ContentAlignment.MiddleCenter;
			Controls.Add( lblStatus );

			Owner				= owner;
			Text				= sTitle;
			FormBorderStyle		= FormBorderStyle.FixedDialog;
			StartPosition		= FormStartPosition.CenterParent;
			Size				= new System.Drawing.Size( 300, 100 );
		}

		#endregion
	}
}
