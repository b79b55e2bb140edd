/*
 * Reads a file's version resource as a major.minor.build string, and appends timestamped entries
 * to a text trace file.
 */
namespace TALDAREN.Utils
{
    using System;
    using System.Diagnostics;
    using System.IO;

    public class FileHelper
    {
        /// <summary>
        /// The revision part is not included. Any exception is reported as "?.?.? (message)"
        /// instead of being thrown.
        /// </summary>
        public static string GetVersionString(string sFileName)
        {
            string  sVersion    = "";
            try
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(sFileName);
                sVersion            = String.Format("{0}.{1}.{2}",fvi.FileMajorPart,fvi.FileMinorPart,fvi.FileBuildPart);
            }
            catch (Exception e)
            {
                sVersion            = String.Format("?.?.? ({0})",e.Message);
            }
            return(sVersion);
        }

        public static void GiveTraceMsgS(string sPath, string sText)
        {
            // AppendText creates the file if it is missing. Each entry is a dashed separator line
            // followed by local time and the text.
            StreamWriter    sw      = File.AppendText(sPath);
            sw.WriteLine("---------------------------------------------------------------------------");
            sw.WriteLine("{0}: {1}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), sText);
            sw.Flush();
            sw.Close();
        }
    }
}
