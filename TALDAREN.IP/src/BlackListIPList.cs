/*
 * Keeps blacklisted ExceptionIP entries in an ArrayList, shows them to XML serialization as an
 * "ip" element array, and finds an address by binary search. Find only works once the list is in
 * sorted order, so Sort must run after AddItem calls.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace TALDAREN.IP
{
	/// <summary>
	/// Blacklist IP item container class
	/// </summary>
	[XmlRoot("blacklist")]
	public class blackListIPList
	{
		private ArrayList m_BlackListIPList;

		public blackListIPList()
		{
			m_BlackListIPList = new ArrayList();
		}

		[XmlElement("ip")]
		public ExceptionIP[] BlackListIPList
		{
			get 
			{
				// Returns a new array copy, so editing it leaves the stored list unchanged.
				ExceptionIP[] blackListIP = new ExceptionIP[m_BlackListIPList.Count];
				m_BlackListIPList.CopyTo(blackListIP);
				return blackListIP;
			}
			set
			{
				// A null assignment keeps the current entries instead of clearing them.
				if (value == null) return;
				m_BlackListIPList.Clear();
				foreach (ExceptionIP newItem in value)
					m_BlackListIPList.Add(newItem);
			}
		}

		public int AddItem(ExceptionIP exceptionIP)
		{
			return m_BlackListIPList.Add(exceptionIP);
		}

		public void Sort()
		{
			ExceptionIPComparer comparer=new ExceptionIPComparer(false);
			m_BlackListIPList.Sort(comparer);
		}

		public ExceptionIP Find(long lIP)
		{
			ExceptionIP ipFound = null;
			// Searches with a one-address range lIP..lIP, so whether it matches a stored range
			// depends on ExceptionIP's own comparison; no match gives null.
			ExceptionIP ipRange = new ExceptionIP(lIP, lIP);
            int index = m_BlackListIPList.BinarySearch(ipRange);
			if (index >= 0)
			{
				ipFound = (ExceptionIP) m_BlackListIPList[index];
			}
			return ipFound;
		}

	}
}
