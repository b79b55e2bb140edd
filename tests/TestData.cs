/*
 * Writes and reads the data files the filter uses, either in the test binary folder or in a fresh
 * temp folder. The assembly attribute turns off parallel test runs, since tests share the files in
 * BinDir and the sink's static state.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XEFilter.Tests
{
    // Data files of the filter's own shapes, written where a test needs them.
    static class TestData
    {
        /// <summary>
        /// Trimming trailing slashes and backslashes gives the base folder without a closing
        /// separator.
        /// </summary>
        public static string BinDir { get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'); } }

        public static string NewDir()
        {
            // The GUID in "N" format adds 32 hex digits, so each call gets its own folder under
            // the temp path.
            string sDir = Path.Combine(Path.GetTempPath(), "xef" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            // Only countryIP.xml is copied; the list files come from WriteLists.
            File.Copy(Path.Combine(BinDir, "countryIP.xml"), Path.Combine(sDir, "countryIP.xml"));
            return sDir;
        }

        // 1.0.0.1 white-listed (AU), 3.0.0.1-3.0.0.12 black-listed (US), France banned
        public static void WriteLists(string sDir)
        {
            // Each call overwrites any lists already in the folder.
            File.WriteAllText(Path.Combine(sDir, "whitelist.xml"), "<whitelist><ip fr=\"16777217\" to=\"0\" rem=\"\" /></whitelist>");
            File.WriteAllText(Path.Combine(sDir, "blacklist.xml"), "<blacklist><ip fr=\"50331649\" to=\"50331660\" rem=\"\" /></blacklist>");
            File.WriteAllText(Path.Combine(sDir, "bannedCC.xml"), "<bannedCC><row cs=\"FR\" cl=\"France\" /></bannedCC>");
        }

        public static string Read(string sDir, string sFile)
        {
            return File.ReadAllText(Path.Combine(sDir, sFile));
        }
    }
}
