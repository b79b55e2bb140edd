using System;


namespace TALDAREN.Utils
{
	/// <summary>
	/// A delegate that will process the CSV fields of a log line.
	/// </summary>
	public delegate bool AnalyzeCsvLineDelegate(String[] sFieldsArr, int iStatus);


	/// <summary>
	/// A delegate that will process the individual fields of a log line.
	/// </summary>
	public delegate bool AnalyzeLogLineDelegate(String[] sFieldsArr, int iStatus, 
												int iFieldStatus);


	/// <summary>
	/// A delegate that will process the field definition line of a log file. Ex:
	///		#Fields: date time c-ip cs-username s-ip s-port cs-method cs-uri-stem cs-uri-query sc-status sc-bytes cs-bytes time-taken cs(User-Agent) cs(Referer)
	/// </summary>
	public delegate bool AnalyzeLogFldsDelegate(String sFieldDefLine);
}
