/*
 * Keeps per-country tallies keyed by country name and merges them. CInfoFreqList is a SortedList
 * from name to CInfo that adds counts together when a name repeats, can copy its entries out to an
 * array, and splits an array's total into home and other counts. The two comparers order CInfo
 * objects by count, highest first, or by name, ignoring case.
 */
namespace TALDAREN.Utils
{

	using System;
	using System.Collections;
	
	/// <summary>
	///		Contains a simple class for holding Countries and Counts.
	///		But most importantly, this class contains classes for
	///		sorting and accessing these in various ways.
	/// </summary>
	public class CInfo
	{
		public string m_sCName;
		public string m_sCCode;
		public long m_lCount;

		public CInfo()
		{
			InitializeInfo();
		}

		public CInfo( string sCName, string sCCode, long lCount )
		{
			InitializeInfo();
			m_sCName = sCName;
			m_sCCode = sCCode;
			m_lCount = lCount;
		}

		public void InitializeInfo()
		{
			m_sCName = "";
			m_sCCode = "";
			// A new entry counts once by default; the three-argument constructor overwrites this
			// count.
			m_lCount = 1;
		}

		public string Country
		{
			get
			{
				return m_sCName;
			}
		}
		public string CountryCode
		{
			get
			{
				return m_sCCode;
			}
		}
	}

	public class CInfoFreqList : SortedList
	{
		public bool Add( CInfo Country )
		{
			bool bret = true;

			// Is this country already in the list?
			int index = IndexOfKey( Country.m_sCName );
			if( index >= 0 )
			{
				CInfo ci = (CInfo)GetByIndex(index);
				// The stored entry is changed in place and the incoming object is dropped, e.g.
				// stored 3 plus incoming 2 gives 5.
				ci.m_lCount += Country.m_lCount;
			}
			else
			{
				base.Add( Country.m_sCName, Country ); 
			}
			return bret;
		}

		public bool Add( CInfoFreqList CIFSrcList )
		{
			bool bret = true;

			int nCount = CIFSrcList.Count;
			for(int icnt=0; icnt<nCount; icnt++)
			{
				CInfo ci = (CInfo)CIFSrcList.GetByIndex( icnt );
				
				int index = IndexOfKey( ci.m_sCName );
				if( index >= 0 )
				{
					CInfo ci2 = (CInfo)GetByIndex(index);
					ci2.m_lCount += ci.m_lCount;
				}
				else
				{
					// A fresh copy is stored, so later merges into this list leave the source
					// list's entries unchanged.
					CInfo cinew = new CInfo(ci.m_sCName, ci.m_sCCode, ci.m_lCount);
					base.Add( cinew.m_sCName, cinew );
				}
			}
			return bret;
		}


		public void ClearCounts()
		{
			int nCount = Count;
			for(int icnt=0; icnt<nCount; icnt++)
			{
				CInfo ci = (CInfo)GetByIndex( icnt );
				// Entries stay in the list with a count of zero rather than being removed.
				ci.m_lCount = 0;
			}
		}
		
		public CInfo [] ToArray()
		{
			int nSize = Count;
			CInfo [] CIArr = new CInfo[nSize];

			if( CIArr != null )
			{
				for( int icnt=0; icnt<nSize; icnt++ )
				{
					CInfo ci = (CInfo)GetByIndex( icnt );
					// Each element is a new copy in the list's key order, so editing the array
					// does not touch the list.
					CIArr[icnt] = new CInfo();
					CIArr[icnt].m_sCName = ci.m_sCName;
					CIArr[icnt].m_sCCode = ci.m_sCCode;
					CIArr[icnt].m_lCount = ci.m_lCount;
				}
			}
			return CIArr;
		}

		public static void CalcBreakdown( CInfo [] CIFArr, string sHomeCountry, out long lHome, out long lOther )
		{
			lHome = 0;
			lOther = 0;
			long num = 0;

			int nCount = CIFArr.GetLength(0);
			for(int icnt=0; icnt<nCount; icnt++)
			{
				CInfo ci = CIFArr[icnt];
				num += ci.m_lCount;
				// Exact, case-sensitive match, e.g. entries Home=4 and A=3 give lHome 4 and lOther
				// 3.
				if( sHomeCountry == ci.m_sCName )
				{
					lHome += ci.m_lCount;
				}
				else
				{
					lOther += ci.m_lCount;
				}
			}
		}
	}

	//=====================================================================
	// Comparison Classes.. 
	// These allow us control over the order that CInfo entries are sorted
	//=====================================================================

	public class DescCIFreqComparer : IComparer 
	{
		int IComparer.Compare( object x, object y )
		{
			CInfo ci = (CInfo)x;
			CInfo ci2 = (CInfo)y;
			long l1, l2;

			// Always, make frequency decending and numerical.
			l1 = ci.m_lCount;
			l2 = ci2.m_lCount;
			// The arguments are swapped so a larger count comes first, e.g. 5 against 2 returns
			// negative.
			return( (new CaseInsensitiveComparer()).Compare( l2, l1 ) );
		}
	}

	public class AscCNameComparer : IComparer 
	{
		int IComparer.Compare( object x, object y )
		{
			CInfo ci = (CInfo)x;
			CInfo ci2 = (CInfo)y;
			string sxDomain = "";
			string syDomain = "";
			sxDomain = ci.m_sCName;
			syDomain = ci2.m_sCName;
			// Names differing only in case, such as "france" and "France", compare equal.
			return( (new CaseInsensitiveComparer()).Compare( sxDomain, syDomain ) );
		}
	}
}
