using System.Windows.Forms;
namespace TALDAREN.Controls
{
	/// <summary>
	/// Handler for browser navigation errors.
	/// </summary>
	public delegate void WebBrowserNavigateErrorEventHandler(object sender, WebBrowserNavigateErrorEventArgs e);
}
