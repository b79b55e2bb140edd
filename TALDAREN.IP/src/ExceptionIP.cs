namespace TALDAREN.IP
{
	using System;
	using System.Collections;
	using System.Xml.Serialization;

	/// <summary>
	/// A white or black list entry: a single address (to = 0) or a range
	/// </summary>
	public class ExceptionIP : IComparable
	{
		[XmlAttribute("fr")]
		public long m_lFromIP;

		[XmlAttribute("to")]
		public long m_lToIP;

		[XmlAttribute("rem")]
		public string m_sRemark;

		/// <summary>
		/// Constructor for the serialization
		/// </summary>
		public ExceptionIP()
		{
			m_sRemark = "";
		}

		public ExceptionIP( long lFromIP, long lToIP)
		{
			m_lFromIP = lFromIP;
			m_lToIP = lToIP;
			m_sRemark = "";
		}

		/// <summary>
		/// The last address of the entry
		/// </summary>
		public long LastIP
		{
			// A to of 0 marks a single address: fr 10, to 0 gives 10, while fr 10, to 20 gives 20.
			get { return ( m_lToIP == 0) ? m_lFromIP : m_lToIP; }
		}

		/// <summary>
		/// 0 when this entry holds the range of the other
		/// </summary>
		public int CompareTo( object obj)
		{
			if( obj is ExceptionIP)
			{
				ExceptionIP other = (ExceptionIP) obj;
				// 0 means this entry covers the other's whole range, which lets BinarySearch with
				// a one-address probe land on the holding entry. Otherwise entries order by first
				// address.
				if( ( m_lFromIP <= other.m_lFromIP) && ( other.LastIP <= LastIP))
				{
					return 0;
				}
				return ( other.m_lFromIP < m_lFromIP) ? 1 : -1;
			}
			throw new ArgumentException( "object is not an ExceptionIP");
		}
	}

	/// <summary>
	/// Sorts ExceptionIP entries by their first address
	/// </summary>
	public class ExceptionIPComparer : IComparer
	{
		private bool m_bDescending;

		public ExceptionIPComparer( bool bDescending)
		{
			m_bDescending = bDescending;
		}

		public int Compare( object x, object y)
		{
			// The casts throw for items that are not ExceptionIP.
			int iResult = ((ExceptionIP) x).m_lFromIP.CompareTo( ((ExceptionIP) y).m_lFromIP);
			return m_bDescending ? -iResult : iResult;
		}
	}
}
