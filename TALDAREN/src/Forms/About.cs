/*
 * Builds a fixed-size About dialog in code: a centred label with the product name and version, and
 * an OK button docked beneath it.
 */
using System;
using System.Windows.Forms;

namespace TALDAREN.Forms
{
	/// <summary>
	/// About box: product name and version
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		#region Class Methods

		public About()
		{
			Label	lblProduct		= new Label();
			lblProduct.Text			= String.Format( "{0}\nVersion {1}", Application.ProductName, Application.ProductVersion );
			lblProduct.Dock			= DockStyle.Fill;
			lblProduct.TextAlign	= System.Drawing.ContentAlignment.MiddleCenter;

			Button	btnOK			= new Button();
			btnOK.Text				= "OK";
			btnOK.DialogResult		= DialogResult.OK;
			btnOK.Dock				= DockStyle.Bottom;

			Controls.Add( lblProduct );
			Controls.Add( btnOK );
			// With DialogResult OK and AcceptButton set, the button or Enter closes the dialog
			// when it is shown with ShowDialog.
			AcceptButton			= btnOK;
			Text					= "About " + Application.ProductName;
			FormBorderStyle			= FormBorderStyle.FixedDialog;
			StartPosition			= FormStartPosition.CenterParent;
			Size					= new System.Drawing.Size( 300, 160 );
		}

		#endregion
	}
}
