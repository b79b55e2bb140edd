/*
 * Strips trailing backslashes and double quotes from a path, so C:\dir\" becomes C:\dir.
 */
namespace TALDAREN.Utils
{
    using System;
 
    using System.Text.RegularExpressions;         // the "Regex" class

    public class DirHelper
    {
        public DirHelper()
        {
        }

        public static string CleanPath(string sPath)
        {
            string  sCleanPath  = sPath.TrimEnd("\\\"".ToCharArray());
            return(sCleanPath);
        }
    }
}
