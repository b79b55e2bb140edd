/*
 * Splits a backslash path into its directory and file name, and reads the integer at the start of
 * a string.
 */
namespace TALDAREN.Utils
{
    using System;

    public class StrHelper
    {
        /// <summary>
        /// Splits on backslashes and rejoins all but the last piece, so C:\a\b.txt gives C:\a and
        /// b.txt. A path with no backslash gives an empty directory.
        /// </summary>
        public static void SplitPath(string sPath, ref string sDir, ref string sFname)
        {
            string      sDChar      = "\\";
            string[]    sPath_Split = sPath.Split(sDChar.ToCharArray());
            int         iLen        = sPath_Split.GetLength(0);
            sDir                    = String.Join(sDChar, sPath_Split, 0,iLen-1);
            sFname                  = sPath_Split[iLen-1];
        }
        
        /// <summary>
        /// Reads only the leading run of digits, so 42abc gives 42 and abc gives 0. A digit run too
        /// large for Int32 makes Convert.ToInt32 throw.
        /// </summary>
        public static int GetNumber(string sStr)
        {
            int iNdx    = 0;
            int iLen    = sStr.Length;
            int iCutOff = iLen;
            for (int ii = 0; ii < iLen; ii++)
            {
                if (!Char.IsDigit(sStr[ii]))
                {
                    iCutOff = ii;
                    break;
                }
            }
            string  sSub= sStr.Substring(0,iCutOff);
            iNdx        = (sSub == "") ? 0 : Convert.ToInt32(sSub);
            return(iNdx);
        }
    }
}
