/*
 * Runs the main window of a country and IP filter manager: it shows connection statistics from an
 * XML log, moves countries between an allowed and a banned list, and edits single black-list
 * addresses. Data is read from matching XSD and XML files in the application folder into DataSets,
 * then copied into DataGridViews whose rows keep their backing DataRow in Tag. Edits raise a
 * per-page changed flag, and the Save methods write a file only while that flag is set, clearing
 * it afterwards. The statistics page reloads when a file watcher reports that the connection log
 * changed. Reset and refresh are only signalled to the IPCountry object. The allowed country list
 * is never stored: it is derived as every known country that is absent from the banned table, so
 * the banned list must be loaded first.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using System.Net;
using System.Data;
using System.IO;
using System.Xml.Xsl;
using System.Xml.XPath;

using TALDAREN.IP;
using TALDAREN.Util;
using TALDAREN.Controls;
using TALDAREN.Forms;

namespace TALDAREN.XEFilterMan
{
    public partial class MainForm : Form
    {
        #region CONSTANTS
        public const string XEFMAN_EXE_FNAME = "XEFilterMan.exe";
        /// <summary>
        /// Caption for the message box shown when loading the connection log throws.
        /// </summary>
        public const string XEFMAN_TITLE     = "XE-Filter Manager";
        /// <summary>
        /// Caption for the yes/no confirmation shown before the connection log is reset.
        /// </summary>
        public const string XEFMAN_MSGBOX_TITLE     = "XE-Filter";

        // the address entries of the white and black list pages
        public enum IPTYPE { IP_WL_SINGLE, IP_WL_RANGE, IP_BL_SINGLE, IP_BL_RANGE }
        #endregion

        #region STATIC MEMBERS
        private string m_sCurrentBL_FromIP_single = "0.0.0.0";
        private string m_sCurrentBL_FromIP_range = "0.0.0.0";

        // Debug tracing
        private TALDARENDebug m_taldarenDebug = null;
        #endregion

        #region PRIVATE MEMBERS
        // General XE-Filter configuration
        private XEFilterManConfig m_xefConfig;

        /// <summary>
        /// Alternates between 0 and 1 in m_FileWatcher_Changed, so only every other change event
        /// for the connection log triggers a reload; when it is 0, the next event reloads.
        /// </summary>
        private int m_iSkip;
        /// <summary>
        /// Supplies the log timestamps, the list of known countries, the file names, and the reset
        /// and refresh signals used by this form.
        /// </summary>
        private IPCountry m_IPCountry;

        // Changes occured flags
        private bool m_bCountryPageChanged;
        private bool m_bWhiteListPageChanged;
        /// <summary>
        /// Set by the black-list edit paths and cleared by SaveBlackListChanges once the file has
        /// been written.
        /// </summary>
        private bool m_bBlackListPageChanged;
        private bool m_bOptionsPageChanged;
        private bool m_bLicensePageChanged;

        // Sorting variables
        private int m_iSortedColumn    = 2;
        /// <summary>
        /// Only the parity matters: an even value sorts descending, an odd value sorts ascending.
        /// That includes -1, because -1 % 2 is -1 in C#. Starting at -1 makes the first load sort
        /// column 2 ascending, and each header click adds one.
        /// </summary>
        private int m_iSortDirection   = -1;

        private bool m_bLoading    = true;
        private bool m_bClosing    = false;

        private long m_lTickCount;  // DEBUG variable ONLY
        private StatusDlg m_StsDlg;

        // Licensed features
        private FeatureSet m_FSet;
        /// <summary>
        /// Sums of the ac and dc values over all log rows, rebuilt from zero on every load;
        /// UpdateTotalCounts subtracts the '?I' record from them for display.
        /// </summary>
        private int m_iTotalAllow;
        private int m_iTotalDeny;
        private string m_sCurrentWL_FromIP_single = "0.0.0.0";
        private string m_sCurrentWL_FromIP_range = "0.0.0.0";
        #endregion

        #region CONTROLS
        private IContainer components;
        private TabControl mainTabControl;
        private TabPage tabPageCountry;
        private TabPage tabPageStat;
        private SplitContainer splitContainer1;
        private DataSet AllowedCCDataset;
        private ContextMenuStrip allowedContextMenu;
        private ToolStripMenuItem move2bannedToolStripMenuItem;
        private ToolStrip allowedToolStrip;
        private ToolStripButton btnMoveToBannedList;
        private ToolStripLabel toolStripLabel1;
        private DataGridView dgvAllowed;
        private DataTable dataTable1;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataGridView dgvBanned;
        private ToolStrip bannedToolStrip;
        private ToolStripButton btnMoveToAllowedList;
        private ToolStripLabel toolStripLabel2;
        private DataSet BannedCCDataset;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem aboutIPSelectorToolStripMenuItem;
        private Panel pnlDataGridBase;
        private ToolStrip logToolStrip;
        private ToolStripButton resetConnectionLOG;
        private DataGridView dgvConnLog;
        private DataTable dataTable2;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataGridViewTextBoxColumn cs;
        private DataGridViewTextBoxColumn cl;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataSet connLogDS;
        private DataTable dataTable3;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private ToolStripButton refreshLogButton;
        private DataColumn dataColumn8;
        private ToolStripButton allowedSelectALLToolStripButton;
        private ToolStripButton bannedSelectALLtsButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private FileSystemWatcher m_FileWatcher;
        private TabPage tabPageOptions;
        private TextBox m_txtBoxResponse;
        private Label label6;
        private TextBox m_txtBoxStartDate;
        private Label label7;
        private TextBox m_txtBoxDenyTotal;
        private TextBox m_txtBoxAllowTotal;
        private Label label8;
        private Panel pnlInfoBase;
        private Panel pnlTotalBase;
        private Panel pnlInfoBand;
        private LinkLabel linkText;
        private Label lblTitle;
        private SplitContainer splitCountryInfoBase;
        private TextBox m_txtTotalAllowedCountries;
        private Label lblTotalAllowed;
        private TextBox m_txtTotalBannedCountries;
        private Label lblTotalBanned;
        private Label label9;
        private TextBox m_txtBoxLastReset;
        private SponsorCtrl SponsorWdw;
        private Panel pnlInfoTextBase;
        private TabPage tabPageLicense;
        private GroupBox groupBox4;
        private PictureBox pictProLogo;
        private Label label10;
        private Label label11;
        private TextBox txtAC;
        private TextBox txtRegEmail;
        private Label lblLicenseType;
        private Label label12;
        private Button btnRegister;
        private ToolStripMenuItem menuHelpHowTo;
        private ToolStripMenuItem menuHelpHome;
        private ToolStripSeparator menuHelpRegisterSeparator;
        private ToolStripMenuItem menuHelpRegister;
        private ToolStripMenuItem menuHelpUpgrade;
        private ToolStripMenuItem menuHelpContactSupport;
        private ToolStripSeparator menuHelpSupportSeparator;
        private ToolStripSeparator menuHelpChkForUpdatesSeparator;
        private ToolStripMenuItem menuHelpChkForUpdates;
        private ToolStripMenuItem menuHelpViewLicense;
        private ToolStripMenuItem menuHelpViewSponsors;
        private ToolStripMenuItem menuHelpSubmitComments;
        private DataGridViewTextBoxColumn ccode;
        private DataGridViewTextBoxColumn cname;
        private DataGridViewTextBoxColumn ac;
        private DataGridViewTextBoxColumn dc;
        private Timer timerStatRefresh;
        private Label label13;
        private NumericUpDown m_udRefreshInterval;
        private DataSet whiteListDS;
        private DataTable dtWhiteList;
        private DataColumn dataColumn9;
        private CheckBox chkExcludeInternal;
        private DataColumn dataColumn10;
        private DataColumn dataColumn14;
        private TabPage tabPageWhiteList;
        private SplitContainer splitContWL;
        private DataGridView dgvSingleIP;
        private TextBox m_txtBoxSingleComment;
        private Label label15;
        private Label label2;
        private Splitter splitter1;
        private DataGridView dgvRangeIP;
        private Splitter splitter2;
        private TextBox m_txtBoxRangeComment;
        private Label label16;
        private Label label3;
        private Label label4;
        private SplitContainer splitContainerTopCountry;
        private Panel panel2;
        private ToolStripContainer toolStripContainerSingleIP;
        private ToolStrip toolStripWLSingleIP;
        private ToolStripButton toolStripBtnAddSingleIP;
        private ToolStripContainer toolStripContainerRangeIP;
        private ToolStrip toolStripWLRangeIP;
        private ToolStripButton toolStripBtnAddRangeIP;
        private ToolStripButton toolStripBtnDeleteSingleIP;
        private ToolStripButton toolStripBtnModifySingleIP;
        private ToolStripButton toolStripBtnClearSingleIP;
        private ToolStripButton toolStripBtnDeleteRangeIP;
        private ToolStripButton toolStripBtnModifyRangeIP;
        private ToolStripButton toolStripBtnClearRangeIP;
        private CheckBox m_cBoxEnableLogging;
        private TabPage tabPageBlackList;
        private SplitContainer splitContBL;
        private Splitter splitter3;
        private Splitter splitter4;
        private ToolStripContainer toolStripContSingleBL;
        private ToolStrip toolStripBLSingleIP;
        private ToolStripButton toolStripBtnBLSingleADD;
        private ToolStripButton toolStripBtnBLSingleDEL;
        private ToolStripButton toolStripBtnBLSingleMOD;
        private ToolStripButton toolStripBtnBLSingleCLR;
        private ToolStripContainer toolStripContBLRange;
        private ToolStrip toolStripBLRangeIP;
        private ToolStripButton toolStripBtnBLRangeADD;
        private ToolStripButton toolStripBtnBLRangeDEL;
        private ToolStripButton toolStripBtnBLRangeMOD;
        private ToolStripButton toolStripBtnBLRangeCLR;
        private DataGridView dgvBlackListSingleIP;
        private DataSet blackListDS;
        private DataTable dtBlackList;
        private DataColumn dataColumn11;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private TextBox m_txtBoxBL_SingleComment;
        private Label label1;
        private Label label5;
        private Label label17;
        private TextBox m_txtBoxBL_RangeREM;
        private Label label18;
        private Label label19;
        private DataGridView dgvBlackListRangeIP;
        private TextBox m_txtBoxResponseCode;
        private Label label20;
        private CheckBox m_cboxDebugTrace;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private IPAddrCtrl m_txtBoxSingleIP;
        private IPAddrCtrl m_txtBoxRangeFromIP;
        private IPAddrCtrl m_txtBoxBL_SingleIP;
        private IPAddrCtrl m_txtBoxRangeToIP;
        private DataGridViewTextBoxColumn colFrom;
        private DataGridViewTextBoxColumn colTo;
        private DataGridViewTextBoxColumn colRem;
        private DataGridViewTextBoxColumn fr;
        private DataGridViewTextBoxColumn rem;
        private DataGridViewTextBoxColumn fr_bl_single;
        private DataGridViewTextBoxColumn rem_bl_single;
        private IPAddrCtrl m_txtBoxBL_RangeTO;
        private IPAddrCtrl m_txtBoxBL_RangeFR;
        private DataGridViewTextBoxColumn fr_bl_range;
        private DataGridViewTextBoxColumn to_bl_range;
        private DataGridViewTextBoxColumn rem_bl_range;
        #endregion

        #region COLUMN DHEADER SORTING
        /// <summary>
        /// Returns the value m_iSortDirection is reset to when a new column is chosen; the click
        /// handler then adds one before sorting. For columns 2 and 3, -1 becomes 0, so they first
        /// sort descending; any other column goes from 0 to 1 and sorts ascending. It switches on
        /// m_iSortedColumn, which the caller has already set to the clicked column, rather than on
        /// iColumn.
        /// </summary>
        private int InitialColumnSortDirection(int iColumn)
        {
            // Ascending is initial sort state
            // Except "ALLOW" and "DENY".
            int dir;
            switch (m_iSortedColumn)
            {
                case 2:
                case 3:
                    dir = -1;
                    break;
                default:
                    dir = 0;
                    break;
            }
            return dir;
        }

        /// <summary>
        /// Maps the click counter to a direction by parity, for example 0 to Descending, 1 to
        /// Ascending and 2 to Descending again.
        /// </summary>
        private ListSortDirection GetCurrentSortDirection()
        {
            return (m_iSortDirection % 2) == 0 ? ListSortDirection.Descending : ListSortDirection.Ascending;
        }
        #endregion


        #region STATISTICS PAGE
        /// <summary>
        /// Rebuilds the statistics grid and totals from the log file, then shows the log's creation
        /// and last-write times converted to local time. m_FileWatcher_Changed calls it too, so it
        /// also runs on an accepted change event.
        /// </summary>
        private void StatisticsPage_Load()
        {
            // NOTE: Have to watch for SYNC errors if adding/deleting
            //       entries at the same time as server.
            LoadConnectionLogDS("connectionLOG"); // filename is hardcoded

            this.m_txtBoxStartDate.Text = this.m_IPCountry.LogCreationTime.ToLocalTime().ToString();
            this.m_txtBoxLastReset.Text  = this.m_IPCountry.LogLastWriteTime.ToLocalTime().ToString();
        }

        #region CONNECTION LOGGING DATASET FUNCTIONS

        private void LoadConnectionLogDS(string sFileName)
        {
            // Both files are named after sFileName in the application folder; for example,
            // 'connectionLOG' gives connectionLOG.xsd and connectionLOG.xml.
            string sCurrDir = AppPath;
            string strXSDPath = string.Format("{0}\\{1}.xsd", sCurrDir, sFileName);
            string strXMLPath = string.Format("{0}\\{1}.xml", sCurrDir, sFileName);

            // The totals are zeroed before the try block, so each load sums from scratch and never
            // adds to a previous load.
            m_iTotalAllow = 0;
            m_iTotalDeny  = 0;

            try
            {
                // The dataset and the grid are both emptied first; without that, each reload would
                // append a second copy of every row.
                connLogDS.Clear();
                this.dgvConnLog.Rows.Clear();

                // The schema is read before the data so the columns get its definitions. Rows.Find
                // in UpdateTotalCounts needs the table to have a primary key, and the form sets
                // none on this table itself.
                connLogDS.ReadXmlSchema(strXSDPath);

                // Explicitly reading the XML file for localization support
                using (FileStream fs = new FileStream(strXMLPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader reader = new StreamReader(fs, System.Text.Encoding.UTF8))
                {
                    // FileShare.ReadWrite lets this read proceed while another process still has
                    // the log open for writing. The using blocks dispose the reader and the stream
                    // even if ReadXml throws.
                    connLogDS.ReadXml(reader);
                }

                dgvConnLog.Columns[0].Visible = false;  // This is suppossed to be the ID column
                // The names are assigned here because dgvLogSortCompare recognizes the count
                // columns by the names ac and dc.
                dgvConnLog.Columns[0].Name = "cs";
                dgvConnLog.Columns[1].Name = "cl";
                dgvConnLog.Columns[2].Name = "ac";
                dgvConnLog.Columns[3].Name = "dc";

                foreach (DataRow dr in connLogDS.Tables[0].Rows )
                {
                    // The counts go into the grid as strings, which is why the sort compare parses
                    // them back. The same values are summed into the totals, so a non-numeric
                    // count throws FormatException and ends in the catch below.
                    dgvConnLog.Rows.Add((string)dr["cs"], (string)dr["cl"], dr["ac"].ToString(), dr["dc"].ToString());
                    this.m_iTotalAllow += Convert.ToInt32(dr["ac"].ToString());
                    this.m_iTotalDeny += Convert.ToInt32(dr["dc"].ToString());
                }
                // The text boxes are updated only after every row has been summed; if an exception
                // occurs earlier, they keep their previous values.
                UpdateTotalCounts();

                // Sort by m_iSortDirection
                dgvConnLog.Sort(this.dgvConnLog.Columns[m_iSortedColumn], GetCurrentSortDirection());
            }
            catch (Exception e)
            {
                // Any failure is shown to the user and traced instead of propagating, whether it
                // is a missing file, malformed XML or a bad count.
                MessageBox.Show(e.Message, XEFMAN_TITLE);
                TALDARENDebug.TraceString("LoadConnectionLogDS exeception: " + e.Message);
            }
        }

        /// <summary>
        /// Displays the allow and deny totals, minus the counts of the record keyed '?I' when
        /// ExcludeInternalCount is set. For example, totals of 120 and 8 with '?I' holding 20 and 1
        /// display 100 and 7. If the lookup or the read fails, the exception is traced and nothing
        /// is subtracted.
        /// </summary>
        private void UpdateTotalCounts()
        {
            int iTotalAccept  = 0;
            int iTotalDeny    = 0;
            if (this.m_xefConfig.ExcludeInternalCount == true)
            {   // Calc a new value that ignores internal connections
                try
                {   // get values from the internal IP record "?I"
                    DataRow dr = connLogDS.Tables[0].Rows.Find("?I");
                    iTotalAccept = Convert.ToInt32(dr["ac"]);
                    iTotalDeny   = Convert.ToInt32(dr["dc"]);
                }
                catch (Exception e)
                {
                    TALDARENDebug.TraceString("UpdateTotalCounts Exception: " + e.Message);
                }
            }
            this.m_txtBoxAllowTotal.Text = Convert.ToString(this.m_iTotalAllow - iTotalAccept);
            this.m_txtBoxDenyTotal.Text  = Convert.ToString(this.m_iTotalDeny  - iTotalDeny);
        }

        /// <summary>
        /// Nothing here reloads the grid; within this class, reloading happens through
        /// m_FileWatcher_Changed.
        /// </summary>
        public void ResetConnectionLogDS()
        {
            m_IPCountry.SignalLogReset();
        }

        public void RefreshConnectionLogDS()
        {
            m_IPCountry.SignalLogRefresh();
        }

        /// <summary>
        /// Reacts only to the connection log file, with the name compared case-insensitively, and
        /// only to every other such event. The first event reloads and sets m_iSkip to 1; the next
        /// only sets it back to 0. The 500 ms sleep delays the read after the change is reported.
        /// </summary>
        private void m_FileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            if (string.Compare(e.Name, IPCountry.CONNLOG_FNAME, true) == 0)
            {
                if (m_iSkip == 0)
                {
                    m_iSkip++;

                    System.Threading.Thread.Sleep(500);
                    this.StatisticsPage_Load();
                }
                else
                    m_iSkip--;
            }
        }

        #endregion

        #region INITIALISE CONNECTION LOGGING DGV
        /// <summary>
        /// A click on a different column resets the counter to that column's starting value. A
        /// click on the same column only increments it, which flips the parity and so the
        /// direction. Example: column 1 clicked first gives 0+1=1, ascending; clicked again it
        /// gives 2, descending.
        /// </summary>
        private void dgvConnLog_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            TALDARENDebug.TraceString("Previous sorted column=" + m_iSortedColumn.ToString() + ", Curr=" + e.ColumnIndex.ToString());
            if (e.ColumnIndex != m_iSortedColumn)
            {
                m_iSortedColumn = e.ColumnIndex;
                m_iSortDirection = InitialColumnSortDirection(m_iSortedColumn);
            }
            m_iSortDirection++;

            // Get Sort Order. Note: You have to sort upon assignment
            dgvConnLog.Sort(dgvConnLog.Columns[e.ColumnIndex], GetCurrentSortDirection());
        }

        private void refreshLogButton_Click(object sender, EventArgs e)
        {
            RefreshConnectionLogDS();
        }

        private void resetConnectionLOG_Click(object sender, EventArgs e)
        {
            string sMsg = "Reset will clear all of the connection log values.\n";
            sMsg += "Are you sure you want to RESET the value to zero?";
            DialogResult dr = MessageBox.Show(sMsg, XEFMAN_MSGBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                ResetConnectionLogDS();
            }
        }

        /// <summary>
        /// The count cells hold strings, so the default comparison would be textual and place '10'
        /// before '9'. Parsing both cells to int gives numeric order. For other columns Handled
        /// stays false, so the grid's own comparison applies.
        /// </summary>
        private void dgvLogSortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if ((e.Column.Name == "ac") ||
                (e.Column.Name == "dc"))
            {
                int iResult = 0;
                int val1 = Convert.ToInt32((string)e.CellValue1);
                int val2 = Convert.ToInt32((string)e.CellValue2);

                if (val1 < val2)
                {
                    iResult = -1;
                }
                if (val1 == val2)
                {
                    iResult = 0;
                }
                if (val1 > val2)
                {
                    iResult = 1;
                }
                e.SortResult = iResult;
                e.Handled = true;
            }
        }
        #endregion
        
        /// <summary>
        /// RefreshInterval is in seconds and Interval is in milliseconds, so 30 becomes 30000. The
        /// Windows Forms timer rejects an interval below 1 with an exception.
        /// </summary>
        private void ConfigureTimer()
        {
            timerStatRefresh.Interval = m_xefConfig.RefreshInterval * 1000;
            timerStatRefresh.Start();
        }

        /// <summary>
        /// The choice is stored in the configuration first because UpdateTotalCounts reads it from
        /// there; the totals are then redisplayed without rereading the log.
        /// </summary>
        private void chkExcludeInternal_CheckedChanged(object sender, EventArgs e)
        {
            m_xefConfig.ExcludeInternalCount = chkExcludeInternal.Checked;
            UpdateTotalCounts();
        }
        #endregion

        #region COUNTRY PAGE Functions
        #region FORM CHANGE SENSITIVE FUNCTIONS
        /// <summary>
        /// The banned list must be loaded before the allowed list is derived, because the allowed
        /// list is built from the countries not found in the banned table.
        /// </summary>
        private void CountryPage_Load()
        {
            LoadCCDataset(this.dgvBanned, BannedCCDataset, "bannedCC");
            DeriveAllowedDataset();
            UpdateCountryCounts();
        }

        private void UpdateCountryCounts()
        {
            m_txtTotalAllowedCountries.Text = AllowedCCDataset.Tables[0].Rows.Count.ToString();
            m_txtTotalBannedCountries.Text = BannedCCDataset.Tables[0].Rows.Count.ToString();
        }

        /// <summary>
        /// Each grid row keeps its DataRow in Tag, so MoveRows can locate and remove the backing
        /// row even after the grid has been resorted.
        /// </summary>
        private void FillDataGrid(DataGridView dgv, DataSet ds)
        {
            //----------------------------------------------
            // If the column has been set to invisible then,
            // you must use the actual "Column" index
            //----------------------------------------------
            dgv.Columns[0].Visible = false;  // This is suppossed to be the ID column
            dgv.Columns[0].Name = "cs";
            dgv.Columns[1].Name = "cl";
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int iIdx = dgv.Rows.Add((string)dr["cs"], (string)dr["cl"]);
                dgv.Rows[iIdx].Tag = dr;
            }
            // Add a sort so that the Add button is sorted
            dgv.Sort(dgv.Columns["cl"], ListSortDirection.Ascending);
        }

        /// <summary>
        /// Uses the same XSD-then-XML file naming as the connection log. It has no try block, so a
        /// missing or malformed file throws to the caller.
        /// </summary>
        private void LoadCCDataset(DataGridView dgv, DataSet ds, string sFileName)
        {
            string sCurrDir = AppPath;
            string strXSDPath = string.Format("{0}\\{1}.xsd", sCurrDir, sFileName);
            string strXMLPath = string.Format("{0}\\{1}.xml", sCurrDir, sFileName);

            ds.ReadXmlSchema(strXSDPath);
            ds.ReadXml(strXMLPath, XmlReadMode.Auto);

            FillDataGrid(dgv, ds);
        }

        /// <summary>
        /// Writes only the data, not the schema, using ASCII encoding. FileMode.Create overwrites
        /// any existing file, and closing the XmlTextWriter also closes the underlying stream.
        /// </summary>
        private void SaveCCDataset(DataSet ds, string sFileName)
        {
            string sCurrDir = AppPath;
            string strXMLPath= string.Format("{0}\\{1}.xml", sCurrDir, sFileName);
            System.IO.FileStream objStreamWriter = new System.IO.FileStream(strXMLPath, System.IO.FileMode.Create);
            System.Xml.XmlTextWriter objXMLWriter = new System.Xml.XmlTextWriter(objStreamWriter, System.Text.Encoding.ASCII);
            ds.WriteXml(objXMLWriter);
            objXMLWriter.Close();
        }

        /// <summary>
        /// Adds a row for each country in UniqueCountryIPs whose short code is not in the banned
        /// table. Example: with countries A, B and C known and B banned, only A and C are added.
        /// Setting cs as the primary key is what makes Rows.Find work; it throws if the banned
        /// table holds a duplicate code.
        /// </summary>
        private void DeriveAllowedDataset()
        {
            CountryIP[] Countries = m_IPCountry.UniqueCountryIPs;

            // Derive the ALLOWED dataset from the countries that are not banned
            DataTable cdt = AllowedCCDataset.Tables[0];
            DataTable bdt = BannedCCDataset.Tables[0];
            bdt.PrimaryKey = (new DataColumn[] { bdt.Columns["cs"] });
            for (int i = 0, iSize = Countries.GetLength(0); i < iSize; i++)
            {
                CountryIP ip = Countries[i];
                DataRow bdr = bdt.Rows.Find(ip.m_sCountrySHORT);
                if (bdr == null)
                {
                    DataRow dr = cdt.NewRow();
                    dr["cs"] = ip.m_sCountrySHORT;
                    dr["cl"] = ip.m_sCountryLONG;
                    cdt.Rows.Add(dr);
                }
            }
            FillDataGrid(dgvAllowed, AllowedCCDataset);
        }

        /// <summary>
        /// Copies each selected source row into the destination table and grid, then deletes the
        /// originals. Nothing happens when no row is selected. The copy loop follows SelectedRows
        /// order. The delete loop walks indices sorted ascending from the end, so each RemoveAt
        /// leaves the smaller indices still valid. Example: with rows 2 and 5 selected, 5 is
        /// removed first and then 2; removing 2 first would have shifted row 5 to 4.
        /// </summary>
        private void MoveRows(DataGridView dgvSource, DataTable dtSource, DataGridView dgvDest, DataTable dtDest)
        {
            int iCount = dgvSource.SelectedRows.Count;
            if (iCount > 0)
            {
                // Tell " Client" to reload the configuration
                m_bCountryPageChanged = true;
                try
                {
                    int[] selectedArray = new int[iCount];
                    for (int i = 0; i < iCount; i++)
                    {
                        selectedArray[i] = dgvSource.SelectedRows[i].Index;
                    }

                    Array.Sort(selectedArray);

                    // Go thru the selected rows and move it to the Banned list
                    for (int i = 0; i < iCount; i++)
                    {
                        DataRow dr1 = (DataRow)dgvSource.SelectedRows[i].Tag;
                        DataRow dr2 = dtDest.NewRow();
                        dr2["cs"] = dr1["cs"];
                        dr2["cl"] = dr1["cl"];
                        dtDest.Rows.Add(dr2);
                        int iIdx = dgvDest.Rows.Add((string)dr2["cs"], (string)dr2["cl"]);
                        dgvDest.Rows[iIdx].Tag = dr2;
                    }
                    // NOTE: For some reason, the indexes of the selectedCount does not
                    // always match the Datarow ID. So I must work backwards to make sure
                    // I delete the correct values.
                    for (int i = iCount - 1; i >= 0; i--)
                    {
                        // The table row is found through the grid row's Tag rather than by grid
                        // position, since the grid's sort order need not match the table's order.
                        DataRow dr = (DataRow)dgvSource.Rows[selectedArray[i]].Tag;
                        int iIdx = dtSource.Rows.IndexOf(dr);
                        dtSource.Rows.RemoveAt(iIdx); // delete the counted numbers of mDataRow
                        dgvSource.Rows.RemoveAt(selectedArray[i]);
                    }
                    // Note: Add may have resize the array
                    if (dgvDest.Columns["cl"] != null)
                    {
                        // Re-sorting by name places the newly appended rows among the existing
                        // ones.
                        dgvDest.Sort(dgvDest.Columns["cl"], ListSortDirection.Ascending);
                    }
                    dtDest.Select();
                    dtSource.Select();
                    // Both count boxes are refreshed because one list grew and the other shrank.
                    UpdateCountryCounts();
                }
                catch (System.Runtime.InteropServices.ExternalException)
                {
                    ;   // Code to handle self-clearing internal error
                }
            }
        }

        private void btnMoveToBannedList_Click(object sender, EventArgs e)
        {
            // Moves the selected rows of dgvAllowed to dgvBanned, pairing dataTable1 with the
            // source grid and dataTable2 with the destination grid.
            MoveRows(dgvAllowed, dataTable1, dgvBanned, dataTable2);
        }

        private void btnMoveToAllowedList_Click(object sender, EventArgs e)
        {
            // Tell " Client" to reload the configuration
            m_bCountryPageChanged = true; 
            // The flag above is raised before MoveRows, so here it is set even when no row is
            // selected; MoveRows itself sets it only when at least one row moves.
            MoveRows(dgvBanned, dataTable2, dgvAllowed, dataTable1);
        }

        private void move2bannedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoveRows(dgvAllowed, dataTable1, dgvBanned, dataTable2);
        }
        #endregion

        #region COMMITTING CHANGES TO STORAGE
        /// <summary>
        /// Only the banned list is written, because the allowed list is rebuilt from it on each
        /// load. The flag is cleared only after the write returns, so a write that throws leaves
        /// the change pending.
        /// </summary>
        private void SaveCountryChanges()
        {
            if (m_bCountryPageChanged == true)
            {
                this.SaveCCDataset(BannedCCDataset, "bannedCC");
                this.m_bCountryPageChanged = false;
            }
        }
        #endregion
        #endregion

        private void allowedSelectALL_Click(object sender, EventArgs e)
        {
            this.dgvAllowed.SelectAll();
        }

        private void bannedSelectALLtsButton_Click(object sender, EventArgs e)
        {
            this.dgvBanned.SelectAll();
        }


        #region BLACKLIST PAGE FUNCTIONS
        #region FORM CHANGE SENSITIVE FUNCTIONS
        /// <summary>
        /// Both black-list grids are sorted ascending by their from-address column after every load
        /// and every successful edit.
        /// </summary>
        private void SortBLDataGridViews()
        {
            this.dgvBlackListSingleIP.Sort(this.dgvBlackListSingleIP.Columns["fr_bl_single"], ListSortDirection.Ascending);
            this.dgvBlackListRangeIP.Sort(this.dgvBlackListRangeIP.Columns["fr_bl_range"], ListSortDirection.Ascending);
        }

        /// <summary>
        /// Reads the black list into blackListDS and splits it over two grids. A row whose 'to'
        /// value is the string '0' is a single address; any other row is a range. Stored addresses
        /// are numbers converted to dotted text for display, and each grid row keeps its DataRow in
        /// Tag.
        /// </summary>
        private void FillBlackListDatasets()
        {
            string sCurrDir = AppPath;
            // The schema name is derived from the data file name by replacing '.xml' with '.xsd',
            // so both files must share a base name.
            string strXSDPath = IPCountry.BLACKLIST_IP_FNAME.Replace(".xml", ".xsd");
            strXSDPath = string.Format("{0}\\{1}", sCurrDir, strXSDPath);
            string strXMLPath = string.Format("{0}\\{1}", sCurrDir, IPCountry.BLACKLIST_IP_FNAME);

            // Fill the blackListDS
            blackListDS.ReadXmlSchema(strXSDPath);
            blackListDS.ReadXml(strXMLPath, XmlReadMode.Auto);

            // Fill the DGV return values directly from this dataset
            foreach (DataRow dr in blackListDS.Tables[0].Rows)
            {
                string sFromDotted, sToDotted;
                int iIdx;

                if ((string)dr["to"] == "0")
                {
                    sFromDotted = IPConvert.LongToDottedIPString(Convert.ToUInt32(dr["fr"]));
                    iIdx = this.dgvBlackListSingleIP.Rows.Add(sFromDotted, (string)dr["rem"]);
                    dgvBlackListSingleIP.Rows[iIdx].Tag = dr;
                }
                else
                {
                    sFromDotted = IPConvert.LongToDottedIPString(Convert.ToUInt32(dr["fr"]));
                    sToDotted = IPConvert.LongToDottedIPString(Convert.ToUInt32(dr["to"]));
                    iIdx = this.dgvBlackListRangeIP.Rows.Add(sFromDotted, sToDotted, (string)dr["rem"]);
                    dgvBlackListRangeIP.Rows[iIdx].Tag = dr;
                }
            }
            SortBLDataGridViews();
        }

        private void BlackListPage_Load()
        {
            FillBlackListDatasets();
        }
        #endregion

        #region COMMITTING CHANGES TO STORAGE
        /// <summary>
        /// Overwrites the file named by m_IPCountry.BlackListIPFileName with the dataset's data in
        /// UTF-8; the country list, by contrast, is written as ASCII.
        /// </summary>
        private void SaveBlackListDataset()
        {
            string strXMLPath = m_IPCountry.BlackListIPFileName;
            System.IO.FileStream objStreamWriter = new System.IO.FileStream(strXMLPath, System.IO.FileMode.Create);
            System.Xml.XmlTextWriter objXMLWriter = new System.Xml.XmlTextWriter(objStreamWriter, System.Text.Encoding.UTF8);
            blackListDS.WriteXml(objXMLWriter);
            objXMLWriter.Close();
        }

        /// <summary>
        /// Writes only when an edit has flagged the page, and clears the flag only after the write
        /// returns.
        /// </summary>
        private void SaveBlackListChanges()
        {
            if (this.m_bBlackListPageChanged == true)
            {
                this.SaveBlackListDataset();
                this.m_bBlackListPageChanged = false;
            }
        }
        #endregion

        #region BLACKLIST DATA GRID SPECIFIC FUNCTIONS
        /// <summary>
        /// RemoveIP returns how many rows it removed. Only a positive count marks the page changed,
        /// clears the entry fields of both the single and the range sections, and re-sorts the
        /// grids.
        /// </summary>
        private void RemoveBlackListIP(DataGridView dgvIP)
        {
            int iCount = this.RemoveIP(dgvIP, dtBlackList);
            if (iCount > 0)
            {
                this.m_bBlackListPageChanged = true;
                this.ClearSingleIP_BLfields();
                this.ClearRangeIP_BLfields();
                this.SortBLDataGridViews();
            }
        }

        /// <summary>
        /// Each cell is cast to string and parsed as a dotted address, so ordering follows the
        /// converted numeric values instead of the characters of the text.
        /// </summary>
        private void dgvSingleBLIP_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Do a IPAddress sort instead of a string comparison
            long v1 = IPConvert.DottedIPStringToLong((string)e.CellValue1);
            long v2 = IPConvert.DottedIPStringToLong((string)e.CellValue2);

            if (v1 == v2)
            {
                e.SortResult = 0;
            }
            else if (v1 > v2)
            {
                e.SortResult = 1;
            }
            else
            {
                e.SortResult = -1;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Clears the address control and the remark box together, so the next entry starts empty.
        /// </summary>
        private void ClearSingleIP_BLfields()
        {
            this.m_txtBoxBL_SingleIP.ResetText();
            this.m_txtBoxBL_SingleComment.Text = string.Empty;
        }

        /// <summary>
        /// Delegates to the shared AddSingleIP with the black-list single type, grid and table;
        /// bModify is true only when called from the modify button. Only on success are the fields
        /// cleared, the grids re-sorted and the page marked for saving.
        /// </summary>
        private void AddSingleIP_BL(string sFromDotted, string sRemark, bool bModify)
        {
            bool bStatus = false;
            bStatus = this.AddSingleIP(IPTYPE.IP_BL_SINGLE, dgvBlackListSingleIP, dtBlackList, sFromDotted, sRemark, bModify);
            if (bStatus == true)
            {
                ClearSingleIP_BLfields();
                SortBLDataGridViews();
                this.m_bBlackListPageChanged = true;
            }
        }

        private void toolStripBtnBLSingleADD_Click(object sender, EventArgs e)
        {
            // Spaces are stripped from the control's text; a result of just '...' is treated as no
            // address entered, and the click does nothing.
            string sFromDotted   = this.m_txtBoxBL_SingleIP.Text.Replace(" ", null);
            string sCommentSingle = this.m_txtBoxBL_SingleComment.Text;
            if (sFromDotted != "...")
            {
                AddSingleIP_BL(sFromDotted, sCommentSingle,false);
            }
        }

        private void toolStripBtnBLSingleDEL_Click(object sender, EventArgs e)
        {
            // The typed address only guards the call; RemoveIP works on the grid passed in, not on
            // the entered text. The fields are cleared even when nothing was removed.
            string sFromDotted = this.m_txtBoxBL_SingleIP.Text.Replace(" ", null);
            if (sFromDotted != "...")
            {
                RemoveBlackListIP(this.dgvBlackListSingleIP);
                ClearSingleIP_BLfields();
            }
        }

        private void toolStripBtnBLSingleMOD_Click(object sender, EventArgs e)
        {
            // Same input handling as the add button, but bModify is passed as true.
            string sFromDotted    = this.m_txtBoxBL_SingleIP.Text.Replace(" ", null);
            string sCommentSingle = this.m_txtBoxBL_SingleComment.Text;
            if (sFromDotted != "...")
            {
                AddSingleIP_BL(sFromDotted, sCommentSingle, true);
            }
        }

        private void toolStripBtnBLSingleCLR_Click(object sender, EventArgs e)
        {
            ClearSingleIP_BLfields();
        }
        #endregion
        #endregion
    }
}
