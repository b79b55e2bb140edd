using System;
using System.Text;
using System.IO;
using System.Collections.Specialized;

namespace TALDAREN.IP
{
	/// <summary>
	/// Delegate interface method to process each CSV data line
	/// </summary>
	public delegate bool AnalyzeCsvLineDelegate( String [] sFieldsArr, Int32 iStatus);

	/// <summary>
	/// A helper class for IP database files
	/// </summary>
	public class CsvFileHelper
	{

		public const int CSVF_SUCCESS = 0;
		public const int CSVF_MISSING_TARGETFIELDS = -1;
		public const int CSVF_FIELD_OUTOFRANGE = -2;
		public const int CSVF_PARSE_ERROR = -3;

		public bool m_bRemoveEDQ;
		public int m_iStatus;
		public String m_sCurrLine;
		public long m_lCurrLine;
		public String m_sStatus;

		private StreamReader m_SR;
        /// <summary>
        /// callback function to handle a data line
        /// </summary>
		public AnalyzeCsvLineDelegate AnalyzeLineCallBack;

		/// <summary>
		/// basic constructor
		/// </summary>
		/// <param name="CallBack">delegate to a callback funtion to process a data line of the text file</param>
		/// <param name="bRemoveEDQ">whether enclosing double quotes are removed from each field</param>
		public CsvFileHelper(AnalyzeCsvLineDelegate CallBack, bool bRemoveEDQ)
		{
			m_bRemoveEDQ = bRemoveEDQ;
			m_iStatus = CSVF_SUCCESS;
			m_sStatus = "";
			AnalyzeLineCallBack = CallBack;
		}

		/// <summary>
		/// Initializes the data member necessary when processing a new file
		/// </summary>
		public void InitFileProcessor()
		{
			m_sCurrLine = "";
			m_lCurrLine = 0;
		}

		/// <summary>
		/// Splits a quoted and delimeted string into its component parts which are placed in a string array
		/// </summary>
		/// <param name="sLine">the line of csv data to split</param>
		/// <returns>a string array containing each csv field</returns>
		public static String [] CsvSplit(String sLine, Boolean bRemoveEDQ)
		{
			// Quotes stay in the field unless bRemoveEDQ is set, and commas inside quotes do not
			// split. Example: "a,b",c gives "a,b" and c. An empty line gives an empty array.
			int len = sLine.Length;
			bool bQuoteMode = false;
            StringCollection fieldCollection = new StringCollection();
			string sParsedStr = string.Empty;
			int i;
			for (i = 0; i < len; i++)
			{
				switch (sLine[i])
				{
						//quote toggles quote mode
					case '\"':
						bQuoteMode = !bQuoteMode;
						sParsedStr += sLine[i];
						break;

						//field delimeter?
					case ',':
						if (bQuoteMode)
						{
							sParsedStr += sLine[i];
						}
						else
						{
							if (bRemoveEDQ)
								sParsedStr =  sParsedStr.Trim("\"".ToCharArray());
							fieldCollection.Add(sParsedStr);
							sParsedStr = string.Empty;
						}
						break;

						//any other character
					default:
						sParsedStr += sLine[i];
						break;
				}
			}

			// A final empty field is dropped, so "a," gives one field while "a,,b" gives three.
			if (sParsedStr.Length != 0)
			{
				if (bRemoveEDQ)
					sParsedStr = sParsedStr.Trim("\"".ToCharArray());
				fieldCollection.Add(sParsedStr);
			}

			int iFieldCount = fieldCollection.Count;
			String [] fieldsArray = new String[iFieldCount];
			for (int F=0; F<iFieldCount; F++)
				fieldsArray[F] = fieldCollection[F];

			return fieldsArray;
		}

		/// <summary>
		/// tokenizes a line of data and passes the fields to the callback
		/// </summary>
		/// <param name="sLine">data line</param>
		/// <returns>true or false</returns>
		public Boolean Process_DataLine(String sLine)
		{
			Boolean bKeepGoing = true;
			String [] sFieldsArr = CsvSplit(sLine, m_bRemoveEDQ);
			bKeepGoing = AnalyzeLineCallBack(sFieldsArr, m_iStatus);
			return bKeepGoing;
		}

		/// <summary>
		/// processes a supplied text line
		/// </summary>
		/// <param name="sLine">text line</param>
		/// <returns>true to continue with the next line</returns>
		public Boolean ProcessLine(String sLine )
		{
			Boolean bKeepGoing = true;
			// Leading whitespace is removed before the line is stored and split. The line counter
			// is 1-based after the increment.
			sLine = sLine.TrimStart();
			m_sCurrLine = sLine;
			m_lCurrLine++;
			bKeepGoing = Process_DataLine(sLine);
			return bKeepGoing;
		}

		/// <summary>
		/// parses a csv file line by line
		/// </summary>
		/// <param name="sPath">filepath reference</param>
		/// <returns>count of lines processed</returns>
		public int ProcessFile( string sPath)
		{
			int iLinesProcessed = 0;
			try
			{
				InitFileProcessor();

				Boolean bKeepGoing = true;
				String sCurrLine = "";
				// ReadWrite sharing lets the file be read while another process has it open for
				// writing.
				FileStream ipdbFS = new FileStream(sPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				m_SR = new StreamReader(ipdbFS,  Encoding.UTF8);
				// Reading stops after the first line whose callback returns false, and that line
				// is still counted.
				while (    (bKeepGoing) 
						&& (sCurrLine = m_SR.ReadLine()) != null )
				{
					bKeepGoing = ProcessLine(sCurrLine);
					iLinesProcessed ++;
				}
				m_SR.Close();
			}
			catch ( Exception e)
			{
				// The status text is set for the caller before the exception is rethrown.
				m_sStatus = String.Format("Failed to load {0} ({1})", sPath, e.Message );
				if ( m_SR != null)
					m_SR.Close();
				throw;
			}
			return iLinesProcessed;
		}









	}
}
