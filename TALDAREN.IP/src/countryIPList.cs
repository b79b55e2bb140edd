namespace TALDAREN.IP
{
	using System;
	using System.Collections;
	using System.Xml.Serialization;

	/// <summary>
	/// An address range of a country
	/// </summary>
	public class CountryIP : IComparable
	{
		[XmlAttribute("fr")]
		public long m_lFromIP;

		[XmlAttribute("to")]
		public long m_lToIP;

		[XmlAttribute("cs")]
		public string m_sCountrySHORT;

		[XmlAttribute("cl")]
		public string m_sCountryLONG;

		/// <summary>
		/// Constructor for the serialization
		/// </summary>
		public CountryIP()
		{
		}

		public CountryIP( long lFromIP, long lToIP)
		{
			m_lFromIP = lFromIP;
			m_lToIP = lToIP;
		}

		/// <summary>
		/// 0 when this range holds the range of the other
		/// </summary>
		public int CompareTo( object obj)
		{
			if( obj is CountryIP)
			{
				CountryIP other = (CountryIP) obj;
				// Find passes a one-address key, so a stored range matches when it holds that
				// address: 100-200 against 150 gives 0.
				if( ( m_lFromIP <= other.m_lFromIP) && ( other.m_lToIP <= m_lToIP))
				{
					return 0;
				}
				// Otherwise the range orders by start address: 100-200 against 50 gives 1, and
				// against 250 gives -1.
				return ( other.m_lFromIP < m_lFromIP) ? 1 : -1;
			}
			throw new ArgumentException( "object is not a CountryIP");
		}
	}

	/// <summary>
	/// The country address ranges of countryIP.xml
	/// </summary>
	[XmlRoot("countryIP")]
	public class countryIPList
	{
		#region Private

		private ArrayList m_countryIPList;

		private ArrayList m_uniqueCCList;

		#endregion

		public countryIPList()
		{
			m_countryIPList = new ArrayList();
			m_uniqueCCList = new ArrayList();
		}

		[XmlElement("ip")]
		public CountryIP[] CountryIPList
		{
			get
			{
				CountryIP[] aCountryIPs = new CountryIP[m_countryIPList.Count];
				m_countryIPList.CopyTo( aCountryIPs);
				return aCountryIPs;
			}
			set
			{
				if( value == null)
				{
					return;
				}
				m_countryIPList.Clear();
				// The ranges are stored in file order; Sort must run before Find.
				m_countryIPList.AddRange( value);
			}
		}

		/// <summary>
		/// One range of each country, as CreateUniqueCC made them
		/// </summary>
		[XmlIgnore]
		public CountryIP[] UniqueCountryIPs
		{
			get
			{
				CountryIP[] aCountryIPs = new CountryIP[m_uniqueCCList.Count];
				m_uniqueCCList.CopyTo( aCountryIPs);
				return aCountryIPs;
			}
		}

		/// <summary>
		/// Sorts the ranges by address; Find needs it
		/// </summary>
		public void Sort()
		{
			m_countryIPList.Sort();
		}

		/// <summary>
		/// Collects one range of each country code
		/// </summary>
		public void CreateUniqueCC()
		{
			// Hashtable refuses a null key, so every range needs a country code here.
			Hashtable seen = new Hashtable();
			m_uniqueCCList.Clear();
			foreach( CountryIP countryIP in m_countryIPList)
			{
				if( !seen.ContainsKey( countryIP.m_sCountrySHORT))
				{
					seen.Add( countryIP.m_sCountrySHORT, null);
					// Only the first range of each code, in current list order, is kept.
					m_uniqueCCList.Add( countryIP);
				}
			}
		}

		/// <summary>
		/// The range that holds the address, or null
		/// </summary>
		public CountryIP Find( long lIP)
		{
			int iIndex = m_countryIPList.BinarySearch( new CountryIP( lIP, lIP));
			// A negative index means no stored range holds the address.
			return ( iIndex >= 0) ? (CountryIP) m_countryIPList[iIndex] : null;
		}
	}
}
