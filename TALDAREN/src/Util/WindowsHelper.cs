/*
 * Opens a URL through the shell with Process.Start. It logs the URL first, and on failure logs the
 * message instead of throwing.
 */
namespace TALDAREN.Util
{
    using System;
    using System.Diagnostics;

    public class WindowsHelper
    {
        // opens the URL in the browser
        public static void ShowHelpURL(string sURL)
        {
            TALDARENDebug.TraceString("ShowHelpURL " + sURL);
            try
            {
                Process.Start(sURL);
            }
            catch (Exception e)
            {
                TALDARENDebug.TraceString("ShowHelpURL: " + e.Message);
            }
        }
    }
}
