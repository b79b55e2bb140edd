namespace TALDAREN.Utils
{
    using System;

    using System.IO;
    using System.Text;

    /// <summary>
    /// Reads a W3C extended log line by line. A "#Fields:" line fixes the column of each target
    /// field. Every later data line is mapped to the target fields and passed to
    /// AnalyzeLineCallBack. A callback returning false stops the read.
    /// </summary>
    public class SmtpLogHelper
    {
        public const int    SLOG_SUCCESS                = 0;
        public const int    SLOG_MISSING_TARGETFIELDS   = -1;
        public const int    SLOG_FIELD_OUTOFRANGE       = -2;
        public const int    SLOG_PARSE_ERROR            = -3;

        /// <summary>
        /// Marks where a record was broken across physical lines, both in m_sCurrLine and in the
        /// joined field.
        /// </summary>
        public const string NL_TOKEN                    = "#@!NL!@#";


        // status/err message member variablesd
        private int         m_iStatus;				    // low level status of processing
        public  int         m_iFieldStatus;             // remembers if some target field was missing
        public string       m_sCurrLine;
        public long         m_lCurrLine;
        public string       m_sStatus;

        private StreamReader  m_SR;
        private string      m_sFieldsLine;
        private string      m_sTargetFields;
        private string[]    m_sTargetFieldsArr;
        private int         m_iNumTargetFields;

        public int[]        m_iTargetFieldPosArr;               // these point an index into the 
                                                                // def'd log fields array
                                                                // value==-1 no such field in the
                                                                // actual log file
        private bool        m_bDefLineEncountered;
        private int         m_iNumDefinedFields;

        public AnalyzeLogLineDelegate       AnalyzeLineCallBack     = null;
        public AnalyzeLogFldsDelegate       AnalyzeFldsCallBack     = null;

        /// <summary>
        /// ProcessCommentLine always calls AnalyzeFldsCallBack on a "#Fields:" line, and each data
        /// line calls AnalyzeLineCallBack, so both must be set before a log is read.
        /// </summary>
        public SmtpLogHelper(AnalyzeLogFldsDelegate     FldsCallBack,
                                AnalyzeLogLineDelegate  CallBack)
        {
            m_iStatus               = 0;
            m_iFieldStatus          = 0;
            m_sFieldsLine           = "";
            m_sStatus               = "";
            m_sTargetFields         = "";
            m_sTargetFieldsArr      = null;
            m_iNumTargetFields      = 0;
            m_bDefLineEncountered   = false;

            AnalyzeLineCallBack     = CallBack;
            AnalyzeFldsCallBack     = FldsCallBack;
        }

        public void InitLogProcessor(string sTargetFields)
        {
            m_sCurrLine             = "";
            m_lCurrLine             = 0;
            m_sFieldsLine           = "";

            SetTargetFields(sTargetFields);

            m_bDefLineEncountered   = false;
        }

        public void SetTargetFields(string sTargetFields)
        {
            // Break the sTargetFields into an array
            m_sTargetFields                 = sTargetFields;
            // Target fields are separated by '|', e.g. "date|time|c-ip". Their order fixes the
            // order of the array ParseLine returns. Positions stay 0 until a "#Fields:" line is
            // read.
            m_sTargetFieldsArr              = sTargetFields.Split("|".ToCharArray());
            m_iNumTargetFields              = m_sTargetFieldsArr.GetLength(0);
            m_iTargetFieldPosArr            = new int[m_iNumTargetFields];
        }

        /// <summary>
        /// Returns the log column of a target field, not its place in the target list. Returns -1
        /// if it is not a target or not in the log. The match is case-sensitive.
        /// </summary>
        public int FindTargetFieldIndex(string sTargetField)
        {
            int iPos = -1;
            for (int ii = 0; ii < m_iNumTargetFields; ii++)
            {
                if (sTargetField == m_sTargetFieldsArr[ii])
                {
                    iPos = m_iTargetFieldPosArr[ii];
                    break;
                }
            }
            return(iPos);
        }

        public bool ProcessFieldsInfo(string sLine,bool bCallBack)
        {
            bool    bProcessing     = true;
            // check if no change
            if (m_sFieldsLine == sLine)
            {
                return(true);                                   // no change needed, yeah! (performance hack, to avoid reloads when tail follows a file)
            }

            // establish the field positions in each log line
            m_iFieldStatus          = SLOG_SUCCESS;             // reset status
            // An empty char array trims white space. ProcessCommentLine passes only lines starting
            // with "#Fields:", which gives Substring the 8 characters it needs.
            string  sWork           = sLine.TrimEnd(new char[0]);
            if (string.Compare(sWork.Substring(0,8), "#Fields:",true)==0)
            {        
                sWork               = sWork.Substring(8);		// trim off the #Fields" tag
            }
            sWork                   = sWork.TrimStart(new char[0]);
            // Splits on single spaces: "#Fields: date time c-ip" gives {"date", "time", "c-ip"},
            // so target "c-ip" gets column 2. Two spaces in a row make an empty name that still
            // counts as a column.
            string[] saDefinedFields    = sWork.Split(" ".ToCharArray());
            m_iNumDefinedFields         = saDefinedFields.GetLength(0);

            for (int ii = 0; ii < m_iNumTargetFields; ii++)
            {
                // Reset before each search so a field absent from a new "#Fields:" line does not
                // keep its old column.
                m_iTargetFieldPosArr[ii]    = -1;
                for (int jj = 0; jj < m_iNumDefinedFields; jj++)
                {
                    if (m_sTargetFieldsArr[ii]   == saDefinedFields[jj])
                    {
                        m_iTargetFieldPosArr[ii]= jj;
                        break;
                    }
                }
                // A missing target does not stop processing; ParseLine returns "" for it.
                if (m_iTargetFieldPosArr[ii]==-1)                                   // did not find ii-th target field
                {
                    m_iFieldStatus         = SLOG_MISSING_TARGETFIELDS;
                }
            }
            // The callback gets the names without the "#Fields:" tag, and its result decides
            // whether reading goes on.
            if (bCallBack)
            {
                bProcessing = this.AnalyzeFldsCallBack(sWork);
            }
            return(bProcessing);
        }

        private bool ProcessCommentLine(string sLine)
        {
            bool    bProcessing     = true;
            if (String.Compare(sLine, 0, "#Fields:", 0, 8, true)    == 0)
            {
                bProcessing = ProcessFieldsInfo(sLine,true);
                // Data lines before the first "#Fields:" line are ignored by ProcessLine.
                m_bDefLineEncountered   = true;                             // we can start with data lines
            }
            else if (String.Compare(sLine, 0, "#Software:", 0, 10, true)== 0)
            {
            }
            else if (String.Compare(sLine, 0, "#Version:", 0, 9, true)  == 0)
            {
            }
            else if (String.Compare(sLine, 0, "#Date:", 0, 6, true)     == 0)
            {
            }
            else
            {
            }
            return (bProcessing);
        }

        /// <summary>
        /// Joins following physical lines until the record has m_iNumDefinedFields fields. A line
        /// without a blank is appended to the last field as is. Otherwise its first token joins the
        /// last field after NL_TOKEN and the rest become new fields. Example: with 4 defined
        /// fields, "a b" then "c d e" give {"a", "b" + NL_TOKEN + "c", "d", "e"}.
        /// </summary>
        private bool ProcessContinuationLines(ref string[] sFldsArr, ref int iNumFields)
        {
            bool    bProcessing     = true;
            int     iLastField      = sFldsArr.GetLength(0) - 1;
            string  sCurrRawFld     = sFldsArr[iLastField];
            string  sCurrLine       = "";
            bool    bDone           = false;
            // bDone is tested before ReadLine, so no line past the completed record is consumed.
            // At end of file the record stays short, and ParseLine blanks the missing columns.
            while (!bDone && (sCurrLine = m_SR.ReadLine()) != null)
            {
                m_sCurrLine         += NL_TOKEN;
                m_sCurrLine         += sCurrLine;
                int iFirstBlank     = sCurrLine.IndexOf(' ');

                if (iFirstBlank < 0)
                {
                    // If we don't have a blank, then this is a partial value
                    // (that is, not all the fields on this line were received)
                    // onto the current field
                    sCurrRawFld            += sCurrLine;
                    sFldsArr[iLastField]    = sCurrRawFld;
                }
                else
                {
                    // If we do have a blank, then this is a new record that needs to be 
                    // parsed.
                    string[] sNewRawFlds       = sCurrLine.Split(" ".ToCharArray());
                    int      iNumNewRaw        = sNewRawFlds.GetLength(0);

                    sCurrRawFld        += NL_TOKEN;
                    sCurrRawFld        += sNewRawFlds[0];
                    sFldsArr[iLastField] = sCurrRawFld;

                    // add field entries to sFldsArr
                    string[] sRealloc       = new string[iNumFields + iNumNewRaw - 1];
                    // sFldsArr is passed by ref, so the caller sees the grown array.
                    Array.Copy(sFldsArr, sRealloc, iNumFields);
                    Array.Copy(sNewRawFlds, 1, sRealloc, iNumFields, iNumNewRaw - 1);
                    sFldsArr                = sRealloc;
                    iNumFields              = sRealloc.GetLength(0);

                    if (iNumFields == m_iNumDefinedFields)
                    {
                        bDone               = true;      // ready to rock
                    }
                    else if (iNumFields < m_iNumDefinedFields)
                    {
                        iLastField          = iNumFields - 1;
                        sCurrRawFld         = sFldsArr[iLastField];
                    }
                    else
                    {
                        // one more field just read, now we have 
                        // too many fields! ( a program bug?)
                        bDone               = true;
                        bProcessing         = false;
                        // Too many fields ends the whole log: ProcessDataLine returns false
                        // without calling AnalyzeLineCallBack.
                        m_iStatus           = SLOG_PARSE_ERROR;
                    }
                }
            }
            return(bProcessing);
        }

        /// <summary>
        /// Returns one entry per target field, in target order. m_iStatus is reset first and then
        /// keeps the last problem found, so SLOG_FIELD_OUTOFRANGE can replace
        /// SLOG_MISSING_TARGETFIELDS.
        /// </summary>
        public string[] ParseLine(string[] sRawFieldsArr)
        {
            // trans-code the raw fields into a target fields array
            string[]        sTargetFieldsArr       = new string[m_iNumTargetFields];
            int             iNumRawFields           = sRawFieldsArr.GetLength(0);
            m_iStatus                               = SLOG_SUCCESS;

            for (int ii = 0; ii < m_iNumTargetFields; ii++)
            {
                if (m_iTargetFieldPosArr[ii] < 0)
                {
                    sTargetFieldsArr[ii]=""; // info not available
                    m_iStatus= SLOG_MISSING_TARGETFIELDS;
                }
                else if (m_iTargetFieldPosArr[ii] < iNumRawFields)
                {
                    sTargetFieldsArr[ii]    = sRawFieldsArr[m_iTargetFieldPosArr[ii]];
                }
                else
                {
                    sTargetFieldsArr[ii]    = "";
                    m_iStatus               = SLOG_FIELD_OUTOFRANGE;
                }
            }

            return(sTargetFieldsArr);
        }

        public bool ProcessDataLine(string sLine)
        {
            bool        bProcessing     = true;
	        // split the line into an array of entities
	        string[]    sRawFldsArr     = sLine.Split(" ".ToCharArray());
	        int         iNumFields      = sRawFldsArr.GetLength(0);

	        // Process continuation lines
	        if (iNumFields < m_iNumDefinedFields)
		    {
		        // A short line means the record goes on in the next physical lines. Fields beyond
		        // the defined count are kept but never mapped.
		        bProcessing = this.ProcessContinuationLines(ref sRawFldsArr, ref iNumFields);
		    }
            if (!bProcessing)
            {
		        return(bProcessing);
            }

	        string[] sTargetFldsArr = this.ParseLine(sRawFldsArr);
	        // The callback gets the status of this line and the field status of the last
	        // "#Fields:" line.
	        bProcessing = AnalyzeLineCallBack(sTargetFldsArr, m_iStatus, m_iFieldStatus);
	        return(bProcessing);
        }


        /// <summary>
        /// Splits m_sCurrLine, the last line with any continuation lines appended after NL_TOKEN,
        /// against the current columns.
        /// </summary>
        public string[] ReParseLine(ref int iStatus)
        {
	        // rebuild the line into an array
	        string[]    sRawFldsArr = m_sCurrLine.Split(" ".ToCharArray());

	        // parse it based on the target fields
	        string[]    sTargetFldsArr = ParseLine(sRawFldsArr);
	        iStatus         = m_iStatus;
	        return(sTargetFldsArr);
        }

        public bool ProcessLine(string sLine)
        {
            bool    bProcessingOk   = true;
	        // check if it is a comment or info line
	        string  sWork = sLine.TrimStart(new char[0]);
	        // m_sCurrLine holds the text without leading white space, so an indented '#' line
	        // still counts as a comment.
	        m_sCurrLine     = sWork;
	        // Counts every line passed in, blank ones included, but not continuation lines read
	        // directly from m_SR.
	        m_lCurrLine++;				// increment the line counter

            // Skip blank lines
            if (sWork == "")
            {
                // Returning here also keeps sWork[0] from being read on an empty line.
                return(bProcessingOk);
            }

            switch (sWork[0])
            {
            case '#':
		        // Process comment lines
                bProcessingOk = ProcessCommentLine(sWork);
		        break;

            default:
		        // Process a normal log line
		        if (m_bDefLineEncountered)
                {
			        bProcessingOk = ProcessDataLine(sWork);
                }
		        break;
            }

            return(bProcessingOk);
        }


        /// <summary>
        /// Returns the number of lines passed to ProcessLine; continuation lines are not counted.
        /// Reading stops early when a callback returns false.
        /// </summary>
        public int ProcessLog(string sPath, string sFields)
        {
            //
            // will load the log file given by sPath into a Stream.
            // Then processes the log file line-by-line.
            //
            int     iNumCols    = 0;
            // set up the log processor
            InitLogProcessor(sFields);

            try {
                bool    bMore           = true;
                string  sLogLine        = "";

                // open a text steam reader on the log file
                FileStream      fs      = new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // FileShare.ReadWrite lets the log be read while another process still writes it.
                m_SR    = new StreamReader(fs, UTF8Encoding.UTF8);

                while (bMore && (sLogLine = m_SR.ReadLine()) != null)
                {
                    bMore               = ProcessLine(sLogLine);
                    iNumCols++;
                }
                m_SR.Close();
            }
            catch (Exception e)
            {
                m_sStatus               = String.Format("Failed to load {0} ({1})",sPath, e.Message);
                if (m_SR != null)
                {
                    m_SR.Close();
                }
                // The status text is set and the reader closed, then the original exception is
                // rethrown with its stack.
                throw;
            }
            return(iNumCols);
        }
    }
}
