/*
 * Backs the license, white list and options pages of the main form, each of which saves only when
 * its own changed flag is set. The white list is read into whiteListDS from an .xsd schema and an
 * .xml data file in AppPath. Rows whose "to" field is "0" are shown as single addresses in
 * dgvSingleIP and all others as ranges in dgvRangeIP, with each grid row's Tag holding its
 * DataRow. Add, modify and delete go through the shared AddSingleIP, AddRangeIP and RemoveIP
 * helpers against dtWhiteList, and SaveWhiteListChanges writes whiteListDS back out. The options
 * page copies values from m_xefConfig and writes them back on save, after which it calls
 * ConfigureTimer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using TALDAREN.Util;
using TALDAREN.IP;

namespace TALDAREN.XEFilterMan
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies the license fields into m_xefConfig only when the page is marked changed. An
        /// empty text box leaves the stored value as it was, so a value cannot be cleared from
        /// here. The flag is reset in either case.
        /// </summary>
        private void SaveLicenseChanges()
        {
            if(m_bLicensePageChanged)
            {
                if (txtRegEmail.Text != "")
                {
                    m_xefConfig.RegisteredEmail = txtRegEmail.Text;
                }
                if (txtAC.Text != "")
                {
                    m_xefConfig.AC = txtAC.Text;
                }
                m_bLicensePageChanged = false;
            }
        }

        private void SortWLDataGridViews()
        {
            dgvSingleIP.Sort(dgvSingleIP.Columns["fr"], ListSortDirection.Ascending);
            dgvRangeIP.Sort(dgvRangeIP.Columns["colFrom"], ListSortDirection.Ascending);
        }

        private void FillWhiteListDatasets()
        {
            string sPath = AppPath;
            // The schema name comes from the data file name by replacing ".xml", so a file named
            // list.xml is paired with list.xsd. Both files are expected in the application folder.
            string sSchemaFilename = IPCountry.WHITELIST_IP_FNAME.Replace(".xml", ".xsd");
            string sSchemaFilePath = String.Format("{0}\\{1}", sPath, sSchemaFilename);
            string sDataFilePath = String.Format("{0}\\{1}", sPath, IPCountry.WHITELIST_IP_FNAME);

            // The schema is loaded before the data so that ReadXml fills the tables it defines.
            whiteListDS.ReadXmlSchema(sSchemaFilePath);
            // ReadXml :
            //      XmlReadMode.Auto reads DiffGram(or incremental changes) or if schema exits reads data into the appropriate tables
            //      without overwriting the current schema
            whiteListDS.ReadXml(sDataFilePath, System.Data.XmlReadMode.Auto);

            string sFrom;
            string sTo;
            int iRow;
            // Only the first table is walked. The fields are read as strings: "to" equal to "0"
            // marks a single address, and "fr" and "to" hold the numeric form that is converted to
            // dotted text for display.
            foreach (DataRow dr in whiteListDS.Tables[0].Rows)
            {
                if ((string)dr["to"] == "0")
                {
                    sFrom = IPConvert.LongToDottedIPString(System.Convert.ToUInt32(dr["fr"]));
                    iRow = dgvSingleIP.Rows.Add(new string[] {sFrom, (string)dr["rem"]});
                    // The Tag keeps the backing DataRow, so the RowEnter handlers can load the
                    // stored values back into the edit fields.
                    dgvSingleIP.Rows[iRow].Tag = dr;
                }
                else
                {
                    sFrom = IPConvert.LongToDottedIPString(System.Convert.ToUInt32(dr["fr"]));
                    sTo = IPConvert.LongToDottedIPString(System.Convert.ToUInt32(dr["to"]));
                    iRow = dgvRangeIP.Rows.Add(new string[] {sFrom, sTo, (string)dr["rem"]});
                    dgvRangeIP.Rows[iRow].Tag = dr;
                }
            }
            // Sorting happens once after all rows are added, rather than after each Rows.Add.
            SortWLDataGridViews();
        }

        private void WhiteListPage_Load()
        {
            FillWhiteListDatasets();
        }

        /// <summary>
        /// Writes to m_IPCountry.WhiteListIPFileName, which is not the AppPath-based path used for
        /// loading. FileMode.Create overwrites any existing file. WriteXml with an XmlWriter writes
        /// only the data and no schema, which is why the separate .xsd is read at load. Closing the
        /// writer also closes the FileStream.
        /// </summary>
        private void SaveWhiteListDataset()
        {
            string sPath = m_IPCountry.WhiteListIPFileName;

            System.IO.FileStream fs = new System.IO.FileStream(sPath, System.IO.FileMode.Create);
            XmlTextWriter w = new XmlTextWriter(fs, System.Text.Encoding.UTF8);
            whiteListDS.WriteXml(w);
            w.Close();
        }

        /// <summary>
        /// The flag is cleared only after the write returns, so if SaveWhiteListDataset throws, the
        /// page stays marked as changed.
        /// </summary>
        private void SaveWhiteListChanges()
        {
            if( m_bWhiteListPageChanged )
            {
                SaveWhiteListDataset();
                m_bWhiteListPageChanged = false;
            }
        }

        /// <summary>
        /// RemoveIP returns how many rows it deleted. Only a positive count marks the page changed,
        /// clears both the single and range edit panes, and re-sorts the grids. A delete that
        /// matched nothing leaves everything as it was.
        /// </summary>
        private void RemoveWhiteListIP(DataGridView dgvIP)
        {
            int iCountRowRemoved;

            // Remove IP from WhiteList datatable
            iCountRowRemoved = RemoveIP(dgvIP, dtWhiteList);
            if (iCountRowRemoved > 0)
            {
                m_bWhiteListPageChanged = true;
                ClearSingleIP_WLfields();
                ClearRangeIP_WLfields();
                SortWLDataGridViews();
            }
        }

        /// <summary>
        /// Converts both cells to numbers and returns -1, 0 or 1. Setting Handled tells the grid to
        /// use this SortResult instead of its default text comparison.
        /// </summary>
        private void dgvSingleIP_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            long lFirstIPLong = IPConvert.DottedIPStringToLong((string)e.CellValue1);
            long lSecondIPLong = IPConvert.DottedIPStringToLong((string)e.CellValue2);

            if (lFirstIPLong == lSecondIPLong)
            {
                e.SortResult = 0;
            }
            else if (lFirstIPLong > lSecondIPLong)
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
        /// bModify is passed through to AddSingleIP and selects modify instead of add. If the call
        /// fails, the typed values stay in the fields so the user can correct them.
        /// </summary>
        private void AddSingleIP_WL(string sFromDotted, string sRemark, bool bModify)
        {
            bool bSuccess = false;

            bSuccess = AddSingleIP(IPTYPE.IP_WL_SINGLE, dgvSingleIP, dtWhiteList, sFromDotted, sRemark, bModify);

            if (bSuccess)
            {
                ClearSingleIP_WLfields();
                SortWLDataGridViews();
                m_bWhiteListPageChanged = true;
            }
        }

        private void ClearSingleIP_WLfields()
        {
            m_txtBoxSingleIP.ResetText();
            m_txtBoxSingleComment.Text = string.Empty;
        }

        /// <summary>
        /// Fills the edit fields from the DataRow of the row being entered, so modify and delete
        /// act on the selection. A row without a Tag, such as one not created from the dataset, is
        /// ignored.
        /// </summary>
        private void dgvSingleIP_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int iRowIndex = e.RowIndex;
            DataRow dr = (DataRow)dgvSingleIP.Rows[iRowIndex].Tag;

            if (dr != null)
            {
                string sFromDotted = IPConvert.LongToDottedIPString(System.Convert.ToUInt32((string)dr["fr"]));
                m_txtBoxSingleIP.Text = sFromDotted;
                m_txtBoxSingleComment.Text = (string)dr["rem"];
                m_sCurrentWL_FromIP_single = sFromDotted;
            }
        }

        private void toolStripBtnAddSingleIP_Click(object sender, EventArgs e)
        {
            // Spaces are removed before the check. A box with no address reads as "...", which is
            // treated as nothing entered, so the add is skipped.
            string sFromDotted = m_txtBoxSingleIP.Text.Replace(" ", null);
            string sRemark = m_txtBoxSingleComment.Text;

            if (sFromDotted != "...")
            {
                AddSingleIP_WL(sFromDotted, sRemark, false);
            }
        }

        private void toolStripBtnDeleteSingleIP_Click(object sender, EventArgs e)
        {
            string sFromDotted = m_txtBoxSingleIP.Text.Replace(" ", null);
            if (sFromDotted != "...")
            {
                RemoveWhiteListIP(dgvSingleIP);
            }
        }

        private void toolStripBtnModifySingleIP_Click(object sender, EventArgs e)
        {
            string sFromDotted = m_txtBoxSingleIP.Text.Replace(" ", null);
            string sRemark = m_txtBoxSingleComment.Text;

            if (sFromDotted != "...")
            {
                AddSingleIP_WL(sFromDotted, sRemark, true);
            }
        }

        private void toolStripBtnClearSingleIP_Click(object sender, EventArgs e)
        {
            ClearSingleIP_WLfields();
        }

        /// <summary>
        /// The start column is the sort column, so ranges are ordered by their first address.
        /// Ranges that share a start address compare as equal.
        /// </summary>
        private void dgvRangeIP_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // This sorting event handler relies only on the values in the first cell within each row
            // to dictate the sorting.
            long lFirstIPLong = IPConvert.DottedIPStringToLong((string)e.CellValue1);
            long lSecondIPLong = IPConvert.DottedIPStringToLong((string)e.CellValue2);

            if (lFirstIPLong == lSecondIPLong)
            {
                e.SortResult = 0;
            }
            else if (lFirstIPLong > lSecondIPLong)
            {
                e.SortResult = 1;
            }
            else
            {
                e.SortResult = -1;
            }
            e.Handled = true;
        }

        private void ClearRangeIP_WLfields()
        {
            m_txtBoxRangeFromIP.ResetText();
            m_txtBoxRangeToIP.ResetText();
            m_txtBoxRangeComment.Text = string.Empty;
        }

        /// <summary>
        /// Follows the same pattern as AddSingleIP_WL, but applies to the range grid and its from,
        /// to and comment fields.
        /// </summary>
        private void AddRangeIP_WL(string sFromDotted, string sToDotted, string sRemark, bool bModify)
        {
            bool bSuccess = false;

            bSuccess = AddRangeIP(IPTYPE.IP_WL_RANGE, dgvRangeIP, dtWhiteList, sFromDotted, sToDotted, sRemark, bModify);

            if (bSuccess)
            {
                ClearRangeIP_WLfields();
                SortWLDataGridViews();
                m_bWhiteListPageChanged = true;
            }
        }

        private void toolStripBtnAddRangeIP_Click(object sender, EventArgs e)
        {
            string sFromDotted = m_txtBoxRangeFromIP.Text.Replace(" ", null);
            string sToDotted = m_txtBoxRangeToIP.Text.Replace(" ", null);
            string sRemark = m_txtBoxRangeComment.Text;

            // Both ends must be filled in. If either box reads "...", nothing is added.
            if ((sFromDotted != "...") && (sToDotted != "..."))
            {
                AddRangeIP_WL(sFromDotted, sToDotted, sRemark, false);
            }
        }

        private void toolStripBtnDeleteRangeIP_Click(object sender, EventArgs e)
        {
            // Unlike the single address delete, this runs without checking the fields and relies
            // on RemoveIP's count.
            RemoveWhiteListIP(dgvRangeIP);
        }

        private void toolStripBtnModifyRangeIP_Click(object sender, EventArgs e)
        {
            string sFromDotted = m_txtBoxRangeFromIP.Text.Replace(" ", null);
            string sToDotted = m_txtBoxRangeToIP.Text.Replace(" ", null);
            string sRemark = m_txtBoxRangeComment.Text;

            if ((sFromDotted != "...") && (sToDotted != "..."))
            {
                AddRangeIP_WL(sFromDotted, sToDotted, sRemark, true);
            }
        }

        private void toolStripBtnClearRangeIP_Click(object sender, EventArgs e)
        {
            ClearRangeIP_WLfields();
        }

        private void dgvRange_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int iRowIndex = e.RowIndex;
            DataRow dr = (DataRow)dgvRangeIP.Rows[iRowIndex].Tag;

            if (dr != null)
            {
                string sFromDotted = IPConvert.LongToDottedIPString(System.Convert.ToUInt32((string)dr["fr"]));
                string sToDotted = IPConvert.LongToDottedIPString(System.Convert.ToUInt32((string)dr["to"]));
                m_txtBoxRangeFromIP.Text = sFromDotted;
                m_txtBoxRangeToIP.Text = sToDotted;
                m_txtBoxRangeComment.Text = (string)dr["rem"];
                m_sCurrentWL_FromIP_range = sFromDotted;
            }
        }

        /// <summary>
        /// RefreshInterval is stored in seconds and shown in minutes using integer division, so 300
        /// becomes 5 and 90 becomes 1. A result below 0 or above 1440 minutes (one day) falls back
        /// to 5.
        /// </summary>
        private void OptionsPage_Load()
        {
            m_txtBoxResponse.Text = m_xefConfig.SMTPResponse;
            m_txtBoxResponseCode.Text = m_xefConfig.SMTPResponseCODE.ToString();
            int iInterval = m_xefConfig.RefreshInterval/60;
            if (iInterval < 0 || iInterval > 1440)
            {
                iInterval = 5;
            }
            m_udRefreshInterval.Value = iInterval;
            m_cboxDebugTrace.Checked = m_xefConfig.DebugTrace;
            m_cBoxEnableLogging.Checked = m_xefConfig.EnableEventLog;
        }

        /// <summary>
        /// While m_bLoading is set, value changes are not counted as user edits. This keeps the
        /// programmatic fill from OptionsPage_Load from marking the page changed. The same guard is
        /// used by the other options handlers.
        /// </summary>
        private void SMTPResponseChanged(object sender, System.EventArgs e)
        {
            // If not from LOADING !!! then only do option changes
            if (!m_bLoading)
            {
                m_bOptionsPageChanged = true;
            }
        }

        private void nudRefreshInterval_ValueChanged(object sender, System.EventArgs e)
        {
            // If not from LOADING !!! then only do option changes
            if (!m_bLoading)
            {
                m_bOptionsPageChanged = true;
            }
        }

        private void cbEnableLogging_Click(object sender, System.EventArgs e)
        {
            // If not from LOADING !!! then only do option changes
            if (!m_bLoading)
            {
                m_bOptionsPageChanged = true;
            }
        }

        /// <summary>
        /// The response code is validated before anything is stored. If it is not a number, an
        /// error is shown and nothing is saved. The changed flag stays set, so the next save tries
        /// again.
        /// </summary>
        private void SaveOptionsChanges()
        {
            if( m_bOptionsPageChanged )
            {
                uint uResponseCode;
                // UInt32.TryParse rejects a minus sign, letters and an empty box, and accepts a
                // value like "550".
                if (!UInt32.TryParse(m_txtBoxResponseCode.Text, out uResponseCode))
                {
                    GiveErrorMsg(String.Format("The response code [{0}] must be a number.", m_txtBoxResponseCode.Text));
                    return;
                }

                //  Save the Response Message after "OK" or "Apply" clicked.
                m_xefConfig.SMTPResponse = m_txtBoxResponse.Text;

                // Save the response code too.
                m_xefConfig.SMTPResponseCODE = uResponseCode;

                // Converts minutes back to seconds for storage, so 5 is stored as 300, which
                // OptionsPage_Load divides back to 5.
                m_xefConfig.RefreshInterval = (int)(m_udRefreshInterval.Value * 60);

                m_xefConfig.DebugTrace = m_cboxDebugTrace.Checked;
                m_xefConfig.EnableEventLog = m_cBoxEnableLogging.Checked;
                // Runs after all the new values have been written into m_xefConfig.
                ConfigureTimer();

                // Reset the changed flag
                m_bOptionsPageChanged = false;
            }
        }

        private void EnableDebugTrace_Checked(object sender, System.EventArgs e)
        {
            // If not from LOADING !!! then only do option changes
            if (!m_bLoading)
            {
                m_bOptionsPageChanged = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer components are disposed only on an explicit Dispose call. base.Dispose
            // runs in both cases.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

    }
}
