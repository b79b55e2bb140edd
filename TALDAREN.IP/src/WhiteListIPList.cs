/*
 * Holds whitelist entries in an ArrayList, which XML serialization reads and writes as an array of
 * "ip" elements under a "whitelist" root. AddItem appends without ordering, so Sort must run
 * before Find's binary search.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace TALDAREN.IP
{
	/// <summary>
	/// Whitelist IP item container class
	/// </summary>
	[XmlRoot("whitelist")]
	public class whiteListIPList
	{
		private ArrayList m_WhiteListIPList;

		public whiteListIPList()
		{
			m_WhiteListIPList = new ArrayList();
		}

		[XmlElement("ip")]
		public ExceptionIP[] WhiteListIPList
		{
			get 
			{
				ExceptionIP[] whiteListIP = new ExceptionIP[m_WhiteListIPList.Count];
				m_WhiteListIPList.CopyTo(whiteListIP);
				return whiteListIP;
			}
			set
			{
				if (value == null) return;
				m_WhiteListIPList.Clear();
				foreach (ExceptionIP newItem in value)
					m_WhiteListIPList.Add(newItem);
			}
		}

		public int AddItem(ExceptionIP exceptionIP)
		{
			return m_WhiteListIPList.Add(exceptionIP);
		}

		public void Sort()
		{
			ExceptionIPComparer comparer=new ExceptionIPComparer(false);
			m_WhiteListIPList.Sort(comparer);
		}

		public ExceptionIP Find(long lIP)
		{
			ExceptionIP ipFound = null;
			ExceptionIP ipRange = new ExceptionIP(lIP, lIP);
            // Each list element's CompareTo returns 0 when its range holds the probe lIP..lIP. An
            // entry 10..20 matches 15, and an entry with to = 0 matches only its from address.
            int index = m_WhiteListIPList.BinarySearch(ipRange);
			if (index >= 0)
			{
				ipFound = (ExceptionIP) m_WhiteListIPList[index];
			}
			return ipFound;
		}

	}
}
