namespace TALDAREN.IP
{
    using System;

    using System.Collections;

    using System.Xml.Serialization;

	[XmlRootAttribute("bannedCC")]
	public class bannedCCList
	{
		#region Private

		private ArrayList m_bannedCCList;

		#endregion

		/// <summary>
		/// BannedCountryList accessor "element name"
		/// </summary>
		[XmlElementAttribute("row")]
		public CountryItem[] BannedCountryList
		{
			get
			{
				CountryItem[] aCountryItems = new CountryItem[ this.m_bannedCCList.Count];
				m_bannedCCList.CopyTo( aCountryItems);
				return aCountryItems;
			}
			set
			{
				// A null array leaves the current entries in place rather than emptying the list.
				if(value == null)
				{
					return;
				}
				m_bannedCCList.Clear();
				foreach(CountryItem aCountryItem in value)
				{
					m_bannedCCList.Add(aCountryItem);
				}
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public bannedCCList()
		{
			m_bannedCCList = new ArrayList();
		}
		
		/// <summary>
		/// Adds a item to m_bannedCCList
		/// </summary>
		public int AddItem(CountryItem countryItem)
		{
			int iIndex = -1;
			// Duplicates are refused with -1. The new item is not sorted in, so this check stays
			// reliable only while the list is kept sorted.
			if( !Find( countryItem.m_sCountrySHORT))
			{
				iIndex = this.m_bannedCCList.Add( countryItem);
			}
			return iIndex;
		}

		/// <summary>
		/// Find "find list item".
		/// NOTE: list must be sorted
		/// </summary>
		public bool Find( string sCountrySHORT)
		{
			bool bFound = false;
			int iIndex = -1;
			CountryItem csi = new CountryItem( sCountrySHORT);
			// On an unsorted list BinarySearch can miss an existing code.
			iIndex = this.m_bannedCCList.BinarySearch( csi);
			bFound = ( iIndex >= 0 ) ? true : false;
			return bFound;
		}

		/// <summary>
        /// Quick Sort. The Client MUST call this if new items were added after loading the list.
		/// </summary>
		public void Sort()
		{
			m_bannedCCList.Sort();
		}
	}
}
