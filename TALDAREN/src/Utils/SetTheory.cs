using System;

namespace TALDAREN.Utils
{

	/// <summary>
	/// SetTheory implements set operations on arrays of int.
	/// </summary>
	public class SetTheory
	{
		/// <summary>
		/// Produces the difference of two sets:
		///		DiffArr = ArrA - ArrB = {x | x in ArrA and x not in ArrB}
		/// </summary>
		/// <param name="iArrA">Array A</param>
		/// <param name="iArrB">Array B</param>
		/// <returns>Returns the difference ArrA - ArrB</returns>
		public static int[] Diff(int[] iArrA, int[] iArrB)
		{			
			// A null A yields null; a null B returns A itself, unsorted and uncopied.
			if(iArrA == null)
				return null;

			if(iArrB == null)
				return iArrA;

			int i1stLen = iArrA.GetLength(0);
			int i2ndLen = iArrB.GetLength(0);

			String sResult = "";

			// Sorts the caller's arrays in place; the merge walk below depends on ascending order.
			Array.Sort(iArrA);
			Array.Sort(iArrB);

			int idx1 = 0;
			int idx2 = 0;

			// Equal values pair off one for one, so duplicates cancel by count. Example:
			// A={3,1,2,2}, B={2} gives {1,2,3}.
			while((idx1 < i1stLen) && (idx2 < i2ndLen))
			{
				int iValue1 = iArrA[idx1];
				int iValue2 = iArrB[idx2];
				
				if(iValue1 < iValue2)
				{
					sResult += iValue1.ToString();
					sResult += ",";
					idx1++;
				}
				else if(iValue1 == iValue2)
				{
					idx1++;
					idx2++;
				}
				else if(iValue1 > iValue2)
				{
					idx2++;
				}
			}

			// Once B runs out, no remaining A value can be matched, so all of them are kept.
			while(idx1 < i1stLen)
			{
				sResult += iArrA[idx1++];
				sResult += ",";
			}

			// Drops the trailing comma so Split makes no empty entry; an empty result returns
			// null, not an empty array.
			sResult = sResult.TrimEnd(",".ToCharArray());
			int[] iArrFinal = null;

			if(sResult != "")
			{
				String[] sArr = sResult.Split(",".ToCharArray());
				int iLen = sArr.GetLength(0);
				if(sResult != "" && iLen > 0)
				{
					iArrFinal = new int[iLen];
					for(int i = 0; i < iLen; i++)
					{
						iArrFinal[i] = Convert.ToInt32(sArr[i]);
					}
				}
				Array.Sort(iArrFinal);
			}

			return iArrFinal;
		}


		/// <summary>
		/// Produces the Symmetric difference of two sets:
		///		SymmetricDiffArr = ArrA XOR ArrB 
		///						 = {x | x in ArrA and x not in ArrB}
		///						 OR
		///						   {x | x in ArrB and x not in ArrA}
		/// </summary>
		/// <param name="iArrA">Array A</param>
		/// <param name="iArrB">Array B</param>
		/// <returns>Returns the SymmetricDiff ArrA XOR ArrB</returns>
		public static int[] SymmetricDiff(int[] iArrA, int[] iArrB)
		{			
			// Either null input returns the other array itself, unsorted.
			if(iArrA == null)
				return iArrB;

			if(iArrB == null)
				return iArrA;

			int i1stLen = iArrA.GetLength(0);
			int i2ndLen = iArrB.GetLength(0);
    
			String sResult = "";

			Array.Sort(iArrA);
			Array.Sort(iArrB);

			int idx1 = 0;
			int idx2 = 0;

			while((idx1 < i1stLen) && (idx2 < i2ndLen))
			{
				int iValue1 = iArrA[idx1];
				int iValue2 = iArrB[idx2];
				
				if(iValue1 < iValue2)
				{
					sResult += iValue1.ToString();
					sResult += ",";
					idx1++;
				}
				else if(iValue1 == iValue2)
				{
					idx1++;
					idx2++;
				}
				else if(iValue1 > iValue2)
				{
					sResult += iValue2.ToString();
					sResult += ",";
					idx2++;
				}
			}

			while(idx1 < i1stLen)
			{
				sResult += iArrA[idx1++];
				sResult += ",";
			}

			// At most one of the two tails runs, since the loop above ends when either side is
			// exhausted.
			while(idx2 < i2ndLen)
			{
				sResult += iArrB[idx2++];
				sResult += ",";
			}

			sResult = sResult.TrimEnd(",".ToCharArray());
			int[] iArrFinal = null;

			if(sResult != "")
			{
				String[] sArr = sResult.Split(",".ToCharArray());
				int iLen = sArr.GetLength(0);
				if(sResult != "" && iLen > 0)
				{
					iArrFinal = new int[iLen];
					for(int i = 0; i < iLen; i++)
					{
						iArrFinal[i] = Convert.ToInt32(sArr[i]);
					}
				}
				Array.Sort(iArrFinal);
			}

			return iArrFinal;
		}


