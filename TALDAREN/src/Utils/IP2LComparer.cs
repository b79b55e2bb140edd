/*
 * Orders IP2LInfo objects by start address alone for ArrayList sorting, as IP2LInfoList.SortByIP
 * uses it.
 */
using System.Collections;

namespace TALDAREN.Utils
{
	/// <summary>
	/// Compares IP2LInfo by start address; bDescending reverses the order.
	/// </summary>
	public class IPComparer : IComparer
	{
		private bool	m_bDescending;

		public IPComparer( bool bDescending )
		{
			m_bDescending	= bDescending;
		}

		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		int IComparer.Compare( object x, object y )
		{
			// Descending order comes from swapping the arguments, so one ascending comparison
			// serves both directions. Arguments that are not IP2LInfo throw InvalidCastException.
			IP2LInfo    IPInfoX     = (IP2LInfo)( m_bDescending ? y : x );
			IP2LInfo    IPInfoY     = (IP2LInfo)( m_bDescending ? x : y );

			if( IPInfoX.m_lStartIP == IPInfoY.m_lStartIP )
			{
				return( 0 );
			}
			else if( IPInfoX.m_lStartIP < IPInfoY.m_lStartIP )
			{
				return( -1 );
			}
			else
			{
				return( 1 );
			}
		}
	}
}
