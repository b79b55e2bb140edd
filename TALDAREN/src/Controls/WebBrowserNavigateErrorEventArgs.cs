using System.Windows.Forms;
namespace TALDAREN.Controls
{
	/// <summary>
	/// Handler for browser navigation errors.
	/// </summary>
	public delegate void WebBrowserNavigateErrorEventHandler(object sender, WebBrowserNavigateErrorEventArgs e);

	/// <summary>
	/// Arguments of a browser navigation error.
	/// </summary>
	public class WebBrowserNavigateErrorEventArgs : System.EventArgs
	{
	}
}
