using System;
using System.Collections;
using System.Xml.Serialization;

namespace TALDAREN.IP
{
	/// <summary>
	/// Event log item.
	/// </summary>
	public class EventItem: IComparable
	{
		[XmlAttribute("date")]
		public DateTime m_dtEventDate;
		[XmlAttribute("ip")]
		public long m_lEventIP;
		[XmlAttribute("cl")]
		public String m_sEventCountryLONG;
		[XmlAttribute("ev")]
		public String m_sEventName;
		[XmlAttribute("rem")]
		public String m_sEventRemark;


		/// <summary>
	    /// Basic constructor for the serialization
	    /// </summary>
	    public EventItem()
	    {
		}

		/// <summary>
		/// Basic constructor
		/// </summary>
		/// <param name="dtEventDate">event date</param>
		/// <param name="lEventIP">IP address</param>
		/// <param name="sEventCountryLONG">country name</param>
		/// <param name="sEventName">event name</param>
		/// <param name="sEventComment">event description</param>
		public EventItem(DateTime dtEventDate, long lEventIP, String sEventCountryLONG, String sEventName, String sEventComment )
		{
			m_dtEventDate = dtEventDate;
			m_lEventIP = lEventIP;
			m_sEventCountryLONG = sEventCountryLONG;
			m_sEventName = sEventName;
			m_sEventRemark = sEventComment;
		}


		#region IComparable Members
		/// <summary>
		/// Orders by date only. ArrayList.Sort is not stable, so events with equal dates may change
		/// order.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj is EventItem)
			{
				return m_dtEventDate.CompareTo(((EventItem) obj).m_dtEventDate);
			}
			throw (new ArgumentException("object is not an EventItem"));
		}
		#endregion


	}

	/// <summary>
	/// Event log details container class
	/// </summary>
	[XmlRoot("eventLOG")]
	public class eventLOGlist
    {
       	private ArrayList m_eventLogList;

	    /// <summary>
	    /// Basic constructor for the serialization
	    /// </summary>
	    public eventLOGlist()
	    {
	        m_eventLogList = new ArrayList();
	    }

		/// <summary>
		/// permits access to the arraylist of event log items
		/// </summary>
		[XmlElement("row")]
		public EventItem[] EventLogList
		{
			get 
			{
				// Returns a copy, so changing the array does not change the log.
				EventItem[] eventLogArray = new EventItem[m_eventLogList.Count];
				m_eventLogList.CopyTo(eventLogArray);
				return eventLogArray;
			}
			set
			{
				// A null assignment leaves the current items untouched; any other array replaces
				// them all.
				if (value == null) return;
				m_eventLogList.Clear();
				foreach (EventItem newItem in value)
					m_eventLogList.Add(newItem);
			}
		}



		/// <summary>
		/// Adds an event log item to the collection
		/// </summary>
		/// <param name="lIP">IP address in quest</param>
		/// <param name="sCountryLONG">country associated with the IP</param>
		/// <param name="sEventName">name of event</param>
		/// <param name="sRemark">additional information</param>
		public void Add(Int64 lIP, String sCountryLONG, String sEventName, String sRemark)
		{
			EventItem eventItem = new EventItem();
			// Stamped with local time when the event is added, not when it is saved.
			eventItem.m_dtEventDate = System.DateTime.Now;
			eventItem.m_lEventIP = lIP;
			eventItem.m_sEventCountryLONG = sCountryLONG;
			eventItem.m_sEventName = sEventName;
			eventItem.m_sEventRemark = sRemark;
			m_eventLogList.Add(eventItem);
		}

		/// <summary>
		/// Sorts the event log items
		/// </summary>
		public void Sort()
		{
			m_eventLogList.Sort();
		}

		/// <summary>
		/// Clears all event log items
		/// </summary>
		public void ClearList()
		{
			m_eventLogList.Clear();
			// Also releases the list's spare capacity.
			m_eventLogList.TrimToSize();
		}

    }


}