		/// <summary>
		/// Produces the intersection of two sets:
		///		IntersectArr = ArrA INTERSECT ArrB 
		///						 = {x | x in ArrA and x in ArrB}
		/// </summary>
		/// <param name="iArrA">Array A</param>
		/// <param name="iArrB">Array B</param>
		/// <returns>Returns the Intersect ArrA INTERSECT ArrB</returns>
		public static int[] Intersection(int[] iArrA, int[] iArrB)
		{			
			// Either null input yields null.
			if(iArrA == null)
				return null;
			if(iArrB == null)
				return null;

			int i1stLen = iArrA.GetLength(0);
			int i2ndLen = iArrB.GetLength(0);
    
			String sResult = "";

			Array.Sort(iArrA);
			Array.Sort(iArrB);

			int idx1 = 0;
			int idx2 = 0;

			// Each matched pair is written once; values left after either array ends have no
			// partner, so there are no tail loops.
			while((idx1 < i1stLen) && (idx2 < i2ndLen))
			{
				int iValue1 = iArrA[idx1];
				int iValue2 = iArrB[idx2];
				
				if(iValue1 < iValue2)
				{
					idx1++;
				}
				else if(iValue1 == iValue2)
				{
					sResult += iValue1.ToString();
					sResult += ",";
					idx1++;
					idx2++;
				}
				else if(iValue1 > iValue2)
				{
					idx2++;
				}
			}

			sResult = sResult.TrimEnd(",".ToCharArray());
			int[] iArrFinal = null;

			if(sResult != "")
			{
				String[] sArr = sResult.Split(",".ToCharArray());
				int iLen = sArr.GetLength(0);
				if(iLen > 0)
				{
					iArrFinal = new int[iLen];
					for(int i = 0; i < iLen; i++)
					{
						iArrFinal[i] = Convert.ToInt32(sArr[i]);
					}
				}
				Array.Sort(iArrFinal);
			}

			return iArrFinal;
		}

	
		/// <summary>
		/// Produces the Union of two sets:
		///		UnionArr = ArrA UNION ArrB 
		///						 = {x | x in ArrA or x in ArrB}
		/// </summary>
		/// <param name="iArrA">Array A</param>
		/// <param name="iArrB">Array B</param>
		/// <returns>Returns the Union ArrA UNION ArrB</returns>
		public static int[] Union(int[] iArrA, int[] iArrB)
		{			
			// Either null input returns the other array as given, unsorted.
			if(iArrA == null)
				return iArrB;

			if(iArrB == null)
				return iArrA;

			int i1stLen = iArrA.GetLength(0);
			int i2ndLen = iArrB.GetLength(0);
    
			String sResult = "";

			Array.Sort(iArrA);
			Array.Sort(iArrB);

			int idx1 = 0;
			int idx2 = 0;

			while((idx1 < i1stLen) && (idx2 < i2ndLen))
			{
				int iValue1 = iArrA[idx1];
				int iValue2 = iArrB[idx2];
				
				if(iValue1 < iValue2)
				{
					sResult += iValue1.ToString();
					sResult += ",";
					idx1++;
				}
				else if(iValue1 == iValue2)
				{
					// An equal pair is written once, so {1,1} UNION {1} gives {1,1}.
					sResult += iValue1.ToString();
					sResult += ",";
					idx1++;
					idx2++;
				}
				else if(iValue1 > iValue2)
				{
					sResult += iValue2.ToString();
					sResult += ",";
					idx2++;
				}
			}

			while(idx1 < i1stLen)
			{
				sResult += iArrA[idx1++];
				sResult += ",";
			}

			while(idx2 < i2ndLen)
			{
				sResult += iArrB[idx2++];
				sResult += ",";
			}

			sResult = sResult.TrimEnd(",".ToCharArray());
			int[] iArrFinal = null;

			if(sResult != "")
			{
				String[] sArr = sResult.Split(",".ToCharArray());
				int iLen = sArr.GetLength(0);
				if(iLen > 0)
				{
					iArrFinal = new int[iLen];
					for(int i = 0; i < iLen; i++)
					{
						iArrFinal[i] = Convert.ToInt32(sArr[i]);
					}
				}
				Array.Sort(iArrFinal);
			}

			return iArrFinal;
		}

	}
}
