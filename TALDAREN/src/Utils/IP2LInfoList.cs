/*
 * Keeps IP2LInfo ranges in an ArrayList, sorts them by start address, finds the range holding a
 * given address, and turns the entries into a CInfo array.
 */
using System;
using System.Collections;

namespace TALDAREN.Utils
{
	/// <summary>
	/// Summary description for IP2LInfoList.
	/// </summary>
	public class IP2LInfoList : ArrayList
	{
		public void SortByIP( bool bDescending )
		{
			IPComparer Comparer = new IPComparer( bDescending );

			Sort( Comparer );
		}


		// ******************************************************************************
		// ******************************************************************************
		public IP2LInfo Find( long lIP )
		{
			IP2LInfo    Info    = null;
			IP2LInfo    SearchObj   = new IP2LInfo( lIP, lIP );

			// BinarySearch compares each element against SearchObj through IP2LInfo.CompareTo. The
			// result can be relied on only after SortByIP(false) over ranges that do not overlap.
			// A negative index means no range holds lIP, and null is returned.
			int Index = BinarySearch( SearchObj );

			if( Index >= 0 )
			{
				Info = (IP2LInfo)this[Index];
			}

			return( Info );
		}


        // ******************************************************************************
        // ******************************************************************************
        public CInfo[] GenerateCIFArray()
        {
            CInfoFreqList   Freq   = new CInfoFreqList();
            int             i, iCnt;
            IP2LInfo        Obj;
            CInfo           Info;

            iCnt    = Count;

            for( i=0; i<iCnt; i++ )
            {
                Obj     = (IP2LInfo)this[i];
                // Each range contributes one CInfo, built from its country name, its code and the
                // value 1, added to CInfoFreqList in list order.
                Info    = new CInfo( Obj.m_sCName, Obj.m_sCCode, 1 );
                Freq.Add( Info );
            }

            CInfo[]     Arr = Freq.ToArray();

            return( Arr );
        }
	}
}
