/*
 * Unit tests for helper classes: command-line parsing, date helpers, set and combination
 * arithmetic, SMTP-log and CSV readers that hand lines to callbacks, XML lookups, mail sending,
 * version-info text, IP range lists and Rij. Each test builds its input in memory or in a
 * temporary file. It then checks what the helper returns or keeps in its public fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using TALDAREN.BRIVAVIK;
using TALDAREN.IP;
using TALDAREN.Utils;
using Xunit;

namespace XEFilter.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void CmdLineArgs_ReadsDirectivesAndTheirValues()
        {
            CmdLineArgs args = new CmdLineArgs(new string[] { "/LOG:", "smtp.log", "/v" });
            // Directive names are run together; a name ending in ':' takes the next argument as
            // its value. /LOG: matches /log:, so case is ignored.
            args.SetDirectives("/log:/fields:/v/x");
            Assert.Equal(CmdLineArgs.CSTAT_SUCCESS, args.Parse());
            CmdLineHelper cmd = args.m_CmdLn;
            Assert.Equal("smtp.log", cmd.GetStr(cmd.FindDirective("/log:")));
            Assert.True(cmd.IsArgPresent(cmd.FindDirective("/v")));
            Assert.False(cmd.IsArgPresent(cmd.FindDirective("/x")));
            Assert.Equal(CmdLineHelper.CMDSTAT_SUCCESS, cmd.m_iStatus);
            // /fields: is followed directly by /v, which is still found present, so a directive is
            // not taken as the value of the one before it.
            cmd = new CmdLineHelper(new string[] { "/fields:", "/v" }, "/fields:/v", true);
            Assert.Equal("c-ip", cmd.GetStr(cmd.FindDirective("/fields:"), "c-ip"));   // no value: the default
            Assert.True(cmd.IsArgPresent(cmd.FindDirective("/v")));

            // Parsing without SetDirectives reports CSTAT_NODIRECTIVES.
            Assert.Equal(CmdLineArgs.CSTAT_NODIRECTIVES, new CmdLineArgs(new string[] { "/v" }).Parse());
        }

        [Fact]
        public void DTHelper_DatesAndDaysOfMonths()
        {
            DTHelper dt = new DTHelper();
            // 2024 is a leap year; 1900 is not, being divisible by 100 but not by 400.
            Assert.Equal(29, dt.GetDaysInMonth(2024, 2));
            Assert.Equal(28, dt.GetDaysInMonth(1900, 2));
            Assert.Equal(31, dt.GetDaysInMonth(2026, 12));
            int iYear = 2026, iMonth = 1;
            // GetLastMonth steps back through its ref arguments and crosses the year boundary:
            // January 2026 becomes December 2025.
            dt.GetLastMonth(ref iYear, ref iMonth);
            Assert.Equal(2025, iYear);
            Assert.Equal(12, iMonth);
            // Empty or unparsable text counts as earlier than today, a time from yesterday is
            // earlier, and the present moment is not.
            Assert.True(DTHelper.IsEarlierThanToday(""));
            Assert.True(DTHelper.IsEarlierThanToday("not a date"));
            Assert.True(DTHelper.IsEarlierThanToday(DateTime.Now.AddDays(-1).ToString()));
            Assert.False(DTHelper.IsEarlierThanToday(DateTime.Now.ToString()));
        }

        [Fact]
        public void SetTheory_AndCombinatorics()
        {
            int[] a = { 5, 1, 3, 7 };
            int[] b = { 3, 4, 5 };
            // Results come back sorted although a is not. Diff is a minus b, SymmetricDiff holds
            // the elements in just one set, and a null input gives null.
            Assert.Equal(new[] { 1, 7 }, SetTheory.Diff(a, b));
            Assert.Equal(new[] { 3, 5 }, SetTheory.Intersection(a, b));
            Assert.Equal(new[] { 1, 3, 4, 5, 7 }, SetTheory.Union(a, b));
            Assert.Equal(new[] { 1, 4, 7 }, SetTheory.SymmetricDiff(a, b));
            Assert.Null(SetTheory.Diff(null, b));

            StringCollection combos = new StringCollection();
            // The 6 index pairs from 0–3 are listed as text in this order: 0,1 0,2 0,3 1,2 1,3
            // 2,3. Index 5 is "2,3" and index 2 parses to {0,3}; r greater than n gives 0.
            Assert.Equal(6, Combinatorics.nCr(4, 2, ref combos));
            Assert.Equal("2,3", combos[5]);
            Assert.Equal(new[] { 0, 3 }, Combinatorics.ParseComboAsInts(combos[2]));
            Assert.Equal(0, Combinatorics.nCr(2, 3, ref combos));
        }

        [Fact]
        public void SmtpLogHelper_HandsOnTheWantedFieldsOfEachLine()
        {
            string sLog = Path.GetTempFileName();
            // The log has a #Software line, a #Fields line, two records and an empty line between
            // them.
            File.WriteAllText(sLog, "#Software: Microsoft SMTP\n#Fields: date time c-ip cs-method sc-status\n"
                + "2026-12-01 10:00:00 3.0.0.5 HELO 250\n\n2026-12-01 10:00:01 2.0.0.9 MAIL 550\n");
            List<string> lines = new List<string>();
            string sDefined = null;
            // The first callback gets the #Fields text. The second gets, for each record, only the
            // wanted fields in the order asked, and the empty line yields no call.
            SmtpLogHelper helper = new SmtpLogHelper(
                delegate(string sFields) { sDefined = sFields; return true; },
                delegate(string[] sFlds, int iStatus, int iFieldStatus) { lines.Add(String.Join("|", sFlds)); return true; });
            helper.ProcessLog(sLog, "c-ip|sc-status");
            Assert.Equal("date time c-ip cs-method sc-status", sDefined);
            Assert.Equal(new[] { "3.0.0.5|250", "2.0.0.9|550" }, lines);

            helper.ProcessLog(sLog, "c-ip|cs-uri-stem");
            // A wanted field missing from #Fields is reported through m_iFieldStatus rather than
            // an exception.
            Assert.Equal(SmtpLogHelper.SLOG_MISSING_TARGETFIELDS, helper.m_iFieldStatus);
        }

        [Fact]
        public void CsvFileHelper_SplitsQuotedFields()
        {
            // With true the quotes around fields are removed; with false they stay. In both cases
            // a comma inside quotes does not split.
            Assert.Equal(new[] { "16777216", "AU", "Australia, Oceania" }, CsvFileHelper.CsvSplit("\"16777216\",\"AU\",\"Australia, Oceania\"", true));
            Assert.Equal(new[] { "\"a,b\"", "c" }, CsvFileHelper.CsvSplit("\"a,b\",c", false));

            string sCsv = Path.GetTempFileName();
            File.WriteAllText(sCsv, "1,AU\n  2,CN\n3,FR\n");
            List<string> codes = new List<string>();
            CsvFileHelper csv = new CsvFileHelper(delegate(string[] sFlds, int iStatus) { codes.Add(sFlds[1]); return sFlds[1] != "CN"; }, true);
            // ProcessFile counts the lines it handed on and stops once the callback returns false,
            // so CN's line is counted and FR's is never read.
            Assert.Equal(2, csv.ProcessFile(sCsv));      // the callback stops after CN
            Assert.Equal(new[] { "AU", "CN" }, codes);
            // A missing file throws FileNotFoundException rather than returning a count.
            Assert.Throws<FileNotFoundException>(() => csv.ProcessFile(sCsv + ".missing"));
        }

        [Fact]
        public void XmlHelper_ReadsElementsAndAttributes()
        {
            string sXml = Path.GetTempFileName();
            File.WriteAllText(sXml, "<cfg><ver major=\"2\" minor=\"7\"><name>XE-Filter</name><url>http://x.example</url></ver></cfg>");
            XmlHelper xml = new XmlHelper();
            Assert.True(xml.Load(sXml));
            Assert.Equal(new[] { "XE-Filter", "http://x.example" }, xml.GetNodeElementInfo("/cfg/ver", "name,url"));
            // Values come back in the order asked, not document order, and an absent attribute
            // gives null.
            Assert.Equal(new[] { "7", "2", null }, xml.GetNodeElementAttrib("/cfg/ver", "minor,major,patch"));
            Assert.False(new XmlHelper().Load(sXml + ".missing"));
            // an empty element does not hide the one after it
            File.WriteAllText(sXml, "<cfg><ver><name/><url>http://x.example</url></ver></cfg>");
            Assert.True(xml.Load(sXml));
            // An empty element gives "" and does not shift the value of the element after it.
            Assert.Equal(new[] { "http://x.example", "" }, xml.GetNodeElementInfo("/cfg/ver", "url,name"));
        }

        [Fact]
        public void MailHelper_ReleasesTheAttachmentAfterASendError()
        {
            string sFile = Path.GetTempFileName();
            MailHelper mail = new MailHelper();
            // The send fails here, so MailReport returns false and sets m_sError.
            Assert.False(mail.MailReport("a@example.com", "b@example.com", "", "report", "body", sFile));
            Assert.StartsWith("ERROR:", mail.m_sError);
            // Opening the attachment with FileShare.None succeeds only if MailReport has closed
            // its handle after the failure.
            File.Open(sFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
        }

        [Fact]
        public void TALDARENVersionInfo_ParsesTheConfigText()
        {
            TALDARENVersionInfo info = new TALDARENVersionInfo();
            // The text mixes CRLF and LF endings and a lower-case key, repeats NEWS-URL and has a
            // line with no '=', which is skipped.
            info.ProcessWebResponse("VERSION=1.2.10\r\ndownload-url=http://dl.example/x\nNEWS-URL=2026/03/01|http://n2.example\n"
                + "NEWS-URL=2026/01/15|http://n1.example\nADV-URL=Sponsor|http://ad.example\nEVAL-CTL=10|200\nnot a pair\n");
            Assert.Equal("http://dl.example/x", info.m_sDownloadURL);
            // Versions compare part by part as numbers: 1.2.10 is newer than 1.2.9 but not than
            // 1.10.0 or itself.
            Assert.True(info.IsNewerThan("1.2.9"));
            Assert.False(info.IsNewerThan("1.10.0"));
            Assert.False(info.IsNewerThan("1.2.10"));
            Assert.Equal("Sponsor", info.m_AdvURL.m_sTag);
            // EVAL-CTL's two parts are the log threshold and the per-log delay.
            Assert.Equal(10, info.m_EvalCtl.m_lLogThreshold);
            Assert.Equal(200, info.m_EvalCtl.m_lPerLogDelay);

            int iIndex = -1;
            // A date between the two announcements finds the later one and a date after both finds
            // none. An empty date finds the first entry, which is the earliest because the list is
            // sorted by date.
            Assert.True(info.NewerAnnouncementExists(new DateTime(2026, 2, 1).ToString(), ref iIndex));
            Assert.Equal("http://n2.example", info.m_NewsURLs[iIndex].m_sURL);
            Assert.False(info.NewerAnnouncementExists(new DateTime(2026, 3, 2).ToString(), ref iIndex));
            Assert.True(info.NewerAnnouncementExists("", ref iIndex));
            Assert.Equal("http://n1.example", info.m_NewsURLs[iIndex].m_sURL);   // sorted by date
        }

        [Fact]
        public void TaggedURL_ParsesTagsDatesAndNumbers()
        {
            TaggedURL url = new TaggedURL();
            url.Parse("42|http://a.example");
            Assert.Equal(42, url.TagToLong(0));
            url.Parse("abc|http://a.example");
            // A tag that is not a number makes TagToLong return its argument.
            Assert.Equal(7, url.TagToLong(7));
            url.Parse("|http://a.example");
            // An empty tag makes the entry invalid.
            Assert.False(url.m_bValid);

            DatedURL dated = new DatedURL();
            dated.Parse("no date|http://b.example");
            // A tag that is not a date makes the entry invalid but still keeps the URL.
            Assert.False(dated.m_bValid);
            Assert.Equal("http://b.example", dated.m_sURL);
        }

        [Fact]
        public void EvalCtl_KeepsDefaultsForBadValues()
        {
            EvalCtl ctl = new EvalCtl();
            // Parse returns true even when both values are bad. The unreadable threshold becomes 0
            // and the empty delay keeps its default of 500.
            Assert.True(ctl.Parse("x|"));
            Assert.Equal(0, ctl.m_lLogThreshold);
            Assert.Equal(500, ctl.m_lPerLogDelay);
        }

        [Fact]
        public void IP2LInfoList_SortsAndFindsByAddress()
        {
            IP2LInfoList list = new IP2LInfoList();
            list.Add(new IP2LInfo("50331648", "67108863", "US", "United States"));
            list.Add(new IP2LInfo("16777216", "16777471", "AU", "Australia"));
            list.Add(new IP2LInfo("33554432", "34603007", "FR", "France"));
            // SortByIP(true) sorts by descending address and false by ascending.
            list.SortByIP(true);
            Assert.Equal("US", ((IP2LInfo)list[0]).m_sCCode);
            list.SortByIP(false);
            Assert.Equal("AU", ((IP2LInfo)list[0]).m_sCCode);
            Assert.Equal("FR", list.Find(SmtpHelper.IPNumber("2.1.2.3")).m_sCCode);
            Assert.Null(list.Find(SmtpHelper.IPNumber("4.0.0.0")));
        }

        [Fact]
        public void Rij_DecryptsWhatItEncrypts()
        {
            byte[] key = new byte[32];
            byte[] iv = new byte[16];
            for (int i = 0; i < key.Length; i++) { key[i] = (byte)(i * 7); }
            // Dbsf with the same key and IV returns the text Ebsf was given, and the text Ebsf
            // returns differs from its input.
            string sSecret = Rij.Ebsf(key, iv, "admin@example.com");
            Assert.NotEqual("admin@example.com", sSecret);
            Assert.Equal("admin@example.com", Rij.Dbsf(key, iv, sSecret));
        }
    }
}
