/*
 * Represents one numeric address range tagged with a country code and name. CompareTo treats a
 * range as equal to any range it contains, which lets IP2LInfoList.Find binary-search for one
 * address by wrapping it as a one-address range. IsInRange and the dotted properties convert
 * between numbers and dotted text through SmtpHelper.
 */
using System;

namespace TALDAREN.Utils
{
	/// <summary>
	/// Summary description for IP2LInfo.
	/// </summary>
	public class IP2LInfo : IComparable
	{
		public long         m_lStartIP;
		public long         m_lEndIP;
		public string       m_sCCode;
		public string       m_sCName;


        // ******************************************************************************
        // ******************************************************************************
		public IP2LInfo()
		{
			InitializeInfo();
		}


        // ******************************************************************************
        // ******************************************************************************
		public IP2LInfo( long lStartIP, long lEndIP )
		{
			InitializeInfo();
			m_lStartIP      = lStartIP;
			m_lEndIP        = lEndIP;
		}


        // ******************************************************************************
        // ******************************************************************************
        public IP2LInfo( string sStartIPNum, string sEndIPNum, string sCCode, string sCName )
        {
			InitializeInfo();
			// Convert.ToInt64 throws on empty or non-numeric text, so a bad record fails
			// construction instead of yielding a zero range.
			m_lStartIP      = Convert.ToInt64( sStartIPNum );
			m_lEndIP        = Convert.ToInt64( sEndIPNum );
			m_sCCode        = sCCode;
			m_sCName        = sCName;
        }


        // ******************************************************************************
        // ******************************************************************************
        public void InitializeInfo()
        {
            m_lStartIP      = 0;
            m_lEndIP        = 0;
            m_sCCode        = "";
            m_sCName        = "";
        }


        // ******************************************************************************
        // ******************************************************************************
        public int CompareTo(object obj)
		{
			if( obj is IP2LInfo )
			{
				IP2LInfo	Info	= (IP2LInfo)obj;
				int			Value	= 0;

				// With this = 100..200: obj 150..150 gives 0, 50..50 gives 1, and 250..250 gives
				// -1. A partial overlap such as 150..250 matches no branch and also returns 0.
				if(( m_lStartIP <= Info.m_lStartIP) && ( Info.m_lEndIP <= m_lEndIP ))
				{
					Value = 0;
				}
				else if (Info.m_lStartIP < m_lStartIP )
				{
					Value = 1;
				}
				else if (m_lEndIP < Info.m_lStartIP)
				{
					Value = -1;
				}

				return( Value );
			}
			else
			{
				throw( new ArgumentException("object is not a IP2LInfo") );
			}
		}


		// ******************************************************************************
		// ******************************************************************************
		public bool IsInRange( long lIP )
		{
			bool Result = false;

			// Both bounds are inclusive, so 100..200 contains 100 and 200.
			if( m_lStartIP <= lIP && lIP <= m_lEndIP )
			{
				Result = true;
			}

			return( Result );
		}


		// ******************************************************************************
		// ******************************************************************************
		public bool IsInRange( string sDottedIP )
		{
			// The dotted text is turned into a number by SmtpHelper.IPNumber, then checked against
			// the same inclusive bounds.
			long lIP    = SmtpHelper.IPNumber( sDottedIP );
			bool Result = IsInRange( lIP );

			return( Result );
		}


		// ******************************************************************************
		// ******************************************************************************
		public string DottedStartIP
		{
			get
			{
				// Recomputed from the numeric field on every get.
				return( SmtpHelper.IPStr( m_lStartIP ));
			}
		}


		// ******************************************************************************
		// ******************************************************************************
		public string DottedEndIP
		{
			get
			{
				return( SmtpHelper.IPStr( m_lEndIP ));
			}
		}
	}
}
