/*
 * Runs the main window's start-up and shutdown, the black-list IP editing, the shared add and
 * remove routines for IP grids, the start-up notices and the license page. The constructor builds
 * the configuration, the feature set and the country data. MainForm_Load then fills every page
 * while m_bLoading holds off the refresh timer and the text-change handlers, and ends with
 * PerformInitialChecks, which reads the version info that LoadSponsorWdw prepared. Each IP entry
 * is a DataRow keyed by its "fr" column, which holds the address as a decimal string, plus a grid
 * row whose Tag points back to that DataRow.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Threading;
using System.Reflection;

using TALDAREN.IP;
using TALDAREN.Util;
using TALDAREN.Utils;
using TALDAREN.Forms;

namespace TALDAREN.XEFilterMan
{
    public partial class MainForm : Form
    {
        
        /// <summary>
        /// Copies the entered row into the single-IP edit fields, converting the stored decimal
        /// string in "fr" back to dotted form. m_sCurrentBL_FromIP_single records which entry is
        /// being edited, so a later modify can tell whether the address was left unchanged. Grid
        /// rows without a DataRow in Tag are ignored.
        /// </summary>
        private void dgvBlackListSingleIP_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int iRowIndex = e.RowIndex;
            DataRow row = (DataRow)dgvBlackListSingleIP.Rows[iRowIndex].Tag;
            if (row != null)
            {
                String sDottedIP = IPConvert.LongToDottedIPString(Convert.ToUInt32((String)row["fr"]));
                m_txtBoxBL_SingleIP.Text = sDottedIP;
                m_txtBoxBL_SingleComment.Text = (String)row["rem"];
                m_sCurrentBL_FromIP_single = sDottedIP;
            }
        }

        // IP Range Remove
        //
        private void RemoveRangeIP_BL()
        {
            // RemoveIP returns how many selected rows it removed. With nothing selected it returns
            // 0, and the fields and the changed flag are left alone.
            int iDeleted = RemoveIP(dgvBlackListRangeIP, dtBlackList);
            if (iDeleted > 0)
            {
                m_bBlackListPageChanged = true;
                ClearRangeIP_BLfields();
            }
        } // RemoveRangeIP

        /// <summary>
        /// Clears the three range edit fields. It is called after a successful add or remove so the
        /// next entry starts blank.
        /// </summary>
        private void ClearRangeIP_BLfields()
        {
            m_txtBoxBL_RangeFR.ResetText();
            m_txtBoxBL_RangeTO.ResetText();
            m_txtBoxBL_RangeREM.Text = String.Empty;
        } // ClearRangeIP

        // IP Range Add
        // 
        private System.Data.DataRow FindBLRangeIP(String sIPfrom, String sIPto)
        {
            // Searches the black-list table row by row for a range entry with exactly this from
            // and to value, returning the first match or null. Both arguments must be decimal
            // strings like those stored in the table.
            String sIPFR;
            String sIPTO;
            DataRow rowFound = null;
            foreach (DataRow rowIP in dtBlackList.Rows)
            {
                sIPFR = (String)(rowIP["fr"]);
                sIPTO = (String)(rowIP["to"]);
                // Entries whose "to" is "0" are single addresses, because AddSingleIP writes that
                // value, so they are skipped. The comparisons are plain string equality, so dotted
                // input never matches.
                if ((sIPTO != "0") && (sIPFR == sIPfrom) && (sIPTO == sIPto))
                {
                    rowFound = rowIP;
                    break;
                } // if
            } // foreach
            return rowFound;
        } // FindBLRangeIP

        /// <summary>
        /// Adds a black-list range through AddRangeIP, or replaces one when bModify is true. Only
        /// on success are the fields cleared, the grids re-sorted and the page marked changed. A
        /// rejected entry leaves the user's input in place for correction.
        /// </summary>
        private void AddRangeIP_BL(String sFromDotted, String sToDotted, String sRemark, Boolean bModify)
        {
            Boolean bAdded = false;
            bAdded = AddRangeIP(IPTYPE.IP_BL_RANGE, dgvBlackListRangeIP, dtBlackList, sFromDotted, sToDotted, sRemark, bModify);
            if (bAdded)
            {
                ClearRangeIP_BLfields();
                SortBLDataGridViews();
                m_bBlackListPageChanged = true;
            }
        } // AddRangeIP
        //

        private void toolStripBtnBLRangeADD_Click(object sender, EventArgs e)
        {
            // Spaces are stripped from both address boxes. A box that holds nothing but the three
            // dots of an empty dotted form then equals "..." and the click does nothing.
            String sFROM = m_txtBoxBL_RangeFR.Text.Replace(" ", null);
            String sTO = m_txtBoxBL_RangeTO.Text.Replace(" ", null);
            String sREM = m_txtBoxBL_RangeREM.Text;
            if ((sFROM != "...") && (sTO != "..."))
            {
                // false selects add mode, where a from address already present in the table is
                // refused.
                AddRangeIP_BL(sFROM, sTO, sREM, false);
            }
        } // toolStripBtnBLRangeADD_Click

        private void toolStripBtnBLRangeDEL_Click(object sender, EventArgs e)
        {
            // RemoveBlackListIP deletes whatever is selected in the range grid.
            RemoveBlackListIP(dgvBlackListRangeIP);
        } // toolStripBtnBLRangeDEL_Click

        private void toolStripBtnBLRangeMOD_Click(object sender, EventArgs e)
        {
            String sFROM = m_txtBoxBL_RangeFR.Text.Replace(" ", null);
            String sTO = m_txtBoxBL_RangeTO.Text.Replace(" ", null);
            String sREM = m_txtBoxBL_RangeREM.Text;
            if ((sFROM != "...") && (sTO != "..."))
            {
                // true selects modify mode, where the selected rows are removed and replaced by
                // the edited entry (see AddRangeIP).
                AddRangeIP_BL(sFROM, sTO, sREM, true);
            }
        } // toolStripBtnBLRangeMOD_Click

        private void toolStripBtnBLRangeCLR_Click(object sender, EventArgs e)
        {
            ClearRangeIP_BLfields();
        } // toolStripBtnBLRangeCLR_Click

        /// <summary>
        /// Range counterpart of the single-IP RowEnter handler. Both ends are converted from
        /// decimal strings to dotted form, and m_sCurrentBL_FromIP_range records the from address
        /// so AddRangeIP can recognise an unchanged key during modify.
        /// </summary>
        private void dgvRangeIPBL_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int iRowIndex = e.RowIndex;
            DataRow row = (DataRow)dgvBlackListRangeIP.Rows[iRowIndex].Tag;
            if (row != null)
            {
                String sDottedIPfrom = IPConvert.LongToDottedIPString(Convert.ToUInt32((String)row["fr"]));
                String sDottedIPto = IPConvert.LongToDottedIPString(Convert.ToUInt32((String)row["to"]));
                m_txtBoxBL_RangeFR.Text = sDottedIPfrom;
                m_txtBoxBL_RangeTO.Text = sDottedIPto;
                m_txtBoxBL_RangeREM.Text = (String)row["rem"];
                m_sCurrentBL_FromIP_range = sDottedIPfrom;
            }
        } // dgvRangeIPBL_RowEnter

        private void dgvRangeIPBL_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            long iInt1 = IPConvert.DottedIPStringToLong((String)e.CellValue1);
            long iInt2 = IPConvert.DottedIPStringToLong((String)e.CellValue2);
            if (iInt1 == iInt2)
            {
                e.SortResult = 0;
            }
            else if (iInt1 > iInt2)
            {
                e.SortResult = 1;
            }
            else
            {
                e.SortResult = -1;
            }
            e.Handled = true;
        } // dgvRangeIPBL_SortCompare

        /// <summary>
        /// Gets the directory of the executing assembly from its CodeBase, which is a file URI.
        /// Path.GetDirectoryName keeps the scheme in front, so a leading file:\ or file: prefix is
        /// stripped to leave a plain directory path. Any exception yields an empty string, and
        /// BuildPath then returns the file name with a leading backslash.
        /// </summary>
        public string AppPath
        {
            get
            {
                String sPath = string.Empty;

                try
                {
                    AssemblyName AssemblyName;
                    Assembly AssemblyInfo = Assembly.GetExecutingAssembly();

                    AssemblyName = AssemblyInfo.GetName();
                    string sDir = AssemblyName.CodeBase;
                    sPath = Path.GetDirectoryName(sDir);
                    sPath = sPath.Replace("file:\\", "").Replace("file:", "");
                }
                catch (Exception)
                {
                }
                return sPath;
            }
        } // AppPath

        /// <summary>
        /// Joins AppPath and a file name with a backslash. It is used for the sponsor cache file
        /// and for reading the executable's version.
        /// </summary>
        public string BuildPath(String sFName)
        {
            String sPath = String.Format("{0}\\{1}", AppPath, sFName);
            return sPath;
        } // BuildPath

        // 
        private void SetBannedColumn()
        {
            // Column index 3 of the connection log grid is the banned column whose header is
            // styled here.
            DataGridViewColumn dgvColBanned = dgvConnLog.Columns[3];
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            // In free mode the header is red and centred on an ivory background. In registered
            // mode a fresh default style is assigned, which also removes the free-mode styling
            // when this runs again after activation.
            if (m_FSet.IsFree)
            {
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                cellStyle.ForeColor = System.Drawing.Color.Red;
                cellStyle.BackColor = System.Drawing.Color.Ivory;
                dgvColBanned.HeaderText = "Eval NOT Banned";
                dgvColBanned.HeaderCell.Style = cellStyle;
            }
            else
            {
                dgvColBanned.HeaderText = "Banned";
                dgvColBanned.HeaderCell.Style = cellStyle;
            }
        } // End SetBannedColum

        //////////////////////////////

        public MainForm()
        {
            // The configuration must exist before FeatureSet, which takes it as an argument.
            // Sorting starts on column 2 with that column's initial direction. InitializeComponent
            // has to run before SetBannedColumn, which reads dgvConnLog.
            TALDARENDebug.TraceString("Enter MainForm");
            m_bLoading = false;
            m_bClosing = false;
            m_lTickCount = 0;
            m_xefConfig = new XEFilterManConfig();
            m_FSet = new FeatureSet(m_xefConfig);
            m_IPCountry = new IPCountry(AppPath);
            m_iSkip = 0;
            m_bCountryPageChanged = false;
            m_bOptionsPageChanged = false;
            m_bLicensePageChanged = false;
            m_bWhiteListPageChanged = false;
            m_iSortedColumn = 2;
            m_iSortDirection = InitialColumnSortDirection(2);
            InitializeComponent();
            SetBannedColumn();
            // Shows the splash screen and blocks for 500 ms; MainForm_Load closes it once loading
            // is done.
            OpenSplashScreen(500, "See TALDAREN' website for other products");
            m_StsDlg = new StatusDlg(this, XEFMAN_TITLE, "Starting...");
        } // MainForm

        ////////////// Main Form Load
        private void MainForm_Load(object sender, EventArgs e)
        {
            // While m_bLoading is true, the refresh timer skips its work and the license text
            // boxes do not mark their page changed. Filling the controls below therefore does not
            // count as an edit.
            m_bLoading = true;
            SplashScreen.SetStatus("Initializing...");
            // Blocks the UI thread for a length of time taken from the feature set.
            Thread.Sleep(m_FSet.Limit(XEFFeature.FS_SPLASH_INITSLEEP));

            pnlInfoBand.Visible = false;
            try
            {
                // Points the file watcher at the *.xml files in the application directory.
                m_FileWatcher.Path = AppPath;
                m_FileWatcher.Filter = "*.xml";

                m_IPCountry.CheckForFiles();
                m_IPCountry.LoadCountryIPList();

                // This must run before PerformInitialChecks, which reads the version info that
                // SponsorWdw loads here.
                LoadSponsorWdw();

                SplashScreen.SetStatus("Loading...");

                // The info band is shown only in free mode.
                if (m_FSet.IsFree)
                {
                    pnlInfoBand.Visible = true;
                }
                else
                {
                    pnlInfoBand.Visible = false;
                }
                
                // The pages load in this order. LicensePage_Load runs last and clears its own
                // changed flag.
                StatisticsPage_Load();
                CountryPage_Load();
                WhiteListPage_Load();
                BlackListPage_Load();
                OptionsPage_Load();
                LicensePage_Load();
                ConfigureTimer();

                CloseSplashScreen(500);

                Activate();
                this.BringToFront();

                // At most one chain of notice dialogs is shown here; see PerformInitialChecks.
                PerformInitialChecks();
            }
            catch (Exception ex)
            {
                // Any failure skips the remaining load steps and is shown in a message box and
                // traced. m_bLoading is still reset afterwards.
                MessageBox.Show(ex.Message, "XE-Filter Manager Exception");
                TALDARENDebug.TraceString(ex.Message);
            }
            m_bLoading = false;
        } // MainForm_Load

        /// <summary>
        /// Gives SponsorWdw its settings from the feature set. The first is the address for posting
        /// timing data. The second is the version-info address, passed with the registered email
        /// and a local cache path built by BuildPath.
        /// </summary>
        private void LoadSponsorWdw()
        {
            String sURL;

            // STEP 1 get the posting URL to log admin timing
            sURL = m_FSet.Value(XEFFeature.FS_DURATION_URLFMT);
            SponsorWdw.SetTimingPostURL(sURL);

            // STEP 2 download (or load existing copy of) config file
            String sLocalCacheFName = m_FSet.Value(XEFFeature.FS_DEFAULT_ADFILE);
            String sLocalCacheFilePath = BuildPath(sLocalCacheFName);
            sURL = m_FSet.Value(XEFFeature.FS_VERSIONINFO_URL);
            SponsorWdw.LoadConfigURL(sURL, m_xefConfig.RegisteredEmail, sLocalCacheFilePath);
        } // LoadSponsorWdw

        /// <summary>
        /// Saves only the pages whose changed flag is set, then the configuration if it reports
        /// changes. Exceptions are not caught here: the remaining saves are skipped and the caller
        /// sees the exception.
        /// </summary>
        private void SaveAllChanges()
        {
            if (m_bCountryPageChanged) { SaveCountryChanges(); }
            if (m_bWhiteListPageChanged) { SaveWhiteListChanges(); }
            if (m_bBlackListPageChanged) { SaveBlackListChanges(); }
            if (m_bOptionsPageChanged) { SaveOptionsChanges(); }
            if (m_bLicensePageChanged) { SaveLicenseChanges(); }
            if (m_xefConfig.HasChanged) { m_xefConfig.SaveChanges(); }
        } // SaveAllChanges

        // MainForm Closing
        //
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // m_bClosing is set and the timer disabled before the dialogs below, so no
            // connection-log refresh runs while they are open.
            TALDARENDebug.TraceString("Exit MainForm");
            m_bClosing = true;
            timerStatRefresh.Enabled = false;
            // The prompt offers only Yes and No, and e.Cancel is never set, so closing always goes
            // ahead. Answering No discards the unsaved edits.
            if (m_xefConfig.HasChanged || m_bCountryPageChanged || m_bOptionsPageChanged || m_bWhiteListPageChanged || m_bBlackListPageChanged || m_bLicensePageChanged)
            {
                DialogResult result = MessageBox.Show("Changes have been made.  Save changes before exiting?"
                    , XEFMAN_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    SaveAllChanges();
                }
            }
            // The closing splash blocks for the feature-set delay, and after Hide it waits half
            // that delay again. A limit of 2000 ms gives 2000 ms, then 1000 ms.
            OpenSplashScreen(m_FSet.Limit(XEFFeature.FS_SPLASH_CLOSINGSLEEP), "Thank you for using XE-Filter!");

            if (m_FSet.IsFree)
            {
                // Timing data is posted only in free mode.
                SponsorWdw.WebPostTimingInfo();
            }

            Hide();

            CloseSplashScreen(m_FSet.Limit(XEFFeature.FS_SPLASH_CLOSINGSLEEP) / 2);
        } // MainForm_FormClosing

        /// <summary>
        /// DoEvents lets the splash window paint before SetStatus and the optional sleep block the
        /// UI thread. A delay of zero or less skips the sleep.
        /// </summary>
        private void OpenSplashScreen(int iDelay, String sStatus)
        {
            SplashScreen.ShowSplashScreen();
            Application.DoEvents();
            SplashScreen.SetStatus(sStatus);
            if (iDelay > 0)
            {
                Thread.Sleep(iDelay);
            }
        } // OpenSplashScreen

        private void CloseSplashScreen(int iDelay)
        {
            // When no splash form is open this does nothing, not even the wait.
            if (SplashScreen.SplashForm != null)
            {
                if (iDelay > 0)
                {
                    Thread.Sleep(iDelay);
                }
                SplashScreen.CloseForm();
                Application.DoEvents();
            }
        } // CloseSplashScreen

        /// <summary>
        /// Leaving the Country or Options tab saves that tab's changes at once, whether or not its
        /// changed flag is set.
        /// </summary>
        private void tabPageDeselecting(object sender, TabControlCancelEventArgs e)
        {
            if (mainTabControl.SelectedTab == tabPageCountry)
            {
                SaveCountryChanges();
            }
            if (mainTabControl.SelectedTab == tabPageOptions)
            {
                SaveOptionsChanges();
            }
        } // tabPageDeselecting

        private void mainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every tab switch makes all IP toolbars and their top panels visible again.
            bannedToolStrip.Visible = true;

            toolStripContainerSingleIP.Visible = true;
            toolStripContainerSingleIP.TopToolStripPanelVisible = true;
            toolStripContainerRangeIP.Visible = true;
            toolStripContainerRangeIP.TopToolStripPanelVisible = true;

            toolStripContSingleBL.Visible = true;
            toolStripContSingleBL.TopToolStripPanelVisible = true;
            toolStripContBLRange.Visible = true;
            toolStripContBLRange.TopToolStripPanelVisible = true;
        } // mainTabControl_SelectedIndexChanged

        /// <summary>
        /// The info, warning and error helpers share one title and differ only in icon. Each one
        /// also writes its text to the trace.
        /// </summary>
        public void GiveInfoMsg(String sInfo)
        {
            MessageBox.Show(sInfo, XEFMAN_MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            TALDARENDebug.TraceString(sInfo);
        } // GiveInfoMsg

        public void GiveWarningMsg(String sWarning)
        {
            MessageBox.Show(sWarning, XEFMAN_MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            TALDARENDebug.TraceString(sWarning);
        } // GiveWarningMsg

        public void GiveErrorMsg(String sText)
        {
            MessageBox.Show(sText, XEFMAN_MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            TALDARENDebug.TraceString(sText);
        } // GiveErrorMsg

        /// <summary>
        /// This static variant shows nothing on screen. It only writes a separator line and a
        /// timestamped entry to the trace.
        /// </summary>
        public static void GiveErrorMsgS(String sText)
        {
            TALDARENDebug.TraceString("---------------------------------------------------------------------------");
            TALDARENDebug.TraceString(String.Format("{0}: {1}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), sText));
        } // GiveErrorMsgS

        /// <summary>
        /// Prompts only when all of these hold: the version info loaded successfully, it reports a
        /// version newer than the executable's own, it carries a non-empty download URL, and
        /// DTHelper.IsEarlierThanToday accepts the stored last display time. Yes opens the download
        /// URL and closes the form. Either answer stores the display time and returns true. Any
        /// exception is traced and gives false.
        /// </summary>
        public bool CheckForNewVersion()
        {
            bool bNewVersion = false;
            try
            {
                TALDARENVersionInfo info = SponsorWdw.m_TALDARENVerInfo;
                if (info.m_iStatus == TALDARENVersionInfo.CMSVER_SUCCESS)
                {
                    String sCurVer = FileHelper.GetVersionString(BuildPath(XEFMAN_EXE_FNAME));
                    if (info.IsNewerThan(sCurVer) && ((null != info.m_sDownloadURL) && (info.m_sDownloadURL != "")) && DTHelper.IsEarlierThanToday(m_xefConfig.LastVerCheckDisplayed))
                    {
                        String sText = String.Format("The current version of XE-Filter is {0}.\nA newer version ({1}) was found on TALDAREN' website.\n\nWould you like to close XE-Filter Manager and download it now?", sCurVer, info.m_sVersion);
                        DialogResult result = MessageBox.Show(sText, XEFMAN_MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            Help.ShowHelpIndex(this, info.m_sDownloadURL);
                            Close();
                        }
                        m_xefConfig.LastVerCheckDisplayed = DateTime.Now.ToString();
                        m_xefConfig.SaveChanges();
                        bNewVersion = true;
                    }
                }
            }
            catch (Exception e)
            {
                TALDARENDebug.TraceString("CheckForNewVersion Error: " + e.Message);
            }
            return bNewVersion;
        } // CheckForNewVersion

        /// <summary>
        /// Result starts as No and changes only if the prompt appears. The check needs successful
        /// version info and a stored last display time that IsEarlierThanToday accepts.
        /// NewerAnnouncementExists compares against the stored announcement tag and sets iURLindex
        /// to the entry to show.
        /// </summary>
        public bool CheckForAnnouncements(ref DialogResult Result)
        {
            bool bAnnouncement = false;
            Result = DialogResult.No;
            TALDARENVersionInfo info = SponsorWdw.m_TALDARENVerInfo;
            bool bHasBeenDone = DTHelper.IsEarlierThanToday(m_xefConfig.LastAnnounceDisplayed);
            if ((info.m_iStatus == TALDARENVersionInfo.CMSVER_SUCCESS) && bHasBeenDone)
            {
                int iURLindex = -1;
                if (info.NewerAnnouncementExists(m_xefConfig.LastAnnounceDate, ref iURLindex))
                {
                    String sText = String.Format("A new announcement from TALDAREN is available.\nWould you like to view it?");
                    Result = MessageBox.Show(sText, XEFMAN_MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Yes opens the announcement and minimizes the form, while No restores the
                    // form to normal. Both answers store that entry's tag as LastAnnounceDate,
                    // store the current time and return true.
                    if (Result == DialogResult.Yes)
                    {
                        WindowsHelper.ShowHelpURL(info.m_NewsURLs[iURLindex].m_sURL);
                        WindowState = FormWindowState.Minimized;
                    }
                    else
                    {
                        WindowState = FormWindowState.Normal;
                    }
                    m_xefConfig.LastAnnounceDate = info.m_NewsURLs[iURLindex].m_sTag;
                    m_xefConfig.LastAnnounceDisplayed = DateTime.Now.ToString();
                    m_xefConfig.SaveChanges();
                    bAnnouncement = true;
                }
            }
            return bAnnouncement;
        } // CheckForAnnouncements

        /// <summary>
        /// Unlike the other checks, this one does not test the load status. The country-data notice
        /// appears when IsEarlierThanToday accepts the last display time and IsNewerURLThanLast
        /// reports the IP2C entry newer than LastIP2CDate. Result keeps its incoming value when no
        /// prompt appears.
        /// </summary>
        public bool CheckForNewIP2C(ref DialogResult Result)
        {
            bool bNewIP2C = false;
            TALDARENVersionInfo info = SponsorWdw.m_TALDARENVerInfo;
            bool bHasBeenDone = DTHelper.IsEarlierThanToday(m_xefConfig.LastIP2CDisplayed);
            if (bHasBeenDone && info.IsNewerURLThanLast(info.m_IP2CURL, m_xefConfig.LastIP2CDate))
                {
               String sText = String.Format("A new Country IP datafile from TALDAREN is available.\nWould you like to download it?");
                    Result = MessageBox.Show(sText, XEFMAN_MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Result == DialogResult.Yes)
                    {
                        // LastIP2CDate is updated only on Yes, so a declined notice keeps the same
                        // comparison and can be offered again on a later day. The display time is
                        // stored and true is returned for either answer.
                        m_xefConfig.LastIP2CDate = info.m_IP2CURL.m_sTag;
                        WindowsHelper.ShowHelpURL(info.m_IP2CURL.m_sURL);
                        WindowState = FormWindowState.Minimized;
                    }
                    else
                    {
                        WindowState = FormWindowState.Normal;
                    }
                m_xefConfig.LastIP2CDisplayed = DateTime.Now.ToString();
                m_xefConfig.SaveChanges();
                bNewIP2C = true;
            }
            return bNewIP2C;
        } // CheckForNewIP2C

        /// <summary>
        /// Shows at most one notice chain. The version check runs first. The announcement check
        /// runs only if the version check showed nothing. The country-data check runs only if no
        /// announcement was shown and the license is registered. The empty Yes branches after these
        /// calls take no further action.
        /// </summary>
        public void PerformInitialChecks()
        {
            TALDARENVersionInfo info = SponsorWdw.m_TALDARENVerInfo;
            if (info.m_iStatus == TALDARENVersionInfo.CMSVER_SUCCESS)
            {
                // if a new version of the app exists - ask the user to download it
                // and exit this form
                if (CheckForNewVersion() == false)
                {
                    DialogResult Result = DialogResult.No;
                    if (CheckForAnnouncements(ref Result))
                    {
                        if (Result == DialogResult.Yes)
                        {
                        }
                    }
                    else
                    {
                        if ((m_FSet.IsFree == false) && (CheckForNewIP2C(ref Result)))
                        {
                        }
                    }
                }
            }
        } // PerformInitialChecks

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String sMsg;
            try
            {
                // Reports either success or the exception message in an information box, so a
                // failed save never escapes this handler.
                SaveAllChanges();
                sMsg = String.Format("All changes successfully saved.");
            }
            catch (Exception ex)
            {
                sMsg = String.Format("SaveAllChanges failed.  Exception: {0}", ex.Message);
            }
            MessageBox.Show(sMsg, XEFMAN_MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        } // saveToolStripMenuItem_Click

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        } // exitToolStripMenuItem_Click

        private void aboutIPSelectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The About box is modal and blocks the main form until it is closed.
            About dlg = new About();
            dlg.ShowDialog();
        } // aboutIPSelectorToolStripMenuItem_Click

        void linkText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each help link opens a URL that the feature set supplies under its own key.
            String sURL = m_FSet.Value(XEFFeature.FS_BUYNOW_URL);
            WindowsHelper.ShowHelpURL(sURL);
        } // linkText_LinkClicked

        private void menuHelpHowTo_Click(object sender, EventArgs e)
        {
            String sURL = m_FSet.Value(XEFFeature.FS_HOWTO_URL);
            WindowsHelper.ShowHelpURL(sURL);
        } // menuHelpHowTo_Click

        private void menuHelpHome_Click(object sender, EventArgs e)
        {
            String sURL = m_FSet.Value(XEFFeature.FS_HOME_URL);
            WindowsHelper.ShowHelpURL(sURL);
        } // menuHelpHome_Click

        private void menuHelpRegister_Click(object sender, EventArgs e)
        {
            mainTabControl.SelectedTab = tabPageLicense;
        } // menuHelpRegister_Click

        private void menuHelpUpgrade_Click(object sender, EventArgs e)
        {
            String sURL = m_FSet.Value(XEFFeature.FS_UPGRADE_URL);
            WindowsHelper.ShowHelpURL(sURL);
        } // menuHelpUpgrade_Click

        private void menuHelpContactSupport_Click(object sender, EventArgs e)
        {
            String sURL = m_FSet.Value(XEFFeature.FS_SUPPORT_URL);
            WindowsHelper.ShowHelpURL(sURL);
        } // menuHelpContactSupport_Click

        private void menuHelpChkForUpdates_Click(object sender, EventArgs e)
        {
            // The update URL is a template whose {0} receives the version string of the executable
            // in the application directory.
            String sVer = FileHelper.GetVersionString(BuildPath(XEFMAN_EXE_FNAME));
            String sSec = m_FSet.Value(XEFFeature.FS_UPDATES_URLTPL);
            String sURL = String.Format(sSec, sVer);
            WindowsHelper.ShowHelpURL(sURL);
        } // menuHelpChkForUpdates_Click

        private void menuHelpViewLicense_Click(object sender, EventArgs e)
        {
            String sURL = m_FSet.Value(XEFFeature.FS_LICENSE_URL);
            WindowsHelper.ShowHelpURL(sURL);
        } // menuHelpViewLicense_Click

        private void menuHelpViewSponsors_Click(object sender, EventArgs e)
        {
            String sURL = m_FSet.Value(XEFFeature.FS_SPONSORS_URL);
            WindowsHelper.ShowHelpURL(sURL);
        } // menuHelpViewSponsors_Click

        private void menuHelpSubmitComments_Click(object sender, EventArgs e)
        {
            String sURL = m_FSet.Value(XEFFeature.FS_COMMENTS_URL);
            WindowsHelper.ShowHelpURL(sURL);
        } // menuHelpSubmitComments_Click
        
        // RemoveIP
        //
        private int RemoveIP(DataGridView dgvIP, DataTable dtIP)
        {
            // Removes every selected grid row together with its DataRow and returns how many were
            // selected. Indices are sorted and removed from the highest down, so one removal never
            // shifts an index still to go. Selected rows 5, 2 and 7 become 2, 5, 7 and are removed
            // as 7, 5, then 2.
            int iDeleted = dgvIP.SelectedRows.Count;
            if (iDeleted > 0)
            {
                int[] iIndices = new int[iDeleted];
                for (int i = 0; i < iDeleted; i++)
                {
                    iIndices[i] = dgvIP.SelectedRows[i].Index;
                }
                Array.Sort(iIndices);
                for (int i = iDeleted - 1; i >= 0; i--)
                {
                    DataRow tgRow;
                    DataRow gridRow = (DataRow)dgvIP.Rows[iIndices[i]].Tag;
                    // The table row is found by primary key using the grid row's "fr" value, then
                    // marked deleted. It stays in the table as a deleted row until AcceptChanges
                    // is called.
                    tgRow = dtIP.Rows.Find((String)gridRow["fr"]);
                    tgRow.Delete();
                    dgvIP.Rows.RemoveAt(iIndices[i]);
                }
            }
            return iDeleted;
        } // RemoveIP

        // AddSingleIP
        //
        private Boolean AddSingleIP(IPTYPE iIPtype, DataGridView dgvIP, DataTable dtIP, String sFromDotted, String sRemark, Boolean bModify)
        {
            // Adds or replaces a single white- or black-list address. The dotted input is
            // converted to the decimal string used as the "fr" key, and a conversion failure is
            // shown and returns false. The current-entry field for the given list type tells the
            // modify path which address was being edited.
            DataRow row;
            int iIndex;
            String sIPFromLong = String.Empty;
            long lIPFrom;
            Boolean bAdded = false;
            String sMsg;
            String sCurrSingleFromIP = String.Empty;

            if (iIPtype == IPTYPE.IP_BL_SINGLE)
            {
                sCurrSingleFromIP = m_sCurrentBL_FromIP_single;
            }
            if (iIPtype == IPTYPE.IP_WL_SINGLE)
            {
                sCurrSingleFromIP = m_sCurrentWL_FromIP_single;
            }
            try
            {
                lIPFrom = IPConvert.DottedIPStringToLong(sFromDotted);
                sIPFromLong = lIPFrom.ToString();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, XEFMAN_TITLE);
                TALDARENDebug.TraceString(e.Message);
                return bAdded;
            }
            // The lookup happens before any removal, so in the unchanged-address modify case it
            // finds the very row that is about to be replaced.
            DataRow fromIP = dtIP.Rows.Find(sIPFromLong);
            // Modify accepts an unchanged address or a move to an unused one, removing the
            // selected rows first; moving onto an address already in the table is refused. Add
            // accepts only an unused address.
            if (bModify)
            {
                if (sCurrSingleFromIP == sFromDotted)
                {
                    bAdded = true;
                    RemoveIP(dgvIP, dtIP);
                }
                else
                {
                    if (fromIP == null)
                    {
                        bAdded = true;
                        RemoveIP(dgvIP, dtIP);
                    }
                    else
                    {
                        sMsg = String.Format("The IP address [{0}] already exists.  IP address entries must be unique.", sFromDotted);
                        MessageBox.Show(sMsg, XEFMAN_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        bAdded = false;
                    }
                }
            }
            else
            {
                if (fromIP == null)
                {
                    bAdded = true;
                }
                else
                {
                    sMsg = String.Format("The IP address [{0}] already exists.  IP address entries must be unique.", sFromDotted);
                    MessageBox.Show(sMsg, XEFMAN_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bAdded = false;
                }
            }
            try
            {
                if (bAdded)
                {
                    row = dtIP.NewRow();
                    row["fr"] = sIPFromLong;
                    // A "to" of "0" marks a single address, and FindBLRangeIP relies on this to
                    // skip singles.
                    row["to"] = "0";
                    row["rem"] = sRemark;
                    dtIP.Rows.Add(row);
                    // AcceptChanges commits the new row together with any deletions RemoveIP left
                    // pending.
                    dtIP.AcceptChanges();
                    iIndex = dgvIP.Rows.Add(sFromDotted, sRemark);
                    // Tag links the grid row to its DataRow for the RowEnter handlers and
                    // RemoveIP.
                    dgvIP.Rows[iIndex].Tag = row;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, XEFMAN_TITLE);
                TALDARENDebug.TraceString(e.Message);
            }
            return bAdded;
        }  // AddSingleIP

        // AddRangeIP
        //
        private Boolean AddRangeIP(IPTYPE iIPtype, DataGridView dgvIP, DataTable dtIP, String sFromDotted, String sToDotted, String sRemark, Boolean bModify)
        {
            // Range version of AddSingleIP with the same add and modify rules. Uniqueness is keyed
            // on the from address only.
            DataRow row;
            int iIndex;
            String sIPFromLong = String.Empty;
            String sIPToLong = String.Empty;
            long lIPFrom;
            long lIPTo;
            Boolean bAdded = false;
            String sMsg;
            String sCurrSingleFromIP = String.Empty;

            if (iIPtype == IPTYPE.IP_BL_RANGE)
            {
                sCurrSingleFromIP = m_sCurrentBL_FromIP_range;
            }
            if (iIPtype == IPTYPE.IP_WL_RANGE)
            {
                sCurrSingleFromIP = m_sCurrentWL_FromIP_range;
            }

            // For white-list ranges the page is marked changed here, before any validation runs.
            if (iIPtype == IPTYPE.IP_WL_RANGE)
            {
                m_bWhiteListPageChanged = true;
            }
            try
            {
                lIPFrom = IPConvert.DottedIPStringToLong(sFromDotted);
                sIPFromLong = Convert.ToString(lIPFrom);
                lIPTo = IPConvert.DottedIPStringToLong(sToDotted);
                sIPToLong = Convert.ToString(lIPTo);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, XEFMAN_TITLE);
                TALDARENDebug.TraceString(e.Message);
                return bAdded;
            }
            // Equal From and To values are accepted as a one-address range; only a To below the
            // From is refused.
            if (lIPTo < lIPFrom)
            {
                sMsg = String.Format("The To IP [{0}] must be greater than the From IP [{1}]", sToDotted, sFromDotted);
                MessageBox.Show(sMsg, XEFMAN_TITLE);
                TALDARENDebug.TraceString(sMsg);
                return bAdded;
            }
            DataRow fromIP = dtIP.Rows.Find(sIPFromLong);
            if (bModify)
            {
                if (sCurrSingleFromIP == sFromDotted)
                {
                    bAdded = true;
                    RemoveIP(dgvIP, dtIP);
                }
                else
                {
                    if (fromIP == null)
                    {
                        bAdded = true;
                        RemoveIP(dgvIP, dtIP);
                    }
                    else
                    {
                        sMsg = String.Format("The IP address [{0}] already exists.  IP address entries must be unique.", sFromDotted);
                        MessageBox.Show(sMsg, XEFMAN_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        bAdded = false;
                    }
                }
            }
            else
            {
                if (fromIP == null)
                {
                    bAdded = true;
                }
                else
                {
                    sMsg = String.Format("The IP address [{0}] already exists.  IP address entries must be unique.", sFromDotted);
                    MessageBox.Show(sMsg, XEFMAN_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bAdded = false;
                }
            }
            try
            {
                if (bAdded)
                {
                    row = dtIP.NewRow();
                    row["fr"] = sIPFromLong;
                    row["to"] = sIPToLong;
                    row["rem"] = sRemark;
                    dtIP.Rows.Add(row);
                    dtIP.AcceptChanges();
                    // Grid range rows show from, to and remark in dotted form, while the table
                    // holds the decimal strings.
                    iIndex = dgvIP.Rows.Add(sFromDotted, sToDotted, sRemark);
                    dgvIP.Rows[iIndex].Tag = row;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, XEFMAN_TITLE);
                TALDARENDebug.TraceString(e.Message);
            }
            return bAdded;
        } // AddRangeIP
        //

        private void timerStatRefresh_Tick(object sender, EventArgs e)
        {
            // The refresh is skipped during load and close, but the tick counter advances on every
            // tick.
            if (!m_bLoading && !m_bClosing)
            {
                RefreshConnectionLogDS();
            }
            ++m_lTickCount;
        } // timerStatRefresh_Tick

        //////////////////////////////
        private void LicensePage_Load()
        {
            // Free mode makes the email and code boxes editable and shows the register button and
            // the register and upgrade menu items. Registered mode locks the boxes and shows the
            // logo and the support items. Setting the box texts can raise their TextChanged
            // handlers, which is why the changed flag is cleared last.
            lblLicenseType.Text = (m_FSet.IsFree == true) ? "EVALUATION" : "REGISTERED";
            lblLicenseType.ForeColor = (m_FSet.IsFree == true) ? System.Drawing.Color.Red : System.Drawing.Color.Blue;
            txtRegEmail.Enabled = m_FSet.IsFree;
            txtRegEmail.Text = m_xefConfig.RegisteredEmail;
            txtAC.Enabled = m_FSet.IsFree;
            txtAC.Text = m_xefConfig.AC;
            btnRegister.Visible = m_FSet.IsFree;
            // The button's enabled state follows IsEnoughInfoToRegister.
            btnRegister.Enabled = IsEnoughInfoToRegister();

            pictProLogo.Visible = !(m_FSet.IsFree);

            menuHelpRegisterSeparator.Visible = m_FSet.IsFree;
            menuHelpRegister.Visible = m_FSet.IsFree;
            menuHelpUpgrade.Visible = m_FSet.IsFree;
            menuHelpSupportSeparator.Visible = !(m_FSet.IsFree);
            menuHelpContactSupport.Visible = !(m_FSet.IsFree);

            m_bLicensePageChanged = false;
        } // LicensePage_Load

        /// <summary>
        /// Posts the email through a URL template from the feature set with a 5000 ms timeout. Any
        /// non-null response counts as success, whatever its content.
        /// </summary>
        private Boolean WebPostActivation(String sRegEmail)
        {
            Boolean bActivated = false;
            String sSec = m_FSet.Value(XEFFeature.FS_ACTIVATE_URLFMT);
            String sURL = String.Format(sSec, sRegEmail);
            WebResponse response = WebHelper.Post(sURL, 5000); // 5 seconds
            if (response != null)
            {
                bActivated = true;
            }
            return bActivated;
        } // WebPostActivation

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The inputs are normalised first: spaces are removed from both and the code is
            // upper-cased.
            txtRegEmail.Text = txtRegEmail.Text.Replace(" ", "");
            txtAC.Text = txtAC.Text.ToUpper().Replace(" ", "");
            // The full license text must be accepted in this dialog before activation is
            // attempted.
            LicenseDlg dlg = new LicenseDlg(this, "TALDAREN.XEFilterMan.Data.LicenseFULL.rtf");
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Local activation happens first. If the web post then fails, it is undone with
                // DeActivateNow, so a failed post leaves the product unactivated.
                Boolean bActivated = m_xefConfig.ActivateNow(txtRegEmail.Text, txtAC.Text);
                if (bActivated)
                {
                    if (WebPostActivation(txtRegEmail.Text))
                    {
                        GiveInfoMsg("You have successfully activated XE-Filter!");
                        // LastIP2CDate is set to now, which is the value CheckForNewIP2C later
                        // passes to IsNewerURLThanLast.
                        m_xefConfig.LastIP2CDate = DateTime.Now.ToString();
                        m_xefConfig.SaveChanges();
                        // DetermineMode must run before the page reload and SetBannedColumn so
                        // that both read the new IsFree value.
                        m_FSet.DetermineMode();
                        LicensePage_Load();
                        pnlInfoBand.Visible = false;
                        SetBannedColumn();
                    }
                    else
                    {
                        m_xefConfig.DeActivateNow();
                        GiveWarningMsg("The registration process could not complete.\r\nEither the registration server may be down temporarily\r\nor your machine may be having difficulty accessing\r\nthe Internet.\r\n\r\nPlease try again later.");
                    } // else
                } // if
                else
                {
                    GiveWarningMsg("The activation code is incorrect or the email address you entered\r\nis not the same as the one used to purchase XE-Filter.\r\n\r\nPlease check that both registered email address and activation codes\r\nwere entered correctly and try again.");
                }
            } // if
        } // btnRegister_Click

        /// <summary>
        /// Returns true only when the email has an '@' after at least one character and the code is
        /// non-empty. IndexOf gives 0 for a leading '@' and -1 when it is absent, so both fail.
        /// </summary>
        private Boolean IsEnoughInfoToRegister()
        {
            Boolean bEnoughInfo = false;
            if (txtRegEmail.Text.IndexOf('@') > 0)
            {
                if (txtAC.Text != "")
                {
                    bEnoughInfo = true;
                }
            }
            return bEnoughInfo;
        } // IsEnoughInfoToRegister

        private void txtRegEmail_TextChanged(object sender, EventArgs e)
        {
            // Ignored while loading. Otherwise each edit re-evaluates the register button and
            // marks the license page changed.
            if (!m_bLoading)
            {
                btnRegister.Enabled = IsEnoughInfoToRegister();
                m_bLicensePageChanged = true;
            }
        } // txtRegEmail_TextChanged

        private void txtAC_TextChanged(object sender, EventArgs e)
        {
            if (!m_bLoading)
            {
                btnRegister.Enabled = IsEnoughInfoToRegister();
                m_bLicensePageChanged = true;
            }
        } // txtAC_TextChanged

    } // End MainForm
} // End TALDAREN namespace
