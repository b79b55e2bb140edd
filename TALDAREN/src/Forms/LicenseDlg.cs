/*
 * Builds a licence dialog in code. The text comes from an RTF manifest resource of the owner
 * form's assembly, so sResourceName must be the full resource name there. The caller reads the
 * choice from the result of ShowDialog.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TALDAREN.Forms
{
	/// <summary>
	/// Shows a licence (RTF resource of the owner's assembly): Accept gives OK, Decline gives Cancel
	/// </summary>
	public class LicenseDlg : System.Windows.Forms.Form
	{
		#region Class Members

		private RichTextBox	m_rtbLicense;

		#endregion

		#region Class Methods

		public LicenseDlg( Form owner, string sResourceName )
		{
			m_rtbLicense			= new RichTextBox();
			m_rtbLicense.ReadOnly	= true;
			m_rtbLicense.Dock		= DockStyle.Fill;
			// The stream is needed only while LoadFile reads it, then disposed.
			using( Stream stream = owner.GetType().Assembly.GetManifestResourceStream( sResourceName ) )
			{
				m_rtbLicense.LoadFile( stream, RichTextBoxStreamType.RichText );
			}

			Button	btnAccept		= new Button();
			btnAccept.Text			= "Accept";
			btnAccept.DialogResult	= DialogResult.OK;
			btnAccept.Dock			= DockStyle.Right;

			Button	btnDecline		= new Button();
			btnDecline.Text			= "Decline";
			btnDecline.DialogResult	= DialogResult.Cancel;
			btnDecline.Dock			= DockStyle.Right;

			Panel	pnlButtons		= new Panel();
			pnlButtons.Dock			= DockStyle.Bottom;
			pnlButtons.Height		= 30;
			pnlButtons.Controls.Add( btnAccept );
			pnlButtons.Controls.Add( btnDecline );

			Controls.Add( m_rtbLicense );
			Controls.Add( pnlButtons );
			AcceptButton			= btnAccept;
			// Enter triggers Accept and Escape triggers Decline; Decline, added last with Dock
			// Right, sits at the far right.
			CancelButton			= btnDecline;
			Owner					= owner;
			Text					= "License Agreement";
			StartPosition			= FormStartPosition.CenterParent;
			Size					= new System.Drawing.Size( 500, 400 );
		}

		#endregion
	}
}
