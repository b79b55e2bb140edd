/*
 * Drives the IPCo sink through its SMTP command interface and checks what it writes to
 * connectionLOG.xml in the test binary folder. Each test builds a sink, feeds it connections by
 * address, then reads log rows through Row, using WaitFor where the sink reacts to files on its
 * own. The sink's watchers and timer sit in static fields, so Stop runs at the end of each test,
 * and LogUpkeep writes back the config file it edits.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using Microsoft.Exchange.Transport.EventInterop;
using TALDAREN.IP;
using TALDAREN.Sinks;
using Xunit;

namespace XEFilter.Tests
{
    // The sink as the stand-in SMTP host calls it, on the install folder of the tests.
    public class SinkTests
    {
        static string Bin(string sFile) { return Path.Combine(TestData.BinDir, sFile); }

        /// <summary>
        /// Only the connecting address reaches the sink; the other arguments of the command event
        /// are null.
        /// </summary>
        static void Connect(IPCo sink, string sIP)
        {
            ((ISmtpInCommandSink)sink).OnSmtpInCommand(null, null, new MailMsg(sIP), null);
        }

        /// <summary>
        /// Returns a country code's row as its "ac" and "dc" counts joined by a slash, such as
        /// "2/0" for DE in the first test, or null when the code has no row.
        /// </summary>
        static string Row(string sCC)
        {
            XmlDocument doc = new XmlDocument();
            // FileShare.ReadWrite lets this open succeed while the sink may still hold the file
            // open for writing.
            using (FileStream fs = new FileStream(Bin("connectionLOG.xml"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) { doc.Load(fs); }
            XmlElement row = (XmlElement)doc.SelectSingleNode("/connectionLOG/row[@cs='" + sCC + "']");
            return row == null ? null : row.GetAttribute("ac") + "/" + row.GetAttribute("dc");
        }

        // the sink lives as long as the mail server: stop its watchers and timer when a test ends
        static void Stop()
        {
            // The three fields are private and static, so reflection reads them with a null
            // instance.
            foreach (string sField in new[] { "m_SignalFileWatcher", "m_ConfigFileWatcher", "m_TimerUpdateLog" })
            {
                ((IDisposable)typeof(IPCo).GetField(sField, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Dispose();
            }
        }

        /// <summary>
        /// Polls every 100 ms for up to ten seconds and returns false on timeout, so the assertion
        /// message names the step that stalled; IOException and XmlException count as not done yet,
        /// since the file may be mid-write.
        /// </summary>
        static bool WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < end)
            {
                try { if (done()) { return true; } } catch (IOException) { } catch (XmlException) { }
                System.Threading.Thread.Sleep(100);
            }
            return false;
        }

        [Fact]
        public void Connections_AreCountedAndNoneIsDroppedInEvaluation()
        {
            ManagerHarness.ResetFolder();
            TestData.WriteLists(TestData.BinDir);
            IPCo sink = new IPCo();
            // The six rows checked below add up to these seven connections, two of them under DE.
            foreach (string sIP in new[] { "1.0.0.1", "3.0.0.5", "2.0.0.9", "5.1.0.1", "5.1.0.2", "10.1.2.3", "200.1.1.1" })
            {
                Connect(sink, sIP);                                   // no session is dropped
            }
            // Called directly rather than waiting for the timer, so the counts are in the log
            // before it is read.
            sink.TimerTick(null);
            Stop();
            // Black-listed and banned addresses land in the second count even though no session
            // was dropped.
            Assert.Equal("1/0", Row("!WL"));
            Assert.Equal("0/1", Row("!BL"));
            Assert.Equal("0/1", Row("FR"));
            Assert.Equal("2/0", Row("DE"));
            Assert.Equal("1/0", Row("?I"));
            Assert.Equal("1/0", Row("??"));
            // An address that cannot be parsed makes the sink throw FormatException to its caller.
            Assert.Throws<FormatException>(() => Connect(sink, "not an address"));
        }

        [Fact]
        public void LogUpkeep_FollowsTheManagersSignalsAndConfig()
        {
            ManagerHarness.ResetFolder();
            // The config is edited below, so its text is kept and written back in finally.
            string sConfig = File.ReadAllText(Bin("XEFilterMan.exe.config"));
            try
            {
                IPCo sink = new IPCo();
                Connect(sink, "5.1.0.1");
                IPCountry manager = new IPCountry(TestData.BinDir);

                manager.SignalLogRefresh();
                // The wait covers both the sink's action and its deletion of the signal file.
                Assert.True(WaitFor(() => Row("DE") == "1/0" && !File.Exists(Bin("refresh.sig"))), "refresh.sig");

                manager.SignalLogReset();
                Assert.True(WaitFor(() => Row("DE") == null && !File.Exists(Bin("reset.sig"))), "reset.sig");

                XEFilterManConfig cfg = new XEFilterManConfig(Bin("XEFilterMan.exe"));
                cfg.SMTPResponse = "Read again";
                cfg.SaveChanges();
                FieldInfo field = typeof(IPCo).GetField("m_xefConfig", BindingFlags.NonPublic | BindingFlags.Static);
                // The sink holds its config in a static field; this passes once it has reloaded
                // the saved file.
                Assert.True(WaitFor(() => ((XEFilterManConfig)field.GetValue(null)).SMTPResponse == "Read again"), "config");
            }
            finally
            {
                Stop();
                File.WriteAllText(Bin("XEFilterMan.exe.config"), sConfig);
            }
        }
    }
}
