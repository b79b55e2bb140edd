/*
 * Writes text as one line to the registered Trace listeners.
 */
namespace TALDAREN.Util
{
    using System;
    using System.Diagnostics;

    public class TALDARENDebug
    {
        public static void TraceString(string sText)
        {
            Trace.WriteLine(sText);
        }
    }
}
