namespace TALDAREN.IP
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// A country of the banned list
	/// </summary>
	public class CountryItem : IComparable
	{
		[XmlAttribute("cs")]
		public string m_sCountrySHORT;

		[XmlAttribute("cl")]
		public string m_sCountryLONG;

		/// <summary>
		/// Constructor for the serialization
		/// </summary>
		public CountryItem()
		{
		}

		public CountryItem( string sCountrySHORT)
		{
			m_sCountrySHORT = sCountrySHORT;
		}

		/// <summary>
		/// Orders by short code with the culture-aware String.Compare, and a null code sorts before
		/// any other. Any other type throws.
		/// </summary>
		public int CompareTo( object obj)
		{
			if( obj is CountryItem)
			{
				return String.Compare( m_sCountrySHORT, ((CountryItem) obj).m_sCountrySHORT);
			}
			throw new ArgumentException( "object is not a CountryItem");
		}
	}
}
