/*
 * Tests of the IP filtering engine and of the manager's configuration class, each run in a fresh
 * folder from TestData. The engine tests build an IPCountry over a folder and load its lists. They
 * decide addresses with LookUpAndLog, then read back the XML that UpdateConnectionLog,
 * SaveEventLOG or FlushConnectionLog wrote. Connection-log counts are checked through Count, which
 * finds a row by its cs code and reads one count attribute. The config tests copy the built config
 * beside an exe path in a new folder, so each XEFilterManConfig works on a private copy.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using TALDAREN.IP;
using Xunit;

namespace XEFilter.Tests
{
    public class EngineTests
    {
        static long IP(string s) { return IPConvert.DottedIPStringToLong(s); }

        /// <summary>
        /// Returns 0 when no row has that code, so an unseen country and a zero count read the
        /// same. The XPath is built by concatenation, so sCC must hold no single quote, and a row
        /// without the asked attribute throws.
        /// </summary>
        static long Count(string sDir, string sCC, string sAttr)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(sDir, "connectionLOG.xml"));
            XmlNode row = doc.SelectSingleNode("/connectionLOG/row[@cs='" + sCC + "']");
            return row == null ? 0 : Convert.ToInt64(row.Attributes[sAttr].Value);
        }

        [Fact]
        public void LookUpAndLog_CountsEachKindOfAddress()
        {
            string sDir = TestData.NewDir();
            TestData.WriteLists(sDir);
            IPCountry ipc = new IPCountry(sDir);
            ipc.CheckForFiles();

            // The six addresses cover six outcomes. True marks a denial, which is why only the
            // black-listed and banned-country addresses return true and are later found in dc.
            Assert.False(ipc.LookUpAndLog(IP("1.0.0.1")));     // white list
            Assert.True(ipc.LookUpAndLog(IP("3.0.0.5")));      // black list
            Assert.True(ipc.LookUpAndLog(IP("2.0.0.9")));      // banned country
            Assert.False(ipc.LookUpAndLog(IP("5.1.0.1")));     // allowed country
            Assert.False(ipc.LookUpAndLog(IP("10.1.2.3")));    // internal
            Assert.False(ipc.LookUpAndLog(IP("200.1.1.1")));   // unknown
            // Count reads only the file, so the counts are checked after UpdateConnectionLog has
            // written it.
            ipc.UpdateConnectionLog();

            Assert.Equal(1, Count(sDir, "!WL", "ac"));
            Assert.Equal(1, Count(sDir, "!BL", "dc"));
            Assert.Equal(1, Count(sDir, "FR", "dc"));
            Assert.Equal(1, Count(sDir, "DE", "ac"));
            Assert.Equal(1, Count(sDir, "?I", "ac"));
            Assert.Equal(1, Count(sDir, "??", "ac"));
            // Adding both counts shows that a country with ranges but no lookups has no counts at
            // all, whether its row is missing or holds zeros.
            Assert.Equal(0, Count(sDir, "US", "ac") + Count(sDir, "US", "dc"));
        }

        [Fact]
        public void LookUp_FindsTheCountryOfARange()
        {
            IPCountry ipc = new IPCountry(TestData.NewDir());
            Assert.True(ipc.LoadLists());                       // writes the missing connection log
            Assert.Equal("DE", ipc.LookUp(IP("5.1.255.255")).m_sCountrySHORT);
            Assert.Equal("US", ipc.LookUp(IP("8.0.0.0")).m_sCountrySHORT);
            Assert.Null(ipc.LookUp(IP("5.2.0.0")));
            // countries that have several ranges are listed once
            Assert.Equal(7, ipc.UniqueCountryIPs.Length);
        }

        [Fact]
        public void LogEvent_IsWrittenBySaveEventLOG()
        {
            string sDir = TestData.NewDir();
            IPCountry ipc = new IPCountry(sDir);
            Assert.True(ipc.CheckForFiles());
            ipc.LogEvent(IP("2.0.0.9"), "France", "DENIED", "banned country");
            ipc.SaveEventLOG();
            string sLog = TestData.Read(sDir, "eventLOG.xml");
            Assert.Contains("ip=\"33554441\"", sLog);
            Assert.Contains("ev=\"DENIED\"", sLog);
        }

        [Fact]
        public void EventLOG_OfTwoRowsLoadsInDateOrder()
        {
            string sDir = TestData.NewDir();
            // The later row comes first in the file, so finding EARLIER before LATER after a load
            // and save shows the rows are put in ascending date order rather than kept in file
            // order.
            File.WriteAllText(Path.Combine(sDir, "eventLOG.xml"), "<eventLOG>"
                + "<row date=\"2026-02-01T00:00:00\" ip=\"2\" cl=\"France\" ev=\"LATER\" rem=\"\" />"
                + "<row date=\"2026-01-01T00:00:00\" ip=\"1\" cl=\"France\" ev=\"EARLIER\" rem=\"\" /></eventLOG>");
            IPCountry ipc = new IPCountry(sDir);
            Assert.True(ipc.LoadEventLOG());
            ipc.SaveEventLOG();
            string sLog = TestData.Read(sDir, "eventLOG.xml");
            Assert.True(sLog.IndexOf("EARLIER") < sLog.IndexOf("LATER"));
        }

        [Fact]
        public void ConnectionLog_CountsGoOnAfterRestartAndFlushEmptiesIt()
        {
            string sDir = TestData.NewDir();
            TestData.WriteLists(sDir);
            IPCountry first = new IPCountry(sDir);
            first.CheckForFiles();
            first.LookUpAndLog(IP("5.1.0.1"));
            first.UpdateConnectionLog();

            // This second instance never calls CheckForFiles. Its one lookup plus the first
            // instance's gives 2, so counts already in connectionLOG.xml are read back, not
            // restarted at zero.
            IPCountry second = new IPCountry(sDir);
            second.LookUpAndLog(IP("5.1.0.2"));
            second.UpdateConnectionLog();
            Assert.Equal(2, Count(sDir, "DE", "ac"));

            // After a flush the log has no rows, and the counts go to an archive named like
            // xe*.log. The test reads the first such file, which assumes the fresh folder holds
            // only one.
            second.FlushConnectionLog();
            Assert.DoesNotContain("<row", TestData.Read(sDir, "connectionLOG.xml"));
            // the counts flushed stay in the archive
            Assert.Contains("cs=\"DE\" cl=\"Germany\" ac=\"2\"", File.ReadAllText(Directory.GetFiles(sDir, "xe*.log")[0]));
        }

        [Fact]
        public void LogSemaphores_AreReleasedAfterAFailedWriteAndSharedByAllInstances()
        {
            string sDir = TestData.NewDir();
            IPCountry ipc = new IPCountry(sDir);
            string[] asLogs = { "connectionLOG.xml", "eventLOG.xml" };
            // A directory with a log's name makes every write of that log throw.
            foreach (string sLog in asLogs)
                Directory.CreateDirectory(Path.Combine(sDir, sLog));
            Assert.ThrowsAny<Exception>(() => ipc.CreateDefaultConnLogFile());
            Assert.ThrowsAny<Exception>(() => ipc.CreateDefaultEventLogFile());
            foreach (string sLog in asLogs)
                Directory.Delete(Path.Combine(sDir, sLog));
            // After the directories are gone both writes must finish within ten seconds on another
            // thread. They could not if a failed write had left its log semaphore taken.
            Assert.True(Task.Run(() => { ipc.UpdateConnectionLog(); ipc.SaveEventLOG(); }).Wait(10000));

            // a new instance while another writes its log
            Task writer = Task.Run(() => { for (int i = 0; i < 200; i++) ipc.UpdateConnectionLog(); });
            // Two hundred constructions run while another thread writes the log two hundred times.
            // This passes only if neither side throws or hangs on the shared log semaphores.
            for (int i = 0; i < 200; i++) new IPCountry(sDir);
            writer.Wait();
        }

        [Fact]
        public void ListEntries_HoldSingleAddressesAndWholeRanges()
        {
            blackListIPList list = new blackListIPList();
            list.AddItem(new ExceptionIP(IP("8.8.8.8"), 0));
            list.AddItem(new ExceptionIP(IP("3.0.0.1"), IP("3.0.0.12")));
            // As in every test here, Sort is called before any Find.
            list.Sort();
            Assert.NotNull(list.Find(IP("3.0.0.1")));
            Assert.NotNull(list.Find(IP("3.0.0.12")));
            Assert.Null(list.Find(IP("3.0.0.13")));
            Assert.NotNull(list.Find(IP("8.8.8.8")));
            Assert.Null(list.Find(IP("8.8.8.9")));
        }

        [Fact]
        public void IPConvert_RefusesABadAddress()
        {
            Assert.Equal("192.0.2.1", IPConvert.LongToDottedIPString(IP("192.0.2.1")));
            Assert.Equal("0.0.0.1", IPConvert.LongToDottedIPString(1));
            // An octet over 255 or fewer than four parts throws FormatException, and the message
            // quotes the bad text.
            FormatException e = Assert.Throws<FormatException>(() => IPConvert.DottedIPStringToLong("300.1.1.1"));
            Assert.Contains("300.1.1.1", e.Message);
            Assert.Throws<FormatException>(() => IPConvert.DottedIPStringToLong("1.2.3"));
        }
    }

    public class ConfigTests
    {
        /// <summary>
        /// No exe is copied. XEFilterManConfig(sExe) reads and writes sExe + ".config", so the
        /// copied file beside that path is enough.
        /// </summary>
        static string NewExe()
        {
            string sDir = TestData.NewDir();
            File.Copy(Path.Combine(TestData.BinDir, "XEFilterMan.exe.config"), Path.Combine(sDir, "XEFilterMan.exe.config"));
            return Path.Combine(sDir, "XEFilterMan.exe");
        }

        [Fact]
        public void AValueSavedByOneInstanceIsReadByAnother()
        {
            string sExe = NewExe();
            XEFilterManConfig cfg = new XEFilterManConfig(sExe);
            Assert.Equal(300, cfg.RefreshInterval);
            Assert.False(cfg.HasChanged);
            // HasChanged tracks real changes only: setting the current 300 again leaves it false,
            // the three edits below set it, and SaveChanges clears it.
            cfg.RefreshInterval = 300;
            Assert.False(cfg.HasChanged);           // the same value is no change
            cfg.SMTPResponse = "Go away";
            cfg.SMTPResponseCODE = 554;
            cfg.ExcludeInternalCount = true;
            Assert.True(cfg.HasChanged);
            cfg.SaveChanges();
            Assert.False(cfg.HasChanged);

            // A second instance over the same path reads the saved values, so SaveChanges wrote
            // them to the file. The response code is unsigned, hence 554u.
            XEFilterManConfig other = new XEFilterManConfig(sExe);
            Assert.Equal("Go away", other.SMTPResponse);
            Assert.Equal(554u, other.SMTPResponseCODE);
            Assert.True(other.ExcludeInternalCount);
            // the file's other sections stay
            Assert.Contains("<startup>", File.ReadAllText(sExe + ".config"));
        }

        [Fact]
        public void CreateDefault_WritesTheDefaultsBesideTheExe()
        {
            string sExe = NewExe();
            File.Delete(sExe + ".config");
            // With the config deleted, CreateDefault writes a new one under the given name beside
            // the exe. Its defaults are code 550, an empty registered address and an interval of
            // 300.
            new XEFilterManConfig(sExe).CreateDefault("XEFilterMan.exe.config");
            XEFilterManConfig cfg = new XEFilterManConfig(sExe);
            Assert.Equal(550u, cfg.SMTPResponseCODE);
            Assert.Equal("", cfg.RegisteredEmail);
            Assert.Contains("key=\"RefreshInterval\" value=\"300\"", File.ReadAllText(sExe + ".config"));
        }

        [Fact]
        public void TheLicenceCheckRefusesWhatIsNotAValidActivation()
        {
            // Each empty input makes IsActivated false, and so do codes of 29 letters or 40
            // digits.
            Assert.False(XEFilterManConfig.IsActivated("", "ABCD-EFGH", "2026/01/01"));
            Assert.False(XEFilterManConfig.IsActivated("admin@example.com", "ABCD-EFGH", ""));
            Assert.False(XEFilterManConfig.IsActivated("admin@example.com", "", "2026/01/01"));
            Assert.False(XEFilterManConfig.IsActivated("admin@example.com", new string('A', 29), "2026/01/01"));
            Assert.False(XEFilterManConfig.IsActivated("admin@example.com", new string('7', 40), "2026/01/01"));

            XEFilterManConfig cfg = new XEFilterManConfig(NewExe());
            // A made-up code fails to activate, and both stored activation values stay empty, so
            // FeatureSet stays free.
            Assert.False(cfg.ActivateNow("admin@example.com", "1234-5678-9ABC-DEF0-1234-5678-9ABC-DEF0"));
            Assert.Equal("", cfg.AC);
            Assert.Equal("", cfg.DateActivated);
            Assert.True(new FeatureSet(cfg).IsFree);
        }
    }
}
