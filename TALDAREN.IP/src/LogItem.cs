/*
 * Represents one connection-log row: a country code and name with accepted and dropped connection
 * counts, serialized as XML attributes. Rows are ordered by code, so connectionLogList can sort
 * and binary-search them.
 */
namespace TALDAREN.IP
{
	using System;
	using System.Xml.Serialization;
	
	/// <summary>
	/// Summary description for LogItem.
	/// </summary>
	public class LogItem : IComparable
	{
		[XmlAttribute("cs")]
		public string m_sCountrySHORT;

		[XmlAttribute("cl")]
		public string m_sCountryLONG;

		[XmlAttribute("ac")]
		public long m_lAcceptedConnections;

		[XmlAttribute("dc")]
		public long m_lDroppedConnections;

		/// <summary>
		/// Constructor
		/// </summary>
		public LogItem()
		{
			m_lAcceptedConnections = 0;
			m_lDroppedConnections = 0;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public LogItem( string sCountrySHORT)
		{
			this.m_sCountrySHORT = sCountrySHORT;
			m_lAcceptedConnections = 0;
			m_lDroppedConnections = 0;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public LogItem( 
			string sCountrySHORT,
			string sCountryLONG,
			long lAcceptedConnections,
			long lDroppedConnections)
		{
			this.m_sCountrySHORT = sCountrySHORT;
			this.m_sCountryLONG = sCountryLONG;
			this.m_lAcceptedConnections = lAcceptedConnections;
			this.m_lDroppedConnections = lDroppedConnections;
		}

		public int CompareTo( object obj)
		{
			if ( obj is LogItem)
			{
				LogItem other = (LogItem) obj;
				// Only codes are compared, so a search item carrying just a code finds its row
				// whatever the name is. String.Compare is culture-sensitive and sorts null codes
				// first.
				return String.Compare( this.m_sCountrySHORT, other.m_sCountrySHORT);
			}
			throw new ArgumentException( "object is not an LogItem");
		}
	}
}
