/*
 * Hosts a one-panel Windows Forms status bar inside a user control; the constructor builds the bar
 * and its panel through InitializeComponent, and Dispose frees the designer container before the
 * base control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALDAREN.Controls
{
	/// <summary>
	/// StatusBar control
	/// </summary>
	public class StatusBarCtrl : System.Windows.Forms.UserControl
	{
		#region Class Members

		/// <summary>
		/// Placed at y 2 with height 22, so it reaches the bottom of the 24-pixel-high control.
		/// </summary>
		private System.Windows.Forms.StatusBar m_StsBar;
		private System.Windows.Forms.StatusBarPanel stsGeneral;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Class Methods

		/// <summary>
		/// Default class constructor
		/// </summary>
		public StatusBarCtrl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are freed only on an explicit Dispose, not on the finalizer path.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Initialize the class members
		/// </summary>
		private void InitializeComponent()
		{
			this.m_StsBar = new System.Windows.Forms.StatusBar();
			this.stsGeneral = new System.Windows.Forms.StatusBarPanel();
			((System.ComponentModel.ISupportInitialize)(this.stsGeneral)).BeginInit();
			this.SuspendLayout();
			// 
			// m_StsBar
			// 
			this.m_StsBar.Location = new System.Drawing.Point(0, 2);
			this.m_StsBar.Name = "m_StsBar";
			this.m_StsBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.stsGeneral});
			this.m_StsBar.Size = new System.Drawing.Size(328, 22);
			this.m_StsBar.TabIndex = 0;
			// 
			// StatusBarCtrl
			// 
			this.Controls.Add(this.m_StsBar);
			this.Name = "StatusBarCtrl";
			this.Size = new System.Drawing.Size(328, 24);
			((System.ComponentModel.ISupportInitialize)(this.stsGeneral)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
