/*
 * End-to-end tests of the manager window, run through ManagerHarness against the test install
 * folder that ResetFolder restores first. Each test may seed data files, then sets text and clicks
 * controls by field name. It checks grids, text boxes, recorded dialogs and trace lines. Several
 * then build an IPCountry or XEFilterManConfig over the same folder, showing that what the manager
 * saved is what the engine and config read. Dialog answers come from the callback given to the
 * harness.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using TALDAREN.IP;
using Xunit;

namespace XEFilter.Tests
{
    public class ManagerTests
    {
        /// <summary>
        /// The form and the parameterless XEFilterManConfig both use this folder and the test
        /// process's config file, which ResetFolder restores.
        /// </summary>
        static string Bin(string sFile) { return Path.Combine(TestData.BinDir, sFile); }

        static DialogResult Ok(string sText) { return DialogResult.OK; }

        /// <summary>
        /// Compares the cell as a string and returns the first match, or null.
        /// </summary>
        static DataGridViewRow Row(DataGridView dgv, int iCol, string sValue)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if ((string)row.Cells[iCol].Value == sValue) { return row; }
            }
            return null;
        }

        /// <summary>
        /// Setting CurrentCell to null first stops the previous row staying current. Both the
        /// current cell and the selection are then set, so handlers reading either see the row. An
        /// absent value throws.
        /// </summary>
        static void Select(DataGridView dgv, int iCol, string sValue)
        {
            dgv.ClearSelection();
            dgv.CurrentCell = null;
            DataGridViewRow row = Row(dgv, iCol, sValue);
            dgv.CurrentCell = row.Cells[iCol];
            row.Selected = true;
        }

        /// <summary>
        /// Deserializes a saved list file into the given list type.
        /// </summary>
        static T Load<T>(string sFile)
        {
            using (StreamReader reader = new StreamReader(Bin(sFile)))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        [Fact]
        public void Start_FillsAllTabsAndCreatesMissingDataFiles()
        {
            ManagerHarness.ResetFolder();
            new ManagerHarness(Ok).Run(m =>
            {
                foreach (string sFile in new[] { "connectionLOG.xml", "eventLOG.xml", "bannedCC.xml", "whitelist.xml", "blacklist.xml" })
                {
                    Assert.True(File.Exists(Bin(sFile)), sFile);
                }
                // With no banned countries all 7 countries are in the allowed grid, and the total
                // banned is 0.
                Assert.Equal(6, m.Get<TabControl>("mainTabControl").TabPages.Count);
                Assert.Equal(7, m.Get<DataGridView>("dgvAllowed").Rows.Count);
                Assert.Equal("0", m.Get<TextBox>("m_txtTotalBannedCountries").Text);
                Assert.Equal("Access denied", m.Get<TextBox>("m_txtBoxResponse").Text);
                Assert.Equal("EVALUATION", m.Get<Label>("lblLicenseType").Text);
                Assert.Null(TALDAREN.Forms.SplashScreen.SplashForm);
                // No dialog appears when the folder holds no DefXEF.htm.
                Assert.Empty(m.Dialogs);
            });
        }

        [Fact]
        public void Statistics_ShowsTotalsSortsAndSignalsTheSink()
        {
            ManagerHarness.ResetFolder();
            File.WriteAllText(Bin("connectionLOG.xml"), "<connectionLOG><row cs=\"DE\" cl=\"Germany\" ac=\"5\" dc=\"0\" />"
                + "<row cs=\"FR\" cl=\"France\" ac=\"0\" dc=\"3\" /><row cs=\"?I\" cl=\"&lt;INTERNAL&gt;\" ac=\"2\" dc=\"1\" /></connectionLOG>");
            // The first dialog gets No and the second Yes; any later one gets No.
            List<DialogResult> answers = new List<DialogResult> { DialogResult.No, DialogResult.Yes };
            new ManagerHarness(s => { DialogResult r = answers.Count > 0 ? answers[0] : DialogResult.No; if (answers.Count > 0) { answers.RemoveAt(0); } return r; }).Run(m =>
            {
                DataGridView dgv = m.Get<DataGridView>("dgvConnLog");
                Assert.Equal(3, dgv.Rows.Count);
                Assert.Equal("7", m.Get<TextBox>("m_txtBoxAllowTotal").Text);
                Assert.Equal("4", m.Get<TextBox>("m_txtBoxDenyTotal").Text);
                m.Get<CheckBox>("chkExcludeInternal").Checked = true;
                Assert.Equal("5", m.Get<TextBox>("m_txtBoxAllowTotal").Text);
                Assert.Equal("3", m.Get<TextBox>("m_txtBoxDenyTotal").Text);

                // The header handler is protected, so it is invoked by reflection: column 3 holds
                // the denied counts and column 1 the names.
                MethodInfo headerClick = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                headerClick.Invoke(dgv, new object[] { new DataGridViewCellMouseEventArgs(3, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                Assert.Equal("France", dgv.Rows[0].Cells[1].Value);        // most denied first
                headerClick.Invoke(dgv, new object[] { new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                Assert.Equal("<INTERNAL>", dgv.Rows[0].Cells[1].Value);     // by name

                // the timer runs at the refresh interval, and each tick asks the sink for a fresh log
                Timer timer = m.Get<Timer>("timerStatRefresh");
                Assert.True(timer.Enabled);
                // 300000 ms is the default interval of 300 seconds.
                Assert.Equal(300000, timer.Interval);
                // OnTick is invoked instead of waiting five minutes; each tick writes refresh.sig.
                typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
                Assert.True(File.Exists(Bin("refresh.sig")));
                // Deleted so the file the refresh button writes can be told apart.
                File.Delete(Bin("refresh.sig"));
                m.Click("refreshLogButton");
                Assert.True(File.Exists(Bin("refresh.sig")));

                // Reset asks for confirmation first, and only a Yes writes reset.sig.
                m.Click("resetConnectionLOG");                              // answered No
                Assert.False(File.Exists(Bin("reset.sig")));
                m.Click("resetConnectionLOG");                              // answered Yes
                Assert.True(File.Exists(Bin("reset.sig")));
                Assert.Contains("Are you sure you want to RESET", m.Dialogs[1]);

                // the sink wrote a new log: the page reloads
                File.WriteAllText(Bin("connectionLOG.xml"), "<connectionLOG><row cs=\"DE\" cl=\"Germany\" ac=\"9\" dc=\"0\" /></connectionLOG>");
                // No click is made, so the grid must reload by itself within five seconds of the
                // file changing.
                Assert.True(ManagerHarness.PumpUntil(() => dgv.Rows.Count == 1, 5000));
                Assert.Equal("9", m.Get<TextBox>("m_txtBoxAllowTotal").Text);
            });
        }

        [Fact]
        public void Countries_MovedToTheBannedListAreBannedByTheEngine()
        {
            ManagerHarness.ResetFolder();
            // Seeding France as banned leaves 6 of the 7 countries allowed.
            File.WriteAllText(Bin("bannedCC.xml"), "<bannedCC><row cs=\"FR\" cl=\"France\" /></bannedCC>");
            new ManagerHarness(Ok).Run(m =>
            {
                DataGridView allowed = m.Get<DataGridView>("dgvAllowed");
                DataGridView banned = m.Get<DataGridView>("dgvBanned");
                Assert.Equal(6, allowed.Rows.Count);
                Assert.Null(Row(allowed, 0, "FR"));
                m.Get<TabControl>("mainTabControl").SelectedIndex = 1;     // the Countries tab

                // Germany leaves through the button and China through the context menu, then
                // France goes back. Allowed is 6 − 2 + 1 = 5 and banned 1 + 2 − 1 = 2.
                Select(allowed, 1, "Germany");
                m.Click("btnMoveToBannedList");
                Select(allowed, 1, "China");
                m.Click("move2bannedToolStripMenuItem");
                Select(banned, 1, "France");
                m.Click("btnMoveToAllowedList");
                Assert.Equal("5", m.Get<TextBox>("m_txtTotalAllowedCountries").Text);
                Assert.Equal("2", m.Get<TextBox>("m_txtTotalBannedCountries").Text);
                m.Click("allowedSelectALLToolStripButton");
                // Select-all marks every allowed row.
                Assert.Equal(5, allowed.SelectedRows.Count);

                m.Get<TabControl>("mainTabControl").SelectedIndex = 0;     // leaving it saves the banned list
                // The file already holds China before the explicit save below.
                Assert.Contains("cs=\"CN\"", TestData.Read(TestData.BinDir, "bannedCC.xml"));
                m.Click("saveToolStripMenuItem");
                // The moves raised no dialog, so the save confirmation is the first one recorded.
                Assert.Equal("All changes successfully saved.", m.Dialogs[0]);
            });
            IPCountry ipc = new IPCountry(TestData.BinDir);
            // A new engine over the folder reads the saved banned list, so the moved countries are
            // denied and France is allowed again.
            Assert.True(ipc.LookUpAndLog(IPConvert.DottedIPStringToLong("5.1.0.1")));     // Germany
            Assert.True(ipc.LookUpAndLog(IPConvert.DottedIPStringToLong("1.0.2.1")));     // China
            Assert.False(ipc.LookUpAndLog(IPConvert.DottedIPStringToLong("2.0.0.9")));    // France
        }

        [Fact]
        public void WhiteList_AddsModifiesDeletesAndRefusesBadEntries()
        {
            ManagerHarness.ResetFolder();
            new ManagerHarness(Ok).Run(m =>
            {
                DataGridView singles = m.Get<DataGridView>("dgvSingleIP");
                DataGridView ranges = m.Get<DataGridView>("dgvRangeIP");
                // Of the four single adds, the duplicate and the address with an octet over 255
                // each raise a dialog and add nothing, leaving 2 rows.
                m.SetText("m_txtBoxSingleIP", "1.0.0.9");
                m.SetText("m_txtBoxSingleComment", "mail relay");
                m.Click("toolStripBtnAddSingleIP");
                m.SetText("m_txtBoxSingleIP", "1.0.0.20");
                m.Click("toolStripBtnAddSingleIP");
                m.SetText("m_txtBoxSingleIP", "1.0.0.9");
                m.Click("toolStripBtnAddSingleIP");                        // duplicate
                m.SetText("m_txtBoxSingleIP", "300.1.1.1");
                m.Click("toolStripBtnAddSingleIP");                        // bad address
                Assert.Equal(2, singles.Rows.Count);

                m.SetText("m_txtBoxRangeFromIP", "2.0.0.10");
                m.SetText("m_txtBoxRangeToIP", "2.0.0.1");
                // A range whose end is below its start is refused with a dialog.
                m.Click("toolStripBtnAddRangeIP");                         // end below start
                m.SetText("m_txtBoxRangeFromIP", "2.0.0.1");
                m.SetText("m_txtBoxRangeToIP", "2.0.0.10");
                m.SetText("m_txtBoxRangeComment", "partner");
                m.Click("toolStripBtnAddRangeIP");
                Assert.Equal(1, ranges.Rows.Count);
                Assert.Equal("...", m.Get<Control>("m_txtBoxRangeFromIP").Text);    // cleared after adding

                // Dialogs are recorded in the order the refusals happened.
                Assert.Contains("already exists", m.Dialogs[0]);
                Assert.Contains("300.1.1.1", m.Dialogs[1]);
                Assert.Contains("must be greater", m.Dialogs[2]);

                Select(singles, 0, "1.0.0.9");
                // Selecting a row copies its address into the edit box, and Modify then changes
                // that row's comment.
                Assert.Equal("1.0.0.9", m.Get<Control>("m_txtBoxSingleIP").Text);
                m.SetText("m_txtBoxSingleComment", "new relay");
                m.Click("toolStripBtnModifySingleIP");
                Assert.Equal("new relay", Row(singles, 0, "1.0.0.9").Cells[1].Value);
                Select(singles, 0, "1.0.0.20");
                m.Click("toolStripBtnDeleteSingleIP");
                Assert.Equal(1, singles.Rows.Count);
                m.SetText("m_txtBoxSingleIP", "9.9.9.9");
                m.Click("toolStripBtnClearSingleIP");
                // Clear leaves the box in the same empty state as after an add.
                Assert.Equal("...", m.Get<Control>("m_txtBoxSingleIP").Text);

                m.Click("saveToolStripMenuItem");
            });
            // whitelist.xml is read back after the form closes.
            whiteListIPList list = Load<whiteListIPList>("whitelist.xml");
            list.Sort();
            Assert.Equal(2, list.WhiteListIPList.Length);
            Assert.Equal("new relay", list.Find(IPConvert.DottedIPStringToLong("1.0.0.9")).m_sRemark);
            Assert.NotNull(list.Find(IPConvert.DottedIPStringToLong("2.0.0.7")));
            Assert.Null(list.Find(IPConvert.DottedIPStringToLong("1.0.0.20")));
        }

        [Fact]
        public void BlackList_EntriesAreDeniedByTheEngine()
        {
            ManagerHarness.ResetFolder();
            new ManagerHarness(Ok).Run(m =>
            {
                // One single and two ranges are added, then the 8.0.0.x range is deleted, leaving
                // one row in each grid.
                m.SetText("m_txtBoxBL_SingleIP", "3.0.0.99");
                m.Click("toolStripBtnBLSingleADD");
                m.SetText("m_txtBoxBL_RangeFR", "5.1.0.0");
                m.SetText("m_txtBoxBL_RangeTO", "5.1.0.255");
                m.Click("toolStripBtnBLRangeADD");
                m.SetText("m_txtBoxBL_RangeFR", "8.0.0.1");
                m.SetText("m_txtBoxBL_RangeTO", "8.0.0.2");
                m.Click("toolStripBtnBLRangeADD");
                Select(m.Get<DataGridView>("dgvBlackListRangeIP"), 0, "8.0.0.1");
                m.Click("toolStripBtnBLRangeDEL");
                Assert.Equal(1, m.Get<DataGridView>("dgvBlackListSingleIP").Rows.Count);
                Assert.Equal(1, m.Get<DataGridView>("dgvBlackListRangeIP").Rows.Count);
                m.Click("saveToolStripMenuItem");
            });
            IPCountry ipc = new IPCountry(TestData.BinDir);
            Assert.True(ipc.LookUpAndLog(IPConvert.DottedIPStringToLong("3.0.0.99")));
            Assert.True(ipc.LookUpAndLog(IPConvert.DottedIPStringToLong("5.1.0.200")));
            Assert.False(ipc.LookUpAndLog(IPConvert.DottedIPStringToLong("5.1.1.0")));
            Assert.False(ipc.LookUpAndLog(IPConvert.DottedIPStringToLong("8.0.0.1")));
        }

        [Fact]
        public void Options_AreSavedToTheConfig()
        {
            ManagerHarness.ResetFolder();
            new ManagerHarness(Ok).Run(m =>
            {
                m.SetText("m_txtBoxResponse", "Go away");
                m.SetText("m_txtBoxResponseCode", "");
                // A non-numeric code refuses the whole save, so the response held by the form's
                // config stays as it was.
                m.Click("saveToolStripMenuItem");                          // no code: nothing is saved
                Assert.Contains("must be a number", m.Dialogs[0]);
                Assert.NotEqual("Go away", m.Get<XEFilterManConfig>("m_xefConfig").SMTPResponse);
                m.SetText("m_txtBoxResponse", "Not welcome here");
                m.SetText("m_txtBoxResponseCode", "554");
                // The interval is set in minutes: 2 becomes a 120000 ms timer and 120 seconds in
                // the config.
                m.Get<NumericUpDown>("m_udRefreshInterval").Value = 2;
                m.Click("saveToolStripMenuItem");
                Assert.Equal(120000, m.Get<Timer>("timerStatRefresh").Interval);
            });
            XEFilterManConfig cfg = new XEFilterManConfig();
            Assert.Equal("Not welcome here", cfg.SMTPResponse);
            Assert.Equal(554u, cfg.SMTPResponseCODE);
            Assert.Equal(120, cfg.RefreshInterval);
        }

        [Fact]
        public void Licence_StaysInEvaluationWithAWrongCode()
        {
            ManagerHarness.ResetFolder();
            new ManagerHarness(Ok).Run(m =>
            {
                m.Get<TabControl>("mainTabControl").SelectedTab = m.Get<TabPage>("tabPageLicense");
                Button register = m.Get<Button>("btnRegister");
                // Register is enabled only with a well-formed address and a code; "admin" alone
                // keeps it off.
                Assert.False(register.Enabled);
                m.SetText("txtRegEmail", "admin");
                m.SetText("txtAC", "ABCD-1234");
                Assert.False(register.Enabled);
                m.SetText("txtRegEmail", "admin@example.com");
                Assert.True(register.Enabled);
                m.Click("btnRegister");
                // The licence dialog is recorded by type name and accepted with OK, then a message
                // reports the wrong code.
                Assert.Equal("LicenseDlg", m.Dialogs[0]);                  // accepted
                Assert.Contains("activation code is incorrect", m.Dialogs[1]);
                Assert.Equal("EVALUATION", m.Get<Label>("lblLicenseType").Text);
            });
            // A failed activation leaves no activation date in the saved config.
            Assert.Equal("", new XEFilterManConfig().DateActivated);
        }

        [Fact]
        public void Menus_SaveExitHelpAndAbout()
        {
            ManagerHarness.ResetFolder();
            // Built from the reset config before the run, so its URLs are the ones each help item
            // should open.
            FeatureSet fs = new FeatureSet(new XEFilterManConfig());
            // Only the save prompt on exit gets Yes; every other dialog gets OK.
            new ManagerHarness(s => s.StartsWith("Changes have been made") ? DialogResult.Yes : DialogResult.OK).Run(m =>
            {
                foreach (string sItem in new[] { "menuHelpHowTo", "menuHelpHome", "menuHelpUpgrade", "menuHelpContactSupport", "menuHelpChkForUpdates", "menuHelpViewLicense", "menuHelpViewSponsors", "menuHelpSubmitComments" })
                {
                    m.Click(sItem);
                }
                foreach (XEFFeature f in new[] { XEFFeature.FS_HOWTO_URL, XEFFeature.FS_HOME_URL, XEFFeature.FS_UPGRADE_URL, XEFFeature.FS_SUPPORT_URL, XEFFeature.FS_LICENSE_URL, XEFFeature.FS_SPONSORS_URL, XEFFeature.FS_COMMENTS_URL })
                {
                    // Opening a help page writes "ShowHelpURL " followed by the URL to the trace.
                    Assert.Contains("ShowHelpURL " + fs.Value(f), m.Traces);
                }
                // The update check fills its URL template with 1.0.0.
                Assert.Contains("ShowHelpURL " + String.Format(fs.Value(XEFFeature.FS_UPDATES_URLTPL), "1.0.0"), m.Traces);

                m.Click("menuHelpRegister");
                // The register menu item switches to the licence tab instead of opening a dialog.
                Assert.Same(m.Get<TabPage>("tabPageLicense"), m.Get<TabControl>("mainTabControl").SelectedTab);
                m.Click("aboutIPSelectorToolStripMenuItem");
                Assert.Equal("About", m.Dialogs[0]);

                // An unsaved edit makes exit ask to save, and Yes writes the response to the
                // config before the form closes or hides.
                m.SetText("m_txtBoxResponse", "Closed for you");
                m.Click("exitToolStripMenuItem");
                Assert.True(m.Form.IsDisposed || !m.Form.Visible);
            });
            Assert.Equal("Closed for you", new XEFilterManConfig().SMTPResponse);
        }

        [Fact]
        public void EvaluationBand_OffersANewerVersionAndShowsTheSponsor()
        {
            ManagerHarness.ResetFolder();
            // A version above the running one brings the offer dialog and the information band,
            // and the sponsor tag appears in SponsorWdw's first control.
            File.WriteAllText(Bin("DefXEF.htm"), "VERSION=99.0.0\nDOWNLOAD-URL=http://dl.example/xef\nADV-URL=Our sponsor|http://sponsor.example\n");
            new ManagerHarness(Ok).Run(m =>
            {
                Assert.Contains("A newer version (99.0.0)", m.Dialogs[0]);
                Assert.True(m.Get<Panel>("pnlInfoBand").Visible);
                Assert.Contains("Our sponsor", m.Get<Control>("SponsorWdw").Controls[0].Text);

                LinkLabel link = m.Get<LinkLabel>("linkText");
                // The first link covers the word Order. OnLinkClicked is protected, so the click
                // is invoked by reflection and traces the buy-now URL.
                Assert.Equal("Order", link.Text.Substring(link.Links[0].Start, link.Links[0].Length));
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                Assert.Contains("ShowHelpURL " + new FeatureSet(new XEFilterManConfig()).Value(XEFFeature.FS_BUYNOW_URL), m.Traces);
            });
        }

        [Fact]
        public void EvaluationBand_OffersANewAnnouncement()
        {
            ManagerHarness.ResetFolder();
            // Version 0.1.0 is not newer, so the first dialog is the announcement. Yes opens its
            // URL and stores its date as LastAnnounceDate.
            File.WriteAllText(Bin("DefXEF.htm"), "VERSION=0.1.0\nNEWS-URL=2026/01/15|http://news.example/1\n");
            new ManagerHarness(s => DialogResult.Yes).Run(m =>
            {
                Assert.Contains("A new announcement", m.Dialogs[0]);
                Assert.Contains("ShowHelpURL http://news.example/1", m.Traces);
            });
            Assert.Equal(new DateTime(2026, 1, 15), Convert.ToDateTime(new XEFilterManConfig().LastAnnounceDate));
        }
    }
}
