namespace TALDAREN.XEFilterMan
{
    partial class MainForm
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.tabPageStat = new System.Windows.Forms.TabPage();
            this.pnlDataGridBase = new System.Windows.Forms.Panel();
            this.dgvConnLog = new System.Windows.Forms.DataGridView();
            this.ccode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logToolStrip = new System.Windows.Forms.ToolStrip();
            this.resetConnectionLOG = new System.Windows.Forms.ToolStripButton();
            this.refreshLogButton = new System.Windows.Forms.ToolStripButton();
            this.pnlInfoBase = new System.Windows.Forms.Panel();
            this.pnlTotalBase = new System.Windows.Forms.Panel();
            this.chkExcludeInternal = new System.Windows.Forms.CheckBox();
            this.m_txtBoxDenyTotal = new System.Windows.Forms.TextBox();
            this.m_txtBoxAllowTotal = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_txtBoxStartDate = new System.Windows.Forms.TextBox();
            this.m_txtBoxLastReset = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPageCountry = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvAllowed = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allowedContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.move2bannedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvBanned = new System.Windows.Forms.DataGridView();
            this.cs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitCountryInfoBase = new System.Windows.Forms.SplitContainer();
            this.m_txtTotalAllowedCountries = new System.Windows.Forms.TextBox();
            this.lblTotalAllowed = new System.Windows.Forms.Label();
            this.m_txtTotalBannedCountries = new System.Windows.Forms.TextBox();
            this.lblTotalBanned = new System.Windows.Forms.Label();
            this.splitContainerTopCountry = new System.Windows.Forms.SplitContainer();
            this.allowedToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.allowedSelectALLToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.btnMoveToBannedList = new System.Windows.Forms.ToolStripButton();
            this.bannedToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bannedSelectALLtsButton = new System.Windows.Forms.ToolStripButton();
            this.btnMoveToAllowedList = new System.Windows.Forms.ToolStripButton();
            this.tabPageWhiteList = new System.Windows.Forms.TabPage();
            this.splitContWL = new System.Windows.Forms.SplitContainer();
            this.m_txtBoxSingleIP = new TALDAREN.Controls.IPAddrCtrl();
            this.label21 = new System.Windows.Forms.Label();
            this.toolStripContainerSingleIP = new System.Windows.Forms.ToolStripContainer();
            this.toolStripWLSingleIP = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnAddSingleIP = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDeleteSingleIP = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnModifySingleIP = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnClearSingleIP = new System.Windows.Forms.ToolStripButton();
            this.dgvSingleIP = new System.Windows.Forms.DataGridView();
            this.fr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtBoxSingleComment = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.m_txtBoxRangeToIP = new TALDAREN.Controls.IPAddrCtrl();
            this.m_txtBoxRangeFromIP = new TALDAREN.Controls.IPAddrCtrl();
            this.label22 = new System.Windows.Forms.Label();
            this.toolStripContainerRangeIP = new System.Windows.Forms.ToolStripContainer();
            this.toolStripWLRangeIP = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnAddRangeIP = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDeleteRangeIP = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnModifyRangeIP = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnClearRangeIP = new System.Windows.Forms.ToolStripButton();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtBoxRangeComment = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dgvRangeIP = new System.Windows.Forms.DataGridView();
            this.colFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.tabPageBlackList = new System.Windows.Forms.TabPage();
            this.splitContBL = new System.Windows.Forms.SplitContainer();
            this.m_txtBoxBL_SingleIP = new TALDAREN.Controls.IPAddrCtrl();
            this.label24 = new System.Windows.Forms.Label();
            this.m_txtBoxBL_SingleComment = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dgvBlackListSingleIP = new System.Windows.Forms.DataGridView();
            this.fr_bl_single = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rem_bl_single = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripContSingleBL = new System.Windows.Forms.ToolStripContainer();
            this.toolStripBLSingleIP = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnBLSingleADD = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnBLSingleDEL = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnBLSingleMOD = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnBLSingleCLR = new System.Windows.Forms.ToolStripButton();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.m_txtBoxBL_RangeTO = new TALDAREN.Controls.IPAddrCtrl();
            this.m_txtBoxBL_RangeFR = new TALDAREN.Controls.IPAddrCtrl();
            this.label23 = new System.Windows.Forms.Label();
            this.dgvBlackListRangeIP = new System.Windows.Forms.DataGridView();
            this.fr_bl_range = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.to_bl_range = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rem_bl_range = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label17 = new System.Windows.Forms.Label();
            this.m_txtBoxBL_RangeREM = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.toolStripContBLRange = new System.Windows.Forms.ToolStripContainer();
            this.toolStripBLRangeIP = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnBLRangeADD = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnBLRangeDEL = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnBLRangeMOD = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnBLRangeCLR = new System.Windows.Forms.ToolStripButton();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.tabPageOptions = new System.Windows.Forms.TabPage();
            this.m_cboxDebugTrace = new System.Windows.Forms.CheckBox();
            this.m_txtBoxResponseCode = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.m_cBoxEnableLogging = new System.Windows.Forms.CheckBox();
            this.m_udRefreshInterval = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.m_txtBoxResponse = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPageLicense = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictProLogo = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAC = new System.Windows.Forms.TextBox();
            this.txtRegEmail = new System.Windows.Forms.TextBox();
            this.lblLicenseType = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.AllowedCCDataset = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.BannedCCDataset = new System.Data.DataSet();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpHowTo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpHome = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpRegisterSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpUpgrade = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpSupportSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpContactSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpChkForUpdatesSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpChkForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpViewLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpViewSponsors = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpSubmitComments = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutIPSelectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connLogDS = new System.Data.DataSet();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.m_FileWatcher = new System.IO.FileSystemWatcher();
            this.pnlInfoBand = new System.Windows.Forms.Panel();
            this.pnlInfoTextBase = new System.Windows.Forms.Panel();
            this.linkText = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.SponsorWdw = new TALDAREN.Controls.SponsorCtrl();
            this.timerStatRefresh = new System.Windows.Forms.Timer(this.components);
            this.whiteListDS = new System.Data.DataSet();
            this.dtWhiteList = new System.Data.DataTable();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.blackListDS = new System.Data.DataSet();
            this.dtBlackList = new System.Data.DataTable();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.mainTabControl.SuspendLayout();
            this.tabPageStat.SuspendLayout();
            this.pnlDataGridBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConnLog)).BeginInit();
            this.logToolStrip.SuspendLayout();
            this.pnlInfoBase.SuspendLayout();
            this.pnlTotalBase.SuspendLayout();
            this.tabPageCountry.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllowed)).BeginInit();
            this.allowedContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBanned)).BeginInit();
            this.splitCountryInfoBase.Panel1.SuspendLayout();
            this.splitCountryInfoBase.Panel2.SuspendLayout();
            this.splitCountryInfoBase.SuspendLayout();
            this.splitContainerTopCountry.Panel1.SuspendLayout();
            this.splitContainerTopCountry.Panel2.SuspendLayout();
            this.splitContainerTopCountry.SuspendLayout();
            this.allowedToolStrip.SuspendLayout();
            this.bannedToolStrip.SuspendLayout();
            this.tabPageWhiteList.SuspendLayout();
            this.splitContWL.Panel1.SuspendLayout();
            this.splitContWL.Panel2.SuspendLayout();
            this.splitContWL.SuspendLayout();
            this.toolStripContainerSingleIP.TopToolStripPanel.SuspendLayout();
            this.toolStripContainerSingleIP.SuspendLayout();
            this.toolStripWLSingleIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSingleIP)).BeginInit();
            this.toolStripContainerRangeIP.TopToolStripPanel.SuspendLayout();
            this.toolStripContainerRangeIP.SuspendLayout();
            this.toolStripWLRangeIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRangeIP)).BeginInit();
            this.tabPageBlackList.SuspendLayout();
            this.splitContBL.Panel1.SuspendLayout();
            this.splitContBL.Panel2.SuspendLayout();
            this.splitContBL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBlackListSingleIP)).BeginInit();
            this.toolStripContSingleBL.TopToolStripPanel.SuspendLayout();
            this.toolStripContSingleBL.SuspendLayout();
            this.toolStripBLSingleIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBlackListRangeIP)).BeginInit();
            this.toolStripContBLRange.TopToolStripPanel.SuspendLayout();
            this.toolStripContBLRange.SuspendLayout();
            this.toolStripBLRangeIP.SuspendLayout();
            this.tabPageOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_udRefreshInterval)).BeginInit();
            this.tabPageLicense.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictProLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AllowedCCDataset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BannedCCDataset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            this.mainMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connLogDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_FileWatcher)).BeginInit();
            this.pnlInfoBand.SuspendLayout();
            this.pnlInfoTextBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.whiteListDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtWhiteList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackListDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBlackList)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.tabPageStat);
            this.mainTabControl.Controls.Add(this.tabPageCountry);
            this.mainTabControl.Controls.Add(this.tabPageWhiteList);
            this.mainTabControl.Controls.Add(this.tabPageBlackList);
            this.mainTabControl.Controls.Add(this.tabPageOptions);
            this.mainTabControl.Controls.Add(this.tabPageLicense);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(0, 184);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.Padding = new System.Drawing.Point(18, 6);
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(664, 310);
            this.mainTabControl.TabIndex = 0;
            this.mainTabControl.SelectedIndexChanged += new System.EventHandler(this.mainTabControl_SelectedIndexChanged);
            this.mainTabControl.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabPageDeselecting);
            // 
            // tabPageStat
            // 
            this.tabPageStat.Controls.Add(this.pnlDataGridBase);
            this.tabPageStat.Controls.Add(this.logToolStrip);
            this.tabPageStat.Controls.Add(this.pnlInfoBase);
            this.tabPageStat.Location = new System.Drawing.Point(4, 28);
            this.tabPageStat.Name = "tabPageStat";
            this.tabPageStat.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStat.Size = new System.Drawing.Size(656, 278);
            this.tabPageStat.TabIndex = 1;
            this.tabPageStat.Text = "Statistics";
            this.tabPageStat.UseVisualStyleBackColor = true;
            // 
            // pnlDataGridBase
            // 
            this.pnlDataGridBase.Controls.Add(this.dgvConnLog);
            this.pnlDataGridBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataGridBase.Location = new System.Drawing.Point(3, 28);
            this.pnlDataGridBase.Name = "pnlDataGridBase";
            this.pnlDataGridBase.Size = new System.Drawing.Size(650, 174);
            this.pnlDataGridBase.TabIndex = 0;
            // 
            // dgvConnLog
            // 
            this.dgvConnLog.AllowUserToAddRows = false;
            this.dgvConnLog.AllowUserToDeleteRows = false;
            this.dgvConnLog.AllowUserToResizeColumns = false;
            this.dgvConnLog.AllowUserToResizeRows = false;
            this.dgvConnLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvConnLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConnLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ccode,
            this.cname,
            this.ac,
            this.dc});
            this.dgvConnLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvConnLog.Location = new System.Drawing.Point(0, 0);
            this.dgvConnLog.MultiSelect = false;
            this.dgvConnLog.Name = "dgvConnLog";
            this.dgvConnLog.ReadOnly = true;
            this.dgvConnLog.RowHeadersVisible = false;
            this.dgvConnLog.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvConnLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvConnLog.Size = new System.Drawing.Size(650, 174);
            this.dgvConnLog.TabIndex = 0;
            this.dgvConnLog.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvConnLog_ColumnHeaderMouseClick);
            this.dgvConnLog.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvLogSortCompare);
            // 
            // ccode
            // 
            this.ccode.FillWeight = 81.21827F;
            this.ccode.HeaderText = "Country Code";
            this.ccode.Name = "ccode";
            this.ccode.ReadOnly = true;
            this.ccode.Visible = false;
            // 
            // cname
            // 
            this.cname.FillWeight = 217.3418F;
            this.cname.HeaderText = "Country Name";
            this.cname.Name = "cname";
            this.cname.ReadOnly = true;
            // 
            // ac
            // 
            this.ac.FillWeight = 47.79253F;
            this.ac.HeaderText = "Allowed";
            this.ac.Name = "ac";
            this.ac.ReadOnly = true;
            // 
            // dc
            // 
            this.dc.FillWeight = 53.64743F;
            this.dc.HeaderText = "Banned";
            this.dc.Name = "dc";
            this.dc.ReadOnly = true;
            // 
            // logToolStrip
            // 
            this.logToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.logToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetConnectionLOG,
            this.refreshLogButton});
            this.logToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.logToolStrip.Location = new System.Drawing.Point(3, 3);
            this.logToolStrip.Name = "logToolStrip";
            this.logToolStrip.Size = new System.Drawing.Size(650, 25);
            this.logToolStrip.TabIndex = 1;
            this.logToolStrip.Text = "toolStrip1";
            // 
            // resetConnectionLOG
            // 
            this.resetConnectionLOG.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.resetConnectionLOG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resetConnectionLOG.Name = "resetConnectionLOG";
            this.resetConnectionLOG.Size = new System.Drawing.Size(55, 22);
            this.resetConnectionLOG.Text = "Reset";
            this.resetConnectionLOG.Click += new System.EventHandler(this.resetConnectionLOG_Click);
            // 
            // refreshLogButton
            // 
            this.refreshLogButton.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.refreshLogButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshLogButton.Name = "refreshLogButton";
            this.refreshLogButton.Size = new System.Drawing.Size(65, 22);
            this.refreshLogButton.Text = "Refresh";
            this.refreshLogButton.Click += new System.EventHandler(this.refreshLogButton_Click);
            // 
            // pnlInfoBase
            // 
            this.pnlInfoBase.Controls.Add(this.pnlTotalBase);
            this.pnlInfoBase.Controls.Add(this.label7);
            this.pnlInfoBase.Controls.Add(this.m_txtBoxStartDate);
            this.pnlInfoBase.Controls.Add(this.m_txtBoxLastReset);
            this.pnlInfoBase.Controls.Add(this.label9);
            this.pnlInfoBase.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlInfoBase.Location = new System.Drawing.Point(3, 202);
            this.pnlInfoBase.Name = "pnlInfoBase";
            this.pnlInfoBase.Size = new System.Drawing.Size(650, 73);
            this.pnlInfoBase.TabIndex = 7;
            // 
            // pnlTotalBase
            // 
            this.pnlTotalBase.Controls.Add(this.chkExcludeInternal);
            this.pnlTotalBase.Controls.Add(this.m_txtBoxDenyTotal);
            this.pnlTotalBase.Controls.Add(this.m_txtBoxAllowTotal);
            this.pnlTotalBase.Controls.Add(this.label8);
            this.pnlTotalBase.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTotalBase.Location = new System.Drawing.Point(377, 0);
            this.pnlTotalBase.Name = "pnlTotalBase";
            this.pnlTotalBase.Size = new System.Drawing.Size(273, 73);
            this.pnlTotalBase.TabIndex = 7;
            // 
            // chkExcludeInternal
            // 
            this.chkExcludeInternal.AutoSize = true;
            this.chkExcludeInternal.Location = new System.Drawing.Point(61, 46);
            this.chkExcludeInternal.Name = "chkExcludeInternal";
            this.chkExcludeInternal.Size = new System.Drawing.Size(163, 17);
            this.chkExcludeInternal.TabIndex = 7;
            this.chkExcludeInternal.Text = "Exclude <INTERNAL> count";
            this.chkExcludeInternal.UseVisualStyleBackColor = true;
            this.chkExcludeInternal.CheckedChanged += new System.EventHandler(this.chkExcludeInternal_CheckedChanged);
            // 
            // m_txtBoxDenyTotal
            // 
            this.m_txtBoxDenyTotal.Location = new System.Drawing.Point(151, 25);
            this.m_txtBoxDenyTotal.Name = "m_txtBoxDenyTotal";
            this.m_txtBoxDenyTotal.ReadOnly = true;
            this.m_txtBoxDenyTotal.Size = new System.Drawing.Size(84, 20);
            this.m_txtBoxDenyTotal.TabIndex = 6;
            // 
            // m_txtBoxAllowTotal
            // 
            this.m_txtBoxAllowTotal.Location = new System.Drawing.Point(61, 25);
            this.m_txtBoxAllowTotal.Name = "m_txtBoxAllowTotal";
            this.m_txtBoxAllowTotal.ReadOnly = true;
            this.m_txtBoxAllowTotal.Size = new System.Drawing.Size(84, 20);
            this.m_txtBoxAllowTotal.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Totals:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(159, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Counts refreshed on:";
            // 
            // m_txtBoxStartDate
            // 
            this.m_txtBoxStartDate.Location = new System.Drawing.Point(9, 30);
            this.m_txtBoxStartDate.Name = "m_txtBoxStartDate";
            this.m_txtBoxStartDate.ReadOnly = true;
            this.m_txtBoxStartDate.Size = new System.Drawing.Size(132, 20);
            this.m_txtBoxStartDate.TabIndex = 3;
            // 
            // m_txtBoxLastReset
            // 
            this.m_txtBoxLastReset.Location = new System.Drawing.Point(162, 30);
            this.m_txtBoxLastReset.Name = "m_txtBoxLastReset";
            this.m_txtBoxLastReset.ReadOnly = true;
            this.m_txtBoxLastReset.Size = new System.Drawing.Size(132, 20);
            this.m_txtBoxLastReset.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Counts reset on:";
            // 
            // tabPageCountry
            // 
            this.tabPageCountry.Controls.Add(this.panel2);
            this.tabPageCountry.Controls.Add(this.splitCountryInfoBase);
            this.tabPageCountry.Controls.Add(this.splitContainerTopCountry);
            this.tabPageCountry.Location = new System.Drawing.Point(4, 28);
            this.tabPageCountry.Name = "tabPageCountry";
            this.tabPageCountry.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCountry.Size = new System.Drawing.Size(656, 278);
            this.tabPageCountry.TabIndex = 0;
            this.tabPageCountry.Text = "Countries";
            this.tabPageCountry.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(650, 200);
            this.panel2.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvAllowed);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvBanned);
            this.splitContainer1.Size = new System.Drawing.Size(650, 200);
            this.splitContainer1.SplitterDistance = 317;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgvAllowed
            // 
            this.dgvAllowed.AllowUserToAddRows = false;
            this.dgvAllowed.AllowUserToResizeColumns = false;
            this.dgvAllowed.AllowUserToResizeRows = false;
            this.dgvAllowed.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAllowed.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvAllowed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAllowed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dgvAllowed.ContextMenuStrip = this.allowedContextMenu;
            this.dgvAllowed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAllowed.Location = new System.Drawing.Point(0, 0);
            this.dgvAllowed.Name = "dgvAllowed";
            this.dgvAllowed.ReadOnly = true;
            this.dgvAllowed.RowHeadersVisible = false;
            this.dgvAllowed.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAllowed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAllowed.Size = new System.Drawing.Size(317, 200);
            this.dgvAllowed.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 71.06599F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Country Code";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 128.934F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Country Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // allowedContextMenu
            // 
            this.allowedContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.move2bannedToolStripMenuItem});
            this.allowedContextMenu.Name = "chooseNONbanned";
            this.allowedContextMenu.Size = new System.Drawing.Size(220, 26);
            // 
            // move2bannedToolStripMenuItem
            // 
            this.move2bannedToolStripMenuItem.Name = "move2bannedToolStripMenuItem";
            this.move2bannedToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.move2bannedToolStripMenuItem.Text = "Move to banned country list";
            this.move2bannedToolStripMenuItem.Click += new System.EventHandler(this.move2bannedToolStripMenuItem_Click);
            // 
            // dgvBanned
            // 
            this.dgvBanned.AllowUserToAddRows = false;
            this.dgvBanned.AllowUserToResizeColumns = false;
            this.dgvBanned.AllowUserToResizeRows = false;
            this.dgvBanned.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBanned.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvBanned.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBanned.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cs,
            this.cl});
            this.dgvBanned.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBanned.Location = new System.Drawing.Point(0, 0);
            this.dgvBanned.Name = "dgvBanned";
            this.dgvBanned.ReadOnly = true;
            this.dgvBanned.RowHeadersVisible = false;
            this.dgvBanned.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvBanned.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBanned.Size = new System.Drawing.Size(325, 200);
            this.dgvBanned.TabIndex = 0;
            // 
            // cs
            // 
            this.cs.FillWeight = 65.98985F;
            this.cs.HeaderText = "Country Code";
            this.cs.Name = "cs";
            this.cs.ReadOnly = true;
            // 
            // cl
            // 
            this.cl.FillWeight = 134.0102F;
            this.cl.HeaderText = "Country Name";
            this.cl.Name = "cl";
            this.cl.ReadOnly = true;
            // 
            // splitCountryInfoBase
            // 
            this.splitCountryInfoBase.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitCountryInfoBase.IsSplitterFixed = true;
            this.splitCountryInfoBase.Location = new System.Drawing.Point(3, 228);
            this.splitCountryInfoBase.Name = "splitCountryInfoBase";
            // 
            // splitCountryInfoBase.Panel1
            // 
            this.splitCountryInfoBase.Panel1.Controls.Add(this.m_txtTotalAllowedCountries);
            this.splitCountryInfoBase.Panel1.Controls.Add(this.lblTotalAllowed);
            // 
            // splitCountryInfoBase.Panel2
            // 
            this.splitCountryInfoBase.Panel2.Controls.Add(this.m_txtTotalBannedCountries);
            this.splitCountryInfoBase.Panel2.Controls.Add(this.lblTotalBanned);
            this.splitCountryInfoBase.Size = new System.Drawing.Size(650, 47);
            this.splitCountryInfoBase.SplitterDistance = 320;
            this.splitCountryInfoBase.TabIndex = 1;
            // 
            // m_txtTotalAllowedCountries
            // 
            this.m_txtTotalAllowedCountries.Location = new System.Drawing.Point(102, 20);
            this.m_txtTotalAllowedCountries.Name = "m_txtTotalAllowedCountries";
            this.m_txtTotalAllowedCountries.ReadOnly = true;
            this.m_txtTotalAllowedCountries.Size = new System.Drawing.Size(117, 20);
            this.m_txtTotalAllowedCountries.TabIndex = 1;
            // 
            // lblTotalAllowed
            // 
            this.lblTotalAllowed.AutoSize = true;
            this.lblTotalAllowed.Location = new System.Drawing.Point(26, 23);
            this.lblTotalAllowed.Name = "lblTotalAllowed";
            this.lblTotalAllowed.Size = new System.Drawing.Size(73, 13);
            this.lblTotalAllowed.TabIndex = 0;
            this.lblTotalAllowed.Text = "Total allowed:";
            // 
            // m_txtTotalBannedCountries
            // 
            this.m_txtTotalBannedCountries.Location = new System.Drawing.Point(100, 19);
            this.m_txtTotalBannedCountries.Name = "m_txtTotalBannedCountries";
            this.m_txtTotalBannedCountries.ReadOnly = true;
            this.m_txtTotalBannedCountries.Size = new System.Drawing.Size(100, 20);
            this.m_txtTotalBannedCountries.TabIndex = 1;
            // 
            // lblTotalBanned
            // 
            this.lblTotalBanned.AutoSize = true;
            this.lblTotalBanned.Location = new System.Drawing.Point(23, 22);
            this.lblTotalBanned.Name = "lblTotalBanned";
            this.lblTotalBanned.Size = new System.Drawing.Size(73, 13);
            this.lblTotalBanned.TabIndex = 0;
            this.lblTotalBanned.Text = "Total banned:";
            // 
            // splitContainerTopCountry
            // 
            this.splitContainerTopCountry.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainerTopCountry.IsSplitterFixed = true;
            this.splitContainerTopCountry.Location = new System.Drawing.Point(3, 3);
            this.splitContainerTopCountry.Name = "splitContainerTopCountry";
            // 
            // splitContainerTopCountry.Panel1
            // 
            this.splitContainerTopCountry.Panel1.Controls.Add(this.allowedToolStrip);
            // 
            // splitContainerTopCountry.Panel2
            // 
            this.splitContainerTopCountry.Panel2.Controls.Add(this.bannedToolStrip);
            this.splitContainerTopCountry.Size = new System.Drawing.Size(650, 25);
            this.splitContainerTopCountry.SplitterDistance = 317;
            this.splitContainerTopCountry.TabIndex = 2;
            // 
            // allowedToolStrip
            // 
            this.allowedToolStrip.AutoSize = false;
            this.allowedToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.allowedToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator3,
            this.allowedSelectALLToolStripButton,
            this.btnMoveToBannedList});
            this.allowedToolStrip.Location = new System.Drawing.Point(0, 0);
            this.allowedToolStrip.Name = "allowedToolStrip";
            this.allowedToolStrip.Size = new System.Drawing.Size(317, 25);
            this.allowedToolStrip.TabIndex = 1;
            this.allowedToolStrip.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(105, 22);
            this.toolStripLabel1.Text = "Allowed Country List";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // allowedSelectALLToolStripButton
            // 
            this.allowedSelectALLToolStripButton.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.allowedSelectALLToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.allowedSelectALLToolStripButton.Name = "allowedSelectALLToolStripButton";
            this.allowedSelectALLToolStripButton.Size = new System.Drawing.Size(70, 22);
            this.allowedSelectALLToolStripButton.Text = "Select All";
            this.allowedSelectALLToolStripButton.Click += new System.EventHandler(this.allowedSelectALL_Click);
            // 
            // btnMoveToBannedList
            // 
            this.btnMoveToBannedList.Image = global::TALDAREN.XEFilterMan.Properties.Resources.rarrow;
            this.btnMoveToBannedList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToBannedList.Name = "btnMoveToBannedList";
            this.btnMoveToBannedList.Size = new System.Drawing.Size(45, 22);
            this.btnMoveToBannedList.Text = "Ban";
            this.btnMoveToBannedList.Click += new System.EventHandler(this.btnMoveToBannedList_Click);
            // 
            // bannedToolStrip
            // 
            this.bannedToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.bannedToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripSeparator4,
            this.bannedSelectALLtsButton,
            this.btnMoveToAllowedList});
            this.bannedToolStrip.Location = new System.Drawing.Point(0, 0);
            this.bannedToolStrip.Name = "bannedToolStrip";
            this.bannedToolStrip.Size = new System.Drawing.Size(329, 25);
            this.bannedToolStrip.TabIndex = 1;
            this.bannedToolStrip.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(104, 22);
            this.toolStripLabel2.Text = "Banned Country List";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // bannedSelectALLtsButton
            // 
            this.bannedSelectALLtsButton.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.bannedSelectALLtsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bannedSelectALLtsButton.Name = "bannedSelectALLtsButton";
            this.bannedSelectALLtsButton.Size = new System.Drawing.Size(70, 22);
            this.bannedSelectALLtsButton.Text = "Select All";
            this.bannedSelectALLtsButton.ToolTipText = "Select All";
            this.bannedSelectALLtsButton.Click += new System.EventHandler(this.bannedSelectALLtsButton_Click);
            // 
            // btnMoveToAllowedList
            // 
            this.btnMoveToAllowedList.Image = global::TALDAREN.XEFilterMan.Properties.Resources.larrow;
            this.btnMoveToAllowedList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveToAllowedList.Name = "btnMoveToAllowedList";
            this.btnMoveToAllowedList.Size = new System.Drawing.Size(52, 22);
            this.btnMoveToAllowedList.Text = "Allow";
            this.btnMoveToAllowedList.Click += new System.EventHandler(this.btnMoveToAllowedList_Click);
            // 
            // tabPageWhiteList
            // 
            this.tabPageWhiteList.Controls.Add(this.splitContWL);
            this.tabPageWhiteList.Location = new System.Drawing.Point(4, 28);
            this.tabPageWhiteList.Name = "tabPageWhiteList";
            this.tabPageWhiteList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWhiteList.Size = new System.Drawing.Size(656, 278);
            this.tabPageWhiteList.TabIndex = 5;
            this.tabPageWhiteList.Text = "WhiteList";
            this.tabPageWhiteList.UseVisualStyleBackColor = true;
            // 
            // splitContWL
            // 
            this.splitContWL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContWL.IsSplitterFixed = true;
            this.splitContWL.Location = new System.Drawing.Point(3, 3);
            this.splitContWL.Name = "splitContWL";
            this.splitContWL.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContWL.Panel1
            // 
            this.splitContWL.Panel1.Controls.Add(this.m_txtBoxSingleIP);
            this.splitContWL.Panel1.Controls.Add(this.label21);
            this.splitContWL.Panel1.Controls.Add(this.toolStripContainerSingleIP);
            this.splitContWL.Panel1.Controls.Add(this.dgvSingleIP);
            this.splitContWL.Panel1.Controls.Add(this.m_txtBoxSingleComment);
            this.splitContWL.Panel1.Controls.Add(this.label15);
            this.splitContWL.Panel1.Controls.Add(this.label2);
            this.splitContWL.Panel1.Controls.Add(this.splitter1);
            // 
            // splitContWL.Panel2
            // 
            this.splitContWL.Panel2.Controls.Add(this.m_txtBoxRangeToIP);
            this.splitContWL.Panel2.Controls.Add(this.m_txtBoxRangeFromIP);
            this.splitContWL.Panel2.Controls.Add(this.label22);
            this.splitContWL.Panel2.Controls.Add(this.toolStripContainerRangeIP);
            this.splitContWL.Panel2.Controls.Add(this.label4);
            this.splitContWL.Panel2.Controls.Add(this.m_txtBoxRangeComment);
            this.splitContWL.Panel2.Controls.Add(this.label16);
            this.splitContWL.Panel2.Controls.Add(this.label3);
            this.splitContWL.Panel2.Controls.Add(this.dgvRangeIP);
            this.splitContWL.Panel2.Controls.Add(this.splitter2);
            this.splitContWL.Size = new System.Drawing.Size(650, 272);
            this.splitContWL.SplitterDistance = 128;
            this.splitContWL.TabIndex = 0;
            // 
            // m_txtBoxSingleIP
            // 
            this.m_txtBoxSingleIP.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtBoxSingleIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtBoxSingleIP.Location = new System.Drawing.Point(80, 60);
            this.m_txtBoxSingleIP.MinimumSize = new System.Drawing.Size(136, 20);
            this.m_txtBoxSingleIP.Name = "m_txtBoxSingleIP";
            this.m_txtBoxSingleIP.ReadOnly = false;
            this.m_txtBoxSingleIP.Size = new System.Drawing.Size(136, 20);
            this.m_txtBoxSingleIP.TabIndex = 1;
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Green;
            this.label21.Location = new System.Drawing.Point(10, 40);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(176, 15);
            this.label21.TabIndex = 40;
            this.label21.Text = "Allow single computer";
            // 
            // toolStripContainerSingleIP
            // 
            // 
            // toolStripContainerSingleIP.BottomToolStripPanel
            // 
            this.toolStripContainerSingleIP.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainerSingleIP.ContentPanel
            // 
            this.toolStripContainerSingleIP.ContentPanel.Size = new System.Drawing.Size(334, 30);
            this.toolStripContainerSingleIP.LeftToolStripPanelVisible = false;
            this.toolStripContainerSingleIP.Location = new System.Drawing.Point(0, 3);
            this.toolStripContainerSingleIP.Name = "toolStripContainerSingleIP";
            this.toolStripContainerSingleIP.RightToolStripPanelVisible = false;
            this.toolStripContainerSingleIP.Size = new System.Drawing.Size(334, 30);
            this.toolStripContainerSingleIP.TabIndex = 39;
            this.toolStripContainerSingleIP.Text = "toolStripContainer1";
            // 
            // toolStripContainerSingleIP.TopToolStripPanel
            // 
            this.toolStripContainerSingleIP.TopToolStripPanel.Controls.Add(this.toolStripWLSingleIP);
            this.toolStripContainerSingleIP.TopToolStripPanelVisible = false;
            // 
            // toolStripWLSingleIP
            // 
            this.toolStripWLSingleIP.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripWLSingleIP.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripWLSingleIP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnAddSingleIP,
            this.toolStripBtnDeleteSingleIP,
            this.toolStripBtnModifySingleIP,
            this.toolStripBtnClearSingleIP});
            this.toolStripWLSingleIP.Location = new System.Drawing.Point(3, 0);
            this.toolStripWLSingleIP.Name = "toolStripWLSingleIP";
            this.toolStripWLSingleIP.Size = new System.Drawing.Size(218, 25);
            this.toolStripWLSingleIP.TabIndex = 0;
            // 
            // toolStripBtnAddSingleIP
            // 
            this.toolStripBtnAddSingleIP.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnAddSingleIP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAddSingleIP.Name = "toolStripBtnAddSingleIP";
            this.toolStripBtnAddSingleIP.Size = new System.Drawing.Size(46, 22);
            this.toolStripBtnAddSingleIP.Text = "Add";
            this.toolStripBtnAddSingleIP.Click += new System.EventHandler(this.toolStripBtnAddSingleIP_Click);
            // 
            // toolStripBtnDeleteSingleIP
            // 
            this.toolStripBtnDeleteSingleIP.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnDeleteSingleIP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDeleteSingleIP.Name = "toolStripBtnDeleteSingleIP";
            this.toolStripBtnDeleteSingleIP.Size = new System.Drawing.Size(58, 22);
            this.toolStripBtnDeleteSingleIP.Text = "Delete";
            this.toolStripBtnDeleteSingleIP.Click += new System.EventHandler(this.toolStripBtnDeleteSingleIP_Click);
            // 
            // toolStripBtnModifySingleIP
            // 
            this.toolStripBtnModifySingleIP.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnModifySingleIP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnModifySingleIP.Name = "toolStripBtnModifySingleIP";
            this.toolStripBtnModifySingleIP.Size = new System.Drawing.Size(59, 22);
            this.toolStripBtnModifySingleIP.Text = "Modify";
            this.toolStripBtnModifySingleIP.Click += new System.EventHandler(this.toolStripBtnModifySingleIP_Click);
            // 
            // toolStripBtnClearSingleIP
            // 
            this.toolStripBtnClearSingleIP.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnClearSingleIP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnClearSingleIP.Name = "toolStripBtnClearSingleIP";
            this.toolStripBtnClearSingleIP.Size = new System.Drawing.Size(52, 22);
            this.toolStripBtnClearSingleIP.Text = "Clear";
            this.toolStripBtnClearSingleIP.Click += new System.EventHandler(this.toolStripBtnClearSingleIP_Click);
            // 
            // dgvSingleIP
            // 
            this.dgvSingleIP.AllowUserToAddRows = false;
            this.dgvSingleIP.AllowUserToDeleteRows = false;
            this.dgvSingleIP.AllowUserToResizeColumns = false;
            this.dgvSingleIP.AllowUserToResizeRows = false;
            this.dgvSingleIP.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSingleIP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSingleIP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fr,
            this.rem});
            this.dgvSingleIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSingleIP.Location = new System.Drawing.Point(334, 0);
            this.dgvSingleIP.MultiSelect = false;
            this.dgvSingleIP.Name = "dgvSingleIP";
            this.dgvSingleIP.ReadOnly = true;
            this.dgvSingleIP.RowHeadersVisible = false;
            this.dgvSingleIP.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSingleIP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSingleIP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSingleIP.Size = new System.Drawing.Size(316, 128);
            this.dgvSingleIP.TabIndex = 38;
            this.dgvSingleIP.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSingleIP_RowEnter);
            this.dgvSingleIP.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvSingleIP_SortCompare);
            // 
            // fr
            // 
            this.fr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.fr.FillWeight = 64.3459F;
            this.fr.HeaderText = "IP Address";
            this.fr.Name = "fr";
            this.fr.ReadOnly = true;
            this.fr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.fr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // rem
            // 
            this.rem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.rem.FillWeight = 146.9231F;
            this.rem.HeaderText = "Comment";
            this.rem.Name = "rem";
            this.rem.ReadOnly = true;
            this.rem.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.rem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_txtBoxSingleComment
            // 
            this.m_txtBoxSingleComment.Location = new System.Drawing.Point(80, 86);
            this.m_txtBoxSingleComment.Name = "m_txtBoxSingleComment";
            this.m_txtBoxSingleComment.Size = new System.Drawing.Size(228, 20);
            this.m_txtBoxSingleComment.TabIndex = 2;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 90);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 13);
            this.label15.TabIndex = 36;
            this.label15.Text = "Comment:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 35;
            this.label2.Text = "IP address:";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(334, 128);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // m_txtBoxRangeToIP
            // 
            this.m_txtBoxRangeToIP.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtBoxRangeToIP.Location = new System.Drawing.Point(188, 79);
            this.m_txtBoxRangeToIP.MinimumSize = new System.Drawing.Size(136, 20);
            this.m_txtBoxRangeToIP.Name = "m_txtBoxRangeToIP";
            this.m_txtBoxRangeToIP.ReadOnly = false;
            this.m_txtBoxRangeToIP.Size = new System.Drawing.Size(136, 20);
            this.m_txtBoxRangeToIP.TabIndex = 4;
            // 
            // m_txtBoxRangeFromIP
            // 
            this.m_txtBoxRangeFromIP.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtBoxRangeFromIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtBoxRangeFromIP.Location = new System.Drawing.Point(46, 79);
            this.m_txtBoxRangeFromIP.MinimumSize = new System.Drawing.Size(136, 20);
            this.m_txtBoxRangeFromIP.Name = "m_txtBoxRangeFromIP";
            this.m_txtBoxRangeFromIP.ReadOnly = false;
            this.m_txtBoxRangeFromIP.Size = new System.Drawing.Size(136, 20);
            this.m_txtBoxRangeFromIP.TabIndex = 3;
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label22.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Green;
            this.label22.Location = new System.Drawing.Point(10, 40);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(176, 15);
            this.label22.TabIndex = 53;
            this.label22.Text = "Allow group of computers";
            // 
            // toolStripContainerRangeIP
            // 
            // 
            // toolStripContainerRangeIP.BottomToolStripPanel
            // 
            this.toolStripContainerRangeIP.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainerRangeIP.ContentPanel
            // 
            this.toolStripContainerRangeIP.ContentPanel.Size = new System.Drawing.Size(331, 30);
            this.toolStripContainerRangeIP.LeftToolStripPanelVisible = false;
            this.toolStripContainerRangeIP.Location = new System.Drawing.Point(0, 3);
            this.toolStripContainerRangeIP.Name = "toolStripContainerRangeIP";
            this.toolStripContainerRangeIP.RightToolStripPanelVisible = false;
            this.toolStripContainerRangeIP.Size = new System.Drawing.Size(331, 30);
            this.toolStripContainerRangeIP.TabIndex = 52;
            this.toolStripContainerRangeIP.Text = "toolStripContainer2";
            // 
            // toolStripContainerRangeIP.TopToolStripPanel
            // 
            this.toolStripContainerRangeIP.TopToolStripPanel.Controls.Add(this.toolStripWLRangeIP);
            this.toolStripContainerRangeIP.TopToolStripPanelVisible = false;
            // 
            // toolStripWLRangeIP
            // 
            this.toolStripWLRangeIP.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripWLRangeIP.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripWLRangeIP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnAddRangeIP,
            this.toolStripBtnDeleteRangeIP,
            this.toolStripBtnModifyRangeIP,
            this.toolStripBtnClearRangeIP});
            this.toolStripWLRangeIP.Location = new System.Drawing.Point(3, 0);
            this.toolStripWLRangeIP.Name = "toolStripWLRangeIP";
            this.toolStripWLRangeIP.Size = new System.Drawing.Size(218, 25);
            this.toolStripWLRangeIP.TabIndex = 0;
            // 
            // toolStripBtnAddRangeIP
            // 
            this.toolStripBtnAddRangeIP.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnAddRangeIP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAddRangeIP.Name = "toolStripBtnAddRangeIP";
            this.toolStripBtnAddRangeIP.Size = new System.Drawing.Size(46, 22);
            this.toolStripBtnAddRangeIP.Text = "Add";
            this.toolStripBtnAddRangeIP.Click += new System.EventHandler(this.toolStripBtnAddRangeIP_Click);
            // 
            // toolStripBtnDeleteRangeIP
            // 
            this.toolStripBtnDeleteRangeIP.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnDeleteRangeIP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDeleteRangeIP.Name = "toolStripBtnDeleteRangeIP";
            this.toolStripBtnDeleteRangeIP.Size = new System.Drawing.Size(58, 22);
            this.toolStripBtnDeleteRangeIP.Text = "Delete";
            this.toolStripBtnDeleteRangeIP.Click += new System.EventHandler(this.toolStripBtnDeleteRangeIP_Click);
            // 
            // toolStripBtnModifyRangeIP
            // 
            this.toolStripBtnModifyRangeIP.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnModifyRangeIP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnModifyRangeIP.Name = "toolStripBtnModifyRangeIP";
            this.toolStripBtnModifyRangeIP.Size = new System.Drawing.Size(59, 22);
            this.toolStripBtnModifyRangeIP.Text = "Modify";
            this.toolStripBtnModifyRangeIP.Click += new System.EventHandler(this.toolStripBtnModifyRangeIP_Click);
            // 
            // toolStripBtnClearRangeIP
            // 
            this.toolStripBtnClearRangeIP.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnClearRangeIP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnClearRangeIP.Name = "toolStripBtnClearRangeIP";
            this.toolStripBtnClearRangeIP.Size = new System.Drawing.Size(52, 22);
            this.toolStripBtnClearRangeIP.Text = "Clear";
            this.toolStripBtnClearRangeIP.Click += new System.EventHandler(this.toolStripBtnClearRangeIP_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(185, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 48;
            this.label4.Text = "To IP:";
            // 
            // m_txtBoxRangeComment
            // 
            this.m_txtBoxRangeComment.Location = new System.Drawing.Point(46, 116);
            this.m_txtBoxRangeComment.Name = "m_txtBoxRangeComment";
            this.m_txtBoxRangeComment.Size = new System.Drawing.Size(278, 20);
            this.m_txtBoxRangeComment.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(42, 103);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 13);
            this.label16.TabIndex = 45;
            this.label16.Text = "Comment:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 44;
            this.label3.Text = "From IP:";
            // 
            // dgvRangeIP
            // 
            this.dgvRangeIP.AllowUserToAddRows = false;
            this.dgvRangeIP.AllowUserToDeleteRows = false;
            this.dgvRangeIP.AllowUserToResizeColumns = false;
            this.dgvRangeIP.AllowUserToResizeRows = false;
            this.dgvRangeIP.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRangeIP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRangeIP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFrom,
            this.colTo,
            this.colRem});
            this.dgvRangeIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRangeIP.Location = new System.Drawing.Point(334, 0);
            this.dgvRangeIP.MultiSelect = false;
            this.dgvRangeIP.Name = "dgvRangeIP";
            this.dgvRangeIP.ReadOnly = true;
            this.dgvRangeIP.RowHeadersVisible = false;
            this.dgvRangeIP.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvRangeIP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRangeIP.Size = new System.Drawing.Size(316, 140);
            this.dgvRangeIP.TabIndex = 27;
            this.dgvRangeIP.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRange_RowEnter);
            this.dgvRangeIP.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvRangeIP_SortCompare);
            // 
            // colFrom
            // 
            this.colFrom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colFrom.FillWeight = 157.9771F;
            this.colFrom.HeaderText = "IP From";
            this.colFrom.Name = "colFrom";
            this.colFrom.ReadOnly = true;
            this.colFrom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colTo
            // 
            this.colTo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colTo.FillWeight = 101.4315F;
            this.colTo.HeaderText = "IP To";
            this.colTo.Name = "colTo";
            this.colTo.ReadOnly = true;
            this.colTo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRem
            // 
            this.colRem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRem.FillWeight = 51.80633F;
            this.colRem.HeaderText = "Comment";
            this.colRem.Name = "colRem";
            this.colRem.ReadOnly = true;
            this.colRem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(0, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(334, 140);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // tabPageBlackList
            // 
            this.tabPageBlackList.Controls.Add(this.splitContBL);
            this.tabPageBlackList.Location = new System.Drawing.Point(4, 28);
            this.tabPageBlackList.Name = "tabPageBlackList";
            this.tabPageBlackList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBlackList.Size = new System.Drawing.Size(656, 278);
            this.tabPageBlackList.TabIndex = 6;
            this.tabPageBlackList.Text = "BlackList";
            this.tabPageBlackList.UseVisualStyleBackColor = true;
            // 
            // splitContBL
            // 
            this.splitContBL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContBL.IsSplitterFixed = true;
            this.splitContBL.Location = new System.Drawing.Point(3, 3);
            this.splitContBL.Name = "splitContBL";
            this.splitContBL.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContBL.Panel1
            // 
            this.splitContBL.Panel1.Controls.Add(this.m_txtBoxBL_SingleIP);
            this.splitContBL.Panel1.Controls.Add(this.label24);
            this.splitContBL.Panel1.Controls.Add(this.m_txtBoxBL_SingleComment);
            this.splitContBL.Panel1.Controls.Add(this.label1);
            this.splitContBL.Panel1.Controls.Add(this.label5);
            this.splitContBL.Panel1.Controls.Add(this.dgvBlackListSingleIP);
            this.splitContBL.Panel1.Controls.Add(this.toolStripContSingleBL);
            this.splitContBL.Panel1.Controls.Add(this.splitter3);
            // 
            // splitContBL.Panel2
            // 
            this.splitContBL.Panel2.Controls.Add(this.m_txtBoxBL_RangeTO);
            this.splitContBL.Panel2.Controls.Add(this.m_txtBoxBL_RangeFR);
            this.splitContBL.Panel2.Controls.Add(this.label23);
            this.splitContBL.Panel2.Controls.Add(this.dgvBlackListRangeIP);
            this.splitContBL.Panel2.Controls.Add(this.label17);
            this.splitContBL.Panel2.Controls.Add(this.m_txtBoxBL_RangeREM);
            this.splitContBL.Panel2.Controls.Add(this.label18);
            this.splitContBL.Panel2.Controls.Add(this.label19);
            this.splitContBL.Panel2.Controls.Add(this.toolStripContBLRange);
            this.splitContBL.Panel2.Controls.Add(this.splitter4);
            this.splitContBL.Size = new System.Drawing.Size(650, 272);
            this.splitContBL.SplitterDistance = 128;
            this.splitContBL.TabIndex = 0;
            // 
            // m_txtBoxBL_SingleIP
            // 
            this.m_txtBoxBL_SingleIP.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtBoxBL_SingleIP.Location = new System.Drawing.Point(80, 60);
            this.m_txtBoxBL_SingleIP.MinimumSize = new System.Drawing.Size(136, 20);
            this.m_txtBoxBL_SingleIP.Name = "m_txtBoxBL_SingleIP";
            this.m_txtBoxBL_SingleIP.ReadOnly = false;
            this.m_txtBoxBL_SingleIP.Size = new System.Drawing.Size(136, 20);
            this.m_txtBoxBL_SingleIP.TabIndex = 1;
            // 
            // label24
            // 
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label24.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Red;
            this.label24.Location = new System.Drawing.Point(10, 40);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(176, 15);
            this.label24.TabIndex = 46;
            this.label24.Text = "Ban single computer";
            // 
            // m_txtBoxBL_SingleComment
            // 
            this.m_txtBoxBL_SingleComment.Location = new System.Drawing.Point(80, 86);
            this.m_txtBoxBL_SingleComment.Name = "m_txtBoxBL_SingleComment";
            this.m_txtBoxBL_SingleComment.Size = new System.Drawing.Size(228, 20);
            this.m_txtBoxBL_SingleComment.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 45;
            this.label1.Text = "Comment:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 44;
            this.label5.Text = "IP address:";
            // 
            // dgvBlackListSingleIP
            // 
            this.dgvBlackListSingleIP.AllowUserToAddRows = false;
            this.dgvBlackListSingleIP.AllowUserToDeleteRows = false;
            this.dgvBlackListSingleIP.AllowUserToResizeColumns = false;
            this.dgvBlackListSingleIP.AllowUserToResizeRows = false;
            this.dgvBlackListSingleIP.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBlackListSingleIP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBlackListSingleIP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fr_bl_single,
            this.rem_bl_single});
            this.dgvBlackListSingleIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBlackListSingleIP.Location = new System.Drawing.Point(334, 0);
            this.dgvBlackListSingleIP.MultiSelect = false;
            this.dgvBlackListSingleIP.Name = "dgvBlackListSingleIP";
            this.dgvBlackListSingleIP.ReadOnly = true;
            this.dgvBlackListSingleIP.RowHeadersVisible = false;
            this.dgvBlackListSingleIP.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvBlackListSingleIP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvBlackListSingleIP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBlackListSingleIP.Size = new System.Drawing.Size(316, 128);
            this.dgvBlackListSingleIP.TabIndex = 41;
            this.dgvBlackListSingleIP.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBlackListSingleIP_RowEnter);
            this.dgvBlackListSingleIP.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvSingleBLIP_SortCompare);
            // 
            // fr_bl_single
            // 
            this.fr_bl_single.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.fr_bl_single.FillWeight = 64.3459F;
            this.fr_bl_single.HeaderText = "IP Address";
            this.fr_bl_single.Name = "fr_bl_single";
            this.fr_bl_single.ReadOnly = true;
            this.fr_bl_single.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.fr_bl_single.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // rem_bl_single
            // 
            this.rem_bl_single.FillWeight = 146.9231F;
            this.rem_bl_single.HeaderText = "Comment";
            this.rem_bl_single.Name = "rem_bl_single";
            this.rem_bl_single.ReadOnly = true;
            this.rem_bl_single.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.rem_bl_single.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // toolStripContSingleBL
            // 
            // 
            // toolStripContSingleBL.BottomToolStripPanel
            // 
            this.toolStripContSingleBL.BottomToolStripPanelVisible = false;
            // 
            // toolStripContSingleBL.ContentPanel
            // 
            this.toolStripContSingleBL.ContentPanel.Size = new System.Drawing.Size(334, 30);
            this.toolStripContSingleBL.LeftToolStripPanelVisible = false;
            this.toolStripContSingleBL.Location = new System.Drawing.Point(0, 3);
            this.toolStripContSingleBL.Name = "toolStripContSingleBL";
            this.toolStripContSingleBL.RightToolStripPanelVisible = false;
            this.toolStripContSingleBL.Size = new System.Drawing.Size(334, 30);
            this.toolStripContSingleBL.TabIndex = 40;
            this.toolStripContSingleBL.Text = "toolStripContainer1";
            // 
            // toolStripContSingleBL.TopToolStripPanel
            // 
            this.toolStripContSingleBL.TopToolStripPanel.Controls.Add(this.toolStripBLSingleIP);
            this.toolStripContSingleBL.TopToolStripPanelVisible = false;
            // 
            // toolStripBLSingleIP
            // 
            this.toolStripBLSingleIP.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripBLSingleIP.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBLSingleIP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnBLSingleADD,
            this.toolStripBtnBLSingleDEL,
            this.toolStripBtnBLSingleMOD,
            this.toolStripBtnBLSingleCLR});
            this.toolStripBLSingleIP.Location = new System.Drawing.Point(3, 0);
            this.toolStripBLSingleIP.Name = "toolStripBLSingleIP";
            this.toolStripBLSingleIP.Size = new System.Drawing.Size(218, 25);
            this.toolStripBLSingleIP.TabIndex = 0;
            // 
            // toolStripBtnBLSingleADD
            // 
            this.toolStripBtnBLSingleADD.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnBLSingleADD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnBLSingleADD.Name = "toolStripBtnBLSingleADD";
            this.toolStripBtnBLSingleADD.Size = new System.Drawing.Size(46, 22);
            this.toolStripBtnBLSingleADD.Text = "Add";
            this.toolStripBtnBLSingleADD.Click += new System.EventHandler(this.toolStripBtnBLSingleADD_Click);
            // 
            // toolStripBtnBLSingleDEL
            // 
            this.toolStripBtnBLSingleDEL.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnBLSingleDEL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnBLSingleDEL.Name = "toolStripBtnBLSingleDEL";
            this.toolStripBtnBLSingleDEL.Size = new System.Drawing.Size(58, 22);
            this.toolStripBtnBLSingleDEL.Text = "Delete";
            this.toolStripBtnBLSingleDEL.Click += new System.EventHandler(this.toolStripBtnBLSingleDEL_Click);
            // 
            // toolStripBtnBLSingleMOD
            // 
            this.toolStripBtnBLSingleMOD.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnBLSingleMOD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnBLSingleMOD.Name = "toolStripBtnBLSingleMOD";
            this.toolStripBtnBLSingleMOD.Size = new System.Drawing.Size(59, 22);
            this.toolStripBtnBLSingleMOD.Text = "Modify";
            this.toolStripBtnBLSingleMOD.Click += new System.EventHandler(this.toolStripBtnBLSingleMOD_Click);
            // 
            // toolStripBtnBLSingleCLR
            // 
            this.toolStripBtnBLSingleCLR.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnBLSingleCLR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnBLSingleCLR.Name = "toolStripBtnBLSingleCLR";
            this.toolStripBtnBLSingleCLR.Size = new System.Drawing.Size(52, 22);
            this.toolStripBtnBLSingleCLR.Text = "Clear";
            this.toolStripBtnBLSingleCLR.Click += new System.EventHandler(this.toolStripBtnBLSingleCLR_Click);
            // 
            // splitter3
            // 
            this.splitter3.Location = new System.Drawing.Point(0, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(334, 128);
            this.splitter3.TabIndex = 0;
            this.splitter3.TabStop = false;
            // 
            // m_txtBoxBL_RangeTO
            // 
            this.m_txtBoxBL_RangeTO.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtBoxBL_RangeTO.Location = new System.Drawing.Point(188, 79);
            this.m_txtBoxBL_RangeTO.MinimumSize = new System.Drawing.Size(136, 20);
            this.m_txtBoxBL_RangeTO.Name = "m_txtBoxBL_RangeTO";
            this.m_txtBoxBL_RangeTO.ReadOnly = false;
            this.m_txtBoxBL_RangeTO.Size = new System.Drawing.Size(136, 20);
            this.m_txtBoxBL_RangeTO.TabIndex = 4;
            // 
            // m_txtBoxBL_RangeFR
            // 
            this.m_txtBoxBL_RangeFR.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtBoxBL_RangeFR.Location = new System.Drawing.Point(46, 79);
            this.m_txtBoxBL_RangeFR.MinimumSize = new System.Drawing.Size(136, 20);
            this.m_txtBoxBL_RangeFR.Name = "m_txtBoxBL_RangeFR";
            this.m_txtBoxBL_RangeFR.ReadOnly = false;
            this.m_txtBoxBL_RangeFR.Size = new System.Drawing.Size(136, 20);
            this.m_txtBoxBL_RangeFR.TabIndex = 3;
            // 
            // label23
            // 
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label23.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Location = new System.Drawing.Point(10, 40);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(176, 15);
            this.label23.TabIndex = 56;
            this.label23.Text = "Ban group of computers";
            // 
            // dgvBlackListRangeIP
            // 
            this.dgvBlackListRangeIP.AllowUserToAddRows = false;
            this.dgvBlackListRangeIP.AllowUserToDeleteRows = false;
            this.dgvBlackListRangeIP.AllowUserToResizeColumns = false;
            this.dgvBlackListRangeIP.AllowUserToResizeRows = false;
            this.dgvBlackListRangeIP.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBlackListRangeIP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBlackListRangeIP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fr_bl_range,
            this.to_bl_range,
            this.rem_bl_range});
            this.dgvBlackListRangeIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBlackListRangeIP.Location = new System.Drawing.Point(334, 0);
            this.dgvBlackListRangeIP.MultiSelect = false;
            this.dgvBlackListRangeIP.Name = "dgvBlackListRangeIP";
            this.dgvBlackListRangeIP.ReadOnly = true;
            this.dgvBlackListRangeIP.RowHeadersVisible = false;
            this.dgvBlackListRangeIP.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvBlackListRangeIP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBlackListRangeIP.Size = new System.Drawing.Size(316, 140);
            this.dgvBlackListRangeIP.TabIndex = 55;
            this.dgvBlackListRangeIP.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRangeIPBL_RowEnter);
            this.dgvBlackListRangeIP.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvRangeIPBL_SortCompare);
            // 
            // fr_bl_range
            // 
            this.fr_bl_range.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.fr_bl_range.FillWeight = 97.41453F;
            this.fr_bl_range.HeaderText = "IP From";
            this.fr_bl_range.Name = "fr_bl_range";
            this.fr_bl_range.ReadOnly = true;
            this.fr_bl_range.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // to_bl_range
            // 
            this.to_bl_range.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.to_bl_range.FillWeight = 91.37056F;
            this.to_bl_range.HeaderText = "IP To";
            this.to_bl_range.Name = "to_bl_range";
            this.to_bl_range.ReadOnly = true;
            this.to_bl_range.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // rem_bl_range
            // 
            this.rem_bl_range.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.rem_bl_range.FillWeight = 111.2149F;
            this.rem_bl_range.HeaderText = "Comment";
            this.rem_bl_range.Name = "rem_bl_range";
            this.rem_bl_range.ReadOnly = true;
            this.rem_bl_range.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(185, 63);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(36, 13);
            this.label17.TabIndex = 54;
            this.label17.Text = "To IP:";
            // 
            // m_txtBoxBL_RangeREM
            // 
            this.m_txtBoxBL_RangeREM.Location = new System.Drawing.Point(46, 116);
            this.m_txtBoxBL_RangeREM.Name = "m_txtBoxBL_RangeREM";
            this.m_txtBoxBL_RangeREM.Size = new System.Drawing.Size(278, 20);
            this.m_txtBoxBL_RangeREM.TabIndex = 5;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(42, 103);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 13);
            this.label18.TabIndex = 53;
            this.label18.Text = "Comment:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(43, 63);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(46, 13);
            this.label19.TabIndex = 52;
            this.label19.Text = "From IP:";
            // 
            // toolStripContBLRange
            // 
            // 
            // toolStripContBLRange.BottomToolStripPanel
            // 
            this.toolStripContBLRange.BottomToolStripPanelVisible = false;
            // 
            // toolStripContBLRange.ContentPanel
            // 
            this.toolStripContBLRange.ContentPanel.Size = new System.Drawing.Size(334, 30);
            this.toolStripContBLRange.LeftToolStripPanelVisible = false;
            this.toolStripContBLRange.Location = new System.Drawing.Point(0, 3);
            this.toolStripContBLRange.Name = "toolStripContBLRange";
            this.toolStripContBLRange.RightToolStripPanelVisible = false;
            this.toolStripContBLRange.Size = new System.Drawing.Size(334, 30);
            this.toolStripContBLRange.TabIndex = 41;
            this.toolStripContBLRange.Text = "toolStripContainer1";
            // 
            // toolStripContBLRange.TopToolStripPanel
            // 
            this.toolStripContBLRange.TopToolStripPanel.Controls.Add(this.toolStripBLRangeIP);
            this.toolStripContBLRange.TopToolStripPanelVisible = false;
            // 
            // toolStripBLRangeIP
            // 
            this.toolStripBLRangeIP.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripBLRangeIP.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBLRangeIP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnBLRangeADD,
            this.toolStripBtnBLRangeDEL,
            this.toolStripBtnBLRangeMOD,
            this.toolStripBtnBLRangeCLR});
            this.toolStripBLRangeIP.Location = new System.Drawing.Point(3, 0);
            this.toolStripBLRangeIP.Name = "toolStripBLRangeIP";
            this.toolStripBLRangeIP.Size = new System.Drawing.Size(218, 25);
            this.toolStripBLRangeIP.TabIndex = 0;
            // 
            // toolStripBtnBLRangeADD
            // 
            this.toolStripBtnBLRangeADD.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnBLRangeADD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnBLRangeADD.Name = "toolStripBtnBLRangeADD";
            this.toolStripBtnBLRangeADD.Size = new System.Drawing.Size(46, 22);
            this.toolStripBtnBLRangeADD.Text = "Add";
            this.toolStripBtnBLRangeADD.Click += new System.EventHandler(this.toolStripBtnBLRangeADD_Click);
            // 
            // toolStripBtnBLRangeDEL
            // 
            this.toolStripBtnBLRangeDEL.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnBLRangeDEL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnBLRangeDEL.Name = "toolStripBtnBLRangeDEL";
            this.toolStripBtnBLRangeDEL.Size = new System.Drawing.Size(58, 22);
            this.toolStripBtnBLRangeDEL.Text = "Delete";
            this.toolStripBtnBLRangeDEL.Click += new System.EventHandler(this.toolStripBtnBLRangeDEL_Click);
            // 
            // toolStripBtnBLRangeMOD
            // 
            this.toolStripBtnBLRangeMOD.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnBLRangeMOD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnBLRangeMOD.Name = "toolStripBtnBLRangeMOD";
            this.toolStripBtnBLRangeMOD.Size = new System.Drawing.Size(59, 22);
            this.toolStripBtnBLRangeMOD.Text = "Modify";
            this.toolStripBtnBLRangeMOD.Click += new System.EventHandler(this.toolStripBtnBLRangeMOD_Click);
            // 
            // toolStripBtnBLRangeCLR
            // 
            this.toolStripBtnBLRangeCLR.Image = global::TALDAREN.XEFilterMan.Properties.Resources.add;
            this.toolStripBtnBLRangeCLR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnBLRangeCLR.Name = "toolStripBtnBLRangeCLR";
            this.toolStripBtnBLRangeCLR.Size = new System.Drawing.Size(52, 22);
            this.toolStripBtnBLRangeCLR.Text = "Clear";
            this.toolStripBtnBLRangeCLR.Click += new System.EventHandler(this.toolStripBtnBLRangeCLR_Click);
            // 
            // splitter4
            // 
            this.splitter4.Location = new System.Drawing.Point(0, 0);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(334, 140);
            this.splitter4.TabIndex = 0;
            this.splitter4.TabStop = false;
            // 
            // tabPageOptions
            // 
            this.tabPageOptions.Controls.Add(this.m_cboxDebugTrace);
            this.tabPageOptions.Controls.Add(this.m_txtBoxResponseCode);
            this.tabPageOptions.Controls.Add(this.label20);
            this.tabPageOptions.Controls.Add(this.m_cBoxEnableLogging);
            this.tabPageOptions.Controls.Add(this.m_udRefreshInterval);
            this.tabPageOptions.Controls.Add(this.label13);
            this.tabPageOptions.Controls.Add(this.m_txtBoxResponse);
            this.tabPageOptions.Controls.Add(this.label6);
            this.tabPageOptions.Location = new System.Drawing.Point(4, 28);
            this.tabPageOptions.Name = "tabPageOptions";
            this.tabPageOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOptions.Size = new System.Drawing.Size(656, 278);
            this.tabPageOptions.TabIndex = 3;
            this.tabPageOptions.Text = "Options";
            this.tabPageOptions.UseVisualStyleBackColor = true;
            // 
            // m_cboxDebugTrace
            // 
            this.m_cboxDebugTrace.AutoSize = true;
            this.m_cboxDebugTrace.Location = new System.Drawing.Point(198, 116);
            this.m_cboxDebugTrace.Name = "m_cboxDebugTrace";
            this.m_cboxDebugTrace.Size = new System.Drawing.Size(377, 17);
            this.m_cboxDebugTrace.TabIndex = 4;
            this.m_cboxDebugTrace.Text = "Enable debug trace.  Change takes effect the next time the program is run.";
            this.m_cboxDebugTrace.UseVisualStyleBackColor = true;
            this.m_cboxDebugTrace.Visible = false;
            this.m_cboxDebugTrace.CheckedChanged += new System.EventHandler(this.EnableDebugTrace_Checked);
            // 
            // m_txtBoxResponseCode
            // 
            this.m_txtBoxResponseCode.Location = new System.Drawing.Point(198, 54);
            this.m_txtBoxResponseCode.Name = "m_txtBoxResponseCode";
            this.m_txtBoxResponseCode.Size = new System.Drawing.Size(82, 20);
            this.m_txtBoxResponseCode.TabIndex = 2;
            this.m_txtBoxResponseCode.TextChanged += new System.EventHandler(this.SMTPResponseChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(18, 61);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(142, 13);
            this.label20.TabIndex = 6;
            this.label20.Text = "SMTP response code value:";
            // 
            // m_cBoxEnableLogging
            // 
            this.m_cBoxEnableLogging.AutoSize = true;
            this.m_cBoxEnableLogging.Location = new System.Drawing.Point(198, 143);
            this.m_cBoxEnableLogging.Name = "m_cBoxEnableLogging";
            this.m_cBoxEnableLogging.Size = new System.Drawing.Size(197, 17);
            this.m_cBoxEnableLogging.TabIndex = 5;
            this.m_cBoxEnableLogging.Text = "Enable logging for each connection.";
            this.m_cBoxEnableLogging.UseVisualStyleBackColor = true;
            this.m_cBoxEnableLogging.Visible = false;
            this.m_cBoxEnableLogging.CheckedChanged += new System.EventHandler(this.cbEnableLogging_Click);
            // 
            // m_udRefreshInterval
            // 
            this.m_udRefreshInterval.Location = new System.Drawing.Point(198, 84);
            this.m_udRefreshInterval.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.m_udRefreshInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_udRefreshInterval.Name = "m_udRefreshInterval";
            this.m_udRefreshInterval.Size = new System.Drawing.Size(82, 20);
            this.m_udRefreshInterval.TabIndex = 3;
            this.m_udRefreshInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.m_udRefreshInterval.ValueChanged += new System.EventHandler(this.nudRefreshInterval_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(18, 89);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(169, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Statistics refresh interval (minutes):";
            // 
            // m_txtBoxResponse
            // 
            this.m_txtBoxResponse.Location = new System.Drawing.Point(198, 27);
            this.m_txtBoxResponse.Name = "m_txtBoxResponse";
            this.m_txtBoxResponse.Size = new System.Drawing.Size(426, 20);
            this.m_txtBoxResponse.TabIndex = 1;
            this.m_txtBoxResponse.TextChanged += new System.EventHandler(this.SMTPResponseChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(141, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "SMTP response code string:";
            // 
            // tabPageLicense
            // 
            this.tabPageLicense.Controls.Add(this.groupBox4);
            this.tabPageLicense.Location = new System.Drawing.Point(4, 28);
            this.tabPageLicense.Name = "tabPageLicense";
            this.tabPageLicense.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLicense.Size = new System.Drawing.Size(656, 278);
            this.tabPageLicense.TabIndex = 4;
            this.tabPageLicense.Text = "License";
            this.tabPageLicense.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pictProLogo);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.txtAC);
            this.groupBox4.Controls.Add(this.txtRegEmail);
            this.groupBox4.Controls.Add(this.lblLicenseType);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.btnRegister);
            this.groupBox4.Location = new System.Drawing.Point(8, 23);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(512, 168);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Registration";
            // 
            // pictProLogo
            // 
            this.pictProLogo.Image = global::TALDAREN.XEFilterMan.Properties.Resources.XEFLogo;
            this.pictProLogo.Location = new System.Drawing.Point(406, 24);
            this.pictProLogo.Name = "pictProLogo";
            this.pictProLogo.Size = new System.Drawing.Size(59, 75);
            this.pictProLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictProLogo.TabIndex = 10;
            this.pictProLogo.TabStop = false;
            this.pictProLogo.Visible = false;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(24, 112);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(312, 16);
            this.label10.TabIndex = 8;
            this.label10.Text = "Enter the Activation Code received (including dashes):";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(24, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(320, 16);
            this.label11.TabIndex = 7;
            this.label11.Text = "Registered email address used to purchase XE-Filter:";
            // 
            // txtAC
            // 
            this.txtAC.Location = new System.Drawing.Point(24, 133);
            this.txtAC.Name = "txtAC";
            this.txtAC.Size = new System.Drawing.Size(332, 20);
            this.txtAC.TabIndex = 6;
            this.txtAC.TextChanged += new System.EventHandler(this.txtAC_TextChanged);
            // 
            // txtRegEmail
            // 
            this.txtRegEmail.Location = new System.Drawing.Point(24, 75);
            this.txtRegEmail.Name = "txtRegEmail";
            this.txtRegEmail.Size = new System.Drawing.Size(332, 20);
            this.txtRegEmail.TabIndex = 5;
            this.txtRegEmail.TextChanged += new System.EventHandler(this.txtRegEmail_TextChanged);
            // 
            // lblLicenseType
            // 
            this.lblLicenseType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicenseType.ForeColor = System.Drawing.Color.Red;
            this.lblLicenseType.Location = new System.Drawing.Point(77, 22);
            this.lblLicenseType.Name = "lblLicenseType";
            this.lblLicenseType.Size = new System.Drawing.Size(183, 16);
            this.lblLicenseType.TabIndex = 3;
            this.lblLicenseType.Text = "EVALUATION";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(24, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 16);
            this.label12.TabIndex = 2;
            this.label12.Text = "License:";
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(383, 132);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(104, 23);
            this.btnRegister.TabIndex = 4;
            this.btnRegister.Text = "Register...";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // AllowedCCDataset
            // 
            this.AllowedCCDataset.DataSetName = "NewDataSet";
            this.AllowedCCDataset.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4});
            this.dataTable1.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "cs"}, false)});
            this.dataTable1.TableName = "row";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Country Code";
            this.dataColumn3.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn3.ColumnName = "cs";
            this.dataColumn3.ReadOnly = true;
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Country Name";
            this.dataColumn4.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn4.ColumnName = "cl";
            this.dataColumn4.ReadOnly = true;
            // 
            // BannedCCDataset
            // 
            this.BannedCCDataset.DataSetName = "NewDataSet";
            this.BannedCCDataset.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable2});
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.dataTable2.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "cs"}, true)});
            this.dataTable2.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn1};
            this.dataTable2.TableName = "row";
            // 
            // dataColumn1
            // 
            this.dataColumn1.AllowDBNull = false;
            this.dataColumn1.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn1.ColumnName = "cs";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn2.ColumnName = "cl";
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.helpToolStripMenuItem});
            this.mainMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(664, 24);
            this.mainMenuStrip.TabIndex = 1;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(35, 20);
            this.toolStripMenuItem1.Text = "&File";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(144, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpHowTo,
            this.menuHelpHome,
            this.menuHelpRegisterSeparator,
            this.menuHelpRegister,
            this.menuHelpUpgrade,
            this.menuHelpSupportSeparator,
            this.menuHelpContactSupport,
            this.menuHelpChkForUpdatesSeparator,
            this.menuHelpChkForUpdates,
            this.menuHelpViewLicense,
            this.menuHelpViewSponsors,
            this.menuHelpSubmitComments,
            this.toolStripSeparator2,
            this.aboutIPSelectorToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // menuHelpHowTo
            // 
            this.menuHelpHowTo.Name = "menuHelpHowTo";
            this.menuHelpHowTo.Size = new System.Drawing.Size(200, 22);
            this.menuHelpHowTo.Text = "&How to...";
            this.menuHelpHowTo.Click += new System.EventHandler(this.menuHelpHowTo_Click);
            // 
            // menuHelpHome
            // 
            this.menuHelpHome.Name = "menuHelpHome";
            this.menuHelpHome.Size = new System.Drawing.Size(200, 22);
            this.menuHelpHome.Text = "XE-Filter &website...";
            this.menuHelpHome.Click += new System.EventHandler(this.menuHelpHome_Click);
            // 
            // menuHelpRegisterSeparator
            // 
            this.menuHelpRegisterSeparator.Name = "menuHelpRegisterSeparator";
            this.menuHelpRegisterSeparator.Size = new System.Drawing.Size(197, 6);
            // 
            // menuHelpRegister
            // 
            this.menuHelpRegister.Name = "menuHelpRegister";
            this.menuHelpRegister.Size = new System.Drawing.Size(200, 22);
            this.menuHelpRegister.Text = "&Register...";
            this.menuHelpRegister.Click += new System.EventHandler(this.menuHelpRegister_Click);
            // 
            // menuHelpUpgrade
            // 
            this.menuHelpUpgrade.Name = "menuHelpUpgrade";
            this.menuHelpUpgrade.Size = new System.Drawing.Size(200, 22);
            this.menuHelpUpgrade.Text = "&Upgrade...";
            this.menuHelpUpgrade.Click += new System.EventHandler(this.menuHelpUpgrade_Click);
            // 
            // menuHelpSupportSeparator
            // 
            this.menuHelpSupportSeparator.Name = "menuHelpSupportSeparator";
            this.menuHelpSupportSeparator.Size = new System.Drawing.Size(197, 6);
            // 
            // menuHelpContactSupport
            // 
            this.menuHelpContactSupport.Name = "menuHelpContactSupport";
            this.menuHelpContactSupport.Size = new System.Drawing.Size(200, 22);
            this.menuHelpContactSupport.Text = "&Contact TALDAREN Support...";
            this.menuHelpContactSupport.Click += new System.EventHandler(this.menuHelpContactSupport_Click);
            // 
            // menuHelpChkForUpdatesSeparator
            // 
            this.menuHelpChkForUpdatesSeparator.Name = "menuHelpChkForUpdatesSeparator";
            this.menuHelpChkForUpdatesSeparator.Size = new System.Drawing.Size(197, 6);
            // 
            // menuHelpChkForUpdates
            // 
            this.menuHelpChkForUpdates.Name = "menuHelpChkForUpdates";
            this.menuHelpChkForUpdates.Size = new System.Drawing.Size(200, 22);
            this.menuHelpChkForUpdates.Text = "Chec&k for updates...";
            this.menuHelpChkForUpdates.Click += new System.EventHandler(this.menuHelpChkForUpdates_Click);
            // 
            // menuHelpViewLicense
            // 
            this.menuHelpViewLicense.Name = "menuHelpViewLicense";
            this.menuHelpViewLicense.Size = new System.Drawing.Size(200, 22);
            this.menuHelpViewLicense.Text = "&View license...";
            this.menuHelpViewLicense.Click += new System.EventHandler(this.menuHelpViewLicense_Click);
            // 
            // menuHelpViewSponsors
            // 
            this.menuHelpViewSponsors.Name = "menuHelpViewSponsors";
            this.menuHelpViewSponsors.Size = new System.Drawing.Size(200, 22);
            this.menuHelpViewSponsors.Text = "View &sponsors...";
            this.menuHelpViewSponsors.Click += new System.EventHandler(this.menuHelpViewSponsors_Click);
            // 
            // menuHelpSubmitComments
            // 
            this.menuHelpSubmitComments.Name = "menuHelpSubmitComments";
            this.menuHelpSubmitComments.Size = new System.Drawing.Size(200, 22);
            this.menuHelpSubmitComments.Text = "S&ubmit comments...";
            this.menuHelpSubmitComments.Click += new System.EventHandler(this.menuHelpSubmitComments_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(197, 6);
            // 
            // aboutIPSelectorToolStripMenuItem
            // 
            this.aboutIPSelectorToolStripMenuItem.Name = "aboutIPSelectorToolStripMenuItem";
            this.aboutIPSelectorToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.aboutIPSelectorToolStripMenuItem.Text = "&About XE-Filter";
            this.aboutIPSelectorToolStripMenuItem.Click += new System.EventHandler(this.aboutIPSelectorToolStripMenuItem_Click);
            // 
            // connLogDS
            // 
            this.connLogDS.DataSetName = "NewDataSet";
            this.connLogDS.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable3});
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8});
            this.dataTable3.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "cs"}, true)});
            this.dataTable3.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn5};
            this.dataTable3.TableName = "row";
            // 
            // dataColumn5
            // 
            this.dataColumn5.AllowDBNull = false;
            this.dataColumn5.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn5.ColumnName = "cs";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn6.ColumnName = "cl";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn7.ColumnName = "ac";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn8.ColumnName = "dc";
            // 
            // m_FileWatcher
            // 
            this.m_FileWatcher.EnableRaisingEvents = true;
            this.m_FileWatcher.Filter = "*.xml";
            this.m_FileWatcher.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            this.m_FileWatcher.SynchronizingObject = this;
            this.m_FileWatcher.Changed += new System.IO.FileSystemEventHandler(this.m_FileWatcher_Changed);
            // 
            // pnlInfoBand
            // 
            this.pnlInfoBand.BackColor = System.Drawing.SystemColors.Info;
            this.pnlInfoBand.Controls.Add(this.pnlInfoTextBase);
            this.pnlInfoBand.Controls.Add(this.SponsorWdw);
            this.pnlInfoBand.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInfoBand.Location = new System.Drawing.Point(0, 24);
            this.pnlInfoBand.Name = "pnlInfoBand";
            this.pnlInfoBand.Size = new System.Drawing.Size(664, 160);
            this.pnlInfoBand.TabIndex = 2;
            // 
            // pnlInfoTextBase
            // 
            this.pnlInfoTextBase.Controls.Add(this.linkText);
            this.pnlInfoTextBase.Controls.Add(this.lblTitle);
            this.pnlInfoTextBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfoTextBase.Location = new System.Drawing.Point(160, 0);
            this.pnlInfoTextBase.Name = "pnlInfoTextBase";
            this.pnlInfoTextBase.Size = new System.Drawing.Size(504, 160);
            this.pnlInfoTextBase.TabIndex = 3;
            // 
            // linkText
            // 
            this.linkText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkText.LinkArea = new System.Windows.Forms.LinkArea(243, 5);
            this.linkText.Location = new System.Drawing.Point(0, 52);
            this.linkText.Name = "linkText";
            this.linkText.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.linkText.Size = new System.Drawing.Size(504, 108);
            this.linkText.TabIndex = 1;
            this.linkText.TabStop = true;
            this.linkText.Text = resources.GetString("linkText.Text");
            this.linkText.UseCompatibleTextRendering = true;
            this.linkText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkText_LinkClicked);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Red;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(504, 52);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Unregistered";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SponsorWdw
            // 
            this.SponsorWdw.Dock = System.Windows.Forms.DockStyle.Left;
            this.SponsorWdw.Location = new System.Drawing.Point(0, 0);
            this.SponsorWdw.Margin = new System.Windows.Forms.Padding(0);
            this.SponsorWdw.Name = "SponsorWdw";
            this.SponsorWdw.Size = new System.Drawing.Size(160, 160);
            this.SponsorWdw.TabIndex = 2;
            // 
            // timerStatRefresh
            // 
            this.timerStatRefresh.Interval = 300000;
            this.timerStatRefresh.Tick += new System.EventHandler(this.timerStatRefresh_Tick);
            // 
            // whiteListDS
            // 
            this.whiteListDS.DataSetName = "NewDataSet";
            this.whiteListDS.Tables.AddRange(new System.Data.DataTable[] {
            this.dtWhiteList});
            // 
            // dtWhiteList
            // 
            this.dtWhiteList.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn14});
            this.dtWhiteList.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "fr"}, true)});
            this.dtWhiteList.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn9};
            this.dtWhiteList.TableName = "ip";
            // 
            // dataColumn9
            // 
            this.dataColumn9.AllowDBNull = false;
            this.dataColumn9.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn9.ColumnName = "fr";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn10.ColumnName = "to";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn14.ColumnName = "rem";
            // 
            // blackListDS
            // 
            this.blackListDS.DataSetName = "NewDataSet";
            this.blackListDS.Tables.AddRange(new System.Data.DataTable[] {
            this.dtBlackList});
            // 
            // dtBlackList
            // 
            this.dtBlackList.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13});
            this.dtBlackList.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "fr"}, true)});
            this.dtBlackList.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn11};
            this.dtBlackList.TableName = "ip";
            // 
            // dataColumn11
            // 
            this.dataColumn11.AllowDBNull = false;
            this.dataColumn11.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn11.ColumnName = "fr";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn12.ColumnName = "to";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnMapping = System.Data.MappingType.Attribute;
            this.dataColumn13.ColumnName = "rem";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 494);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.pnlInfoBand);
            this.Controls.Add(this.mainMenuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = XEFMAN_TITLE;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.mainTabControl.ResumeLayout(false);
            this.tabPageStat.ResumeLayout(false);
            this.tabPageStat.PerformLayout();
            this.pnlDataGridBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConnLog)).EndInit();
            this.logToolStrip.ResumeLayout(false);
            this.logToolStrip.PerformLayout();
            this.pnlInfoBase.ResumeLayout(false);
            this.pnlInfoBase.PerformLayout();
            this.pnlTotalBase.ResumeLayout(false);
            this.pnlTotalBase.PerformLayout();
            this.tabPageCountry.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllowed)).EndInit();
            this.allowedContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBanned)).EndInit();
            this.splitCountryInfoBase.Panel1.ResumeLayout(false);
            this.splitCountryInfoBase.Panel1.PerformLayout();
            this.splitCountryInfoBase.Panel2.ResumeLayout(false);
            this.splitCountryInfoBase.Panel2.PerformLayout();
            this.splitCountryInfoBase.ResumeLayout(false);
            this.splitContainerTopCountry.Panel1.ResumeLayout(false);
            this.splitContainerTopCountry.Panel2.ResumeLayout(false);
            this.splitContainerTopCountry.Panel2.PerformLayout();
            this.splitContainerTopCountry.ResumeLayout(false);
            this.allowedToolStrip.ResumeLayout(false);
            this.allowedToolStrip.PerformLayout();
            this.bannedToolStrip.ResumeLayout(false);
            this.bannedToolStrip.PerformLayout();
            this.tabPageWhiteList.ResumeLayout(false);
            this.splitContWL.Panel1.ResumeLayout(false);
            this.splitContWL.Panel1.PerformLayout();
            this.splitContWL.Panel2.ResumeLayout(false);
            this.splitContWL.Panel2.PerformLayout();
            this.splitContWL.ResumeLayout(false);
            this.toolStripContainerSingleIP.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainerSingleIP.TopToolStripPanel.PerformLayout();
            this.toolStripContainerSingleIP.ResumeLayout(false);
            this.toolStripContainerSingleIP.PerformLayout();
            this.toolStripWLSingleIP.ResumeLayout(false);
            this.toolStripWLSingleIP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSingleIP)).EndInit();
            this.toolStripContainerRangeIP.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainerRangeIP.TopToolStripPanel.PerformLayout();
            this.toolStripContainerRangeIP.ResumeLayout(false);
            this.toolStripContainerRangeIP.PerformLayout();
            this.toolStripWLRangeIP.ResumeLayout(false);
            this.toolStripWLRangeIP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRangeIP)).EndInit();
            this.tabPageBlackList.ResumeLayout(false);
            this.splitContBL.Panel1.ResumeLayout(false);
            this.splitContBL.Panel1.PerformLayout();
            this.splitContBL.Panel2.ResumeLayout(false);
            this.splitContBL.Panel2.PerformLayout();
            this.splitContBL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBlackListSingleIP)).EndInit();
            this.toolStripContSingleBL.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContSingleBL.TopToolStripPanel.PerformLayout();
            this.toolStripContSingleBL.ResumeLayout(false);
            this.toolStripContSingleBL.PerformLayout();
            this.toolStripBLSingleIP.ResumeLayout(false);
            this.toolStripBLSingleIP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBlackListRangeIP)).EndInit();
            this.toolStripContBLRange.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContBLRange.TopToolStripPanel.PerformLayout();
            this.toolStripContBLRange.ResumeLayout(false);
            this.toolStripContBLRange.PerformLayout();
            this.toolStripBLRangeIP.ResumeLayout(false);
            this.toolStripBLRangeIP.PerformLayout();
            this.tabPageOptions.ResumeLayout(false);
            this.tabPageOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_udRefreshInterval)).EndInit();
            this.tabPageLicense.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictProLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AllowedCCDataset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BannedCCDataset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connLogDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_FileWatcher)).EndInit();
            this.pnlInfoBand.ResumeLayout(false);
            this.pnlInfoTextBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.whiteListDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtWhiteList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackListDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBlackList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
