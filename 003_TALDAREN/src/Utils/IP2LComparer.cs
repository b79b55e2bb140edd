using System.Collections;

namespace TALDAREN.Utils
{
	/// <summary>
	/// Summary description for IP2LComparer.
	/// </summary>
	public class IP2LComparer : IComparer
	{
		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		int IComparer.Compare( object x, object y )
		{
			IP2LInfo    IPInfoX     = (IP2LInfo)x;
			IP2LInfo    IPInfoY     = (IP2LInfo)y;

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
