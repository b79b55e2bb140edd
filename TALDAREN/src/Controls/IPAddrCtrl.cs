/*
 * Builds an IPv4 entry control from four three-character text boxes separated by dot labels. Text
 * joins and splits the fields on '.', and ReadOnly applies to all four. No field is checked for
 * digits or range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALDAREN.Controls
{
	/// <summary>
	/// Dotted IPv4 address input: four fields joined by "."
	/// </summary>
	public class IPAddrCtrl : System.Windows.Forms.UserControl
	{
		#region Class Members

		private TextBox[]	m_Fields;
		private bool		m_bReadOnly;

		#endregion

		#region Class Methods

		public IPAddrCtrl()
		{
			m_Fields	= new TextBox[4];
			// Built from field 3 down, so with Dock Left field 0, added last, ends leftmost;
			// TabIndex i keeps tabbing from 0 to 3.
			for( int i = 3; i >= 0; i-- )
			{
				m_Fields[i]				= new TextBox();
				m_Fields[i].Dock		= DockStyle.Left;
				m_Fields[i].Width		= 30;
				m_Fields[i].MaxLength	= 3;
				m_Fields[i].TextAlign	= HorizontalAlignment.Center;
				m_Fields[i].TabIndex	= i;
				Controls.Add( m_Fields[i] );
				if( i > 0 )
				{
					Label	lblDot	= new Label();
					lblDot.Text		= ".";
					lblDot.Dock		= DockStyle.Left;
					lblDot.Width	= 4;
					Controls.Add( lblDot );
				}
			}
			Size	= new Size( 136, 20 );
		}

		/// <summary>
		/// The four fields joined by "." ("..." when empty)
		/// </summary>
		public override string Text
		{
			get
			{
				string[]	sParts	= new string[4];
				for( int i = 0; i < 4; i++ )
				{
					sParts[i]	= m_Fields[i].Text;
				}
				return( String.Join( ".", sParts ) );
			}
			set
			{
				// "10.0" fills 10, 0 and two empty fields; parts after the fourth are dropped.
				string[]	sParts	= ( value == null ? "" : value ).Split( '.' );
				for( int i = 0; i < 4; i++ )
				{
					m_Fields[i].Text	= ( i < sParts.Length ) ? sParts[i].Trim() : "";
				}
			}
		}

		public bool ReadOnly
		{
			get { return( m_bReadOnly ); }
			set
			{
				m_bReadOnly	= value;
				foreach( TextBox txtField in m_Fields )
				{
					txtField.ReadOnly	= value;
				}
			}
		}

		#endregion
	}
}
