/*
 * Lists every R-element combination of the indices 0..N-1 in lexicographic order as
 * comma-separated strings, and parses such a string back into integers.
 */
using System;
using System.Collections.Specialized;

namespace TALDAREN.Utils
{
	public class Combinatorics
	{
		/// <returns>Int32: # Combos found</returns>
		public static Int32 nCr(Int32 N, Int32 R, ref StringCollection ComboColl)
		{
			Int32	count = 0;
			Int32[] num = new Int32[R];
			Boolean bDone = false;

			// Invalid sizes return 0 and add nothing to the collection.
			if ( N < R || N <= 0 || R <= 0 )
			{
				return 0;
			}

			//inits first combination {0,1,2,3...}
			for ( int i = 0; i < R; i++)
			{
				num[i] = i;
			}

			while ( !bDone )
			{
				String s = "";
				for ( int i = 0; i < R; i++ )
				{
					s += num[i].ToString();
					s += ",";
				}
				s = s.TrimEnd( ",".ToCharArray());
				ComboColl.Add( s );

				//print
				count++;
				Console.WriteLine( "{0}) {1}", count, s );

				//
				// calculates next combination
				// 
				for ( int i = R-1; i >= 0; i-- )
				{
					// A position at its ceiling N-R+i passes the step to the position on its left;
					// bDone stays true only when every position is at its ceiling. For N=4, R=2,
					// {1,3} becomes {2,3}, and {2,3} then ends the loop.
					if ( num[i] == ( N - R + i ))
					{
						bDone = true;
					}
					else
					{
						num[i] = num[i] + 1;
						for ( int j = 1; j < ( R-i ); j++)
						{
							num[i+j] = num[i] + j;
						}
						bDone = false;
						break;
					}
				}
			}

			return count;
		}

		public static Int32[] ParseComboAsInts(String sCombo)
		{
			String[]	sArr	= sCombo.Split( ",".ToCharArray() );
			Int32		iLen	= sArr.Length;
			Int32[]		iReturn = null;

			if ( iLen > 0 )
			{
				iReturn = new Int32[iLen];
				for ( int i = 0; i < iLen; i++)
				{
					iReturn[i] = Convert.ToInt32(sArr[i]);
				}
			}

			return iReturn;
		}
	}
}
