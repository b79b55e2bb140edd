namespace TALDAREN.IP
{
	using System;
	using System.Collections;
	using System.Xml.Serialization;

	using TALDAREN.Util;

	[XmlRootAttribute("connectionLOG")]
	public class connectionLogList
	{
		#region Private

		private ArrayList m_connectionLogList;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public connectionLogList()
		{
			m_connectionLogList = new ArrayList();
		}

		#endregion
		/// <summary>
		/// ConnRefused accessor "element name"
		/// </summary>
		[XmlElementAttribute("row")]
		public LogItem[] ConnectionLogList
		{
			get
			{
				LogItem[] aLogItems = new LogItem[ this.m_connectionLogList.Count];
				m_connectionLogList.CopyTo( aLogItems);
				return aLogItems;
			}
			set
			{
				if(value == null)
				{
					return;
				}
				m_connectionLogList.Clear();
				foreach(LogItem aLogItem in value)
				{
					m_connectionLogList.Add(aLogItem);
				}
			}
		}


		/// <summary>
		/// Adds a item to m_connectionLogList
		/// </summary>
		public int AddItem(LogItem logItem)
		{
			return m_connectionLogList.Add( logItem);
		}

		/// <summary>
		/// Resets Connection Counters
		/// </summary>
		public void ResetConnectionCounters()
		{
			foreach( LogItem logItem in m_connectionLogList)
			{
				// Counts go to zero but the countries stay, unlike ClearList.
				logItem.m_lAcceptedConnections = 0;
				logItem.m_lDroppedConnections = 0;
			}
		}

		/// <summary>
		/// Quick Sort. The Client MUST call this if new items were added after loading the list.
		/// </summary>
		public void SortByCC()
		{
			m_connectionLogList.Sort();
		}
	
		/// <summary>
		/// Find "find list item".
		/// </summary>
		public int FindItemByCC( LogItem searchItem)
		{
			TALDARENDebug.TraceString( "ENTER FindItemByCC");
			// A negative result means not found.
			int iIndex = m_connectionLogList.BinarySearch( searchItem);
			TALDARENDebug.TraceString( String.Format( "EXIT FindItemByCC iIndex = {0} item: {1}", iIndex, searchItem.m_sCountryLONG));
			return iIndex;
		}

		/// <summary>
		/// Clears the log list. It's my way of resetting the log.
		/// </summary>
		public void ClearList()
		{
			m_connectionLogList.Clear();
			// TrimToSize also releases the capacity left by earlier entries.
			m_connectionLogList.TrimToSize();
		}

		/// <summary>
		/// Increments the count of a particular Country Code [in Log list]
		/// </summary>
		public void IncrementCount( string sCountrySHORT, string sCountryLONG, bool bAccepted)
		{
			
			LogItem logItem = null;

			LogItem searchItem = new LogItem( sCountrySHORT);
			int iIndex = FindItemByCC( searchItem);

			if( iIndex < 0)
			{
				TALDARENDebug.TraceString( "IncrementCount ENTRY NOT FOUND");
				// The new entry starts at one in the matching counter: accepted gives 1 accepted,
				// 0 dropped.
				LogItem newLogItem = new LogItem( sCountrySHORT, sCountryLONG, bAccepted ? 1 : 0, bAccepted ? 0 : 1);
				AddItem( newLogItem);
				// Re-sorting after each insert keeps the next BinarySearch valid, at the cost of a
				// full sort per new country.
				SortByCC();
				return;
			}
			else
			{
				TALDARENDebug.TraceString( "IncrementCount ENTRY FOUND");
				// Counters are changed on the stored item, so no re-sort is needed here.
				logItem = (LogItem) m_connectionLogList[ iIndex];
				if( bAccepted)
					logItem.m_lAcceptedConnections++;
				else
					logItem.m_lDroppedConnections++;

				TALDARENDebug.TraceString( "IncreemntCount: foundItem = " + logItem.m_sCountryLONG);
			}
		}
	}
}
