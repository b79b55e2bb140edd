/*
 * Parses "tag|url" text into objects that keep the tag, the URL and a validity flag. DatedURL
 * reads the tag as a date. DatedURLCollection holds dated entries, sorts them by date on demand,
 * and finds the first one after a given date. Parsing problems mark an entry invalid rather than
 * discarding it, so its text stays available.
 */
using System;
using System.Collections;
using System.Globalization;


namespace TALDAREN.Utils
{
	/// <summary>
	/// Summary description for TaggedURL.
	/// </summary>
	public class TaggedURL
	{
		public	string	m_sURL;
		public	string	m_sTag;
		/// <summary>
		/// Parse only ever sets this false, so an object once marked invalid stays invalid if
		/// parsed again.
		/// </summary>
		public	bool	m_bValid;


		// =================================================================
		// =================================================================
		public TaggedURL()
		{
			m_sURL		= "";
			m_sTag		= "";
			m_bValid	= true;
		}


		// =================================================================
		// =================================================================
		public virtual bool Parse( string sTaggedURLPair )
		{
			bool	bResult	= true;

			try
			{
				// Example: " 15 | x " gives tag "15" and URL "x". Text without '|' sets only the
				// tag. An empty tag marks the object invalid, while Parse still returns true. A
				// null argument throws inside the try and is swallowed, leaving the fields
				// unchanged.
				string[]	sArr	= sTaggedURLPair.Split( "|".ToCharArray() );
				int			iLen	= sArr.GetLength( 0 );

				if( iLen > 0 )
				{
					m_sTag	= sArr[0].Trim();

					if( m_sTag == "" )
					{
						m_bValid	= false;
					}
				}

				if( iLen > 1 )
				{
					m_sURL	= sArr[1].Trim();
				}
				
				if( iLen == 0 )
				{
					bResult	= false;
				}
			}
			catch
			{}

			return( bResult );
		}


		// =================================================================
		// =================================================================
		public long TagToLong( long lDefault )
		{
			long	lResult	= lDefault;

			if( m_sTag != "" )
			{
				try
				{
					// An empty tag, a non-numeric tag or one outside the Int32 range returns
					// lDefault.
					lResult	= Convert.ToInt32( m_sTag );
				}
				catch
				{
					lResult	= lDefault;
				}
			}

			return( lResult );
		}
	}


	// =====================================================================
	// =====================================================================
	public class DatedURL : TaggedURL
	{
		public	DateTime	m_Date;


		// =================================================================
		// =================================================================
		public DatedURL()
		{
			// new DateTime() is DateTime.MinValue, which the entry keeps until a tag parses.
			m_Date	= new DateTime();
		}


		// =================================================================
		// =================================================================
		public override bool Parse( string sDatedURLPair )
		{
			// Base parsing runs first, so the tag and URL are stored even when the date conversion
			// below fails.
			bool	bResult	= base.Parse( sDatedURLPair );

			if( bResult )
			{
				if( m_sTag != "" )
				{
					try
					{
						DateTimeFormatInfo	DateInfo	= DateTimeFormatInfo.CurrentInfo;
						// Each '/' becomes the current culture's date separator, and the text is
						// then parsed with the current culture. The same tag can therefore read as
						// a different date, or fail, under other regional settings.
						m_sTag			= m_sTag.Replace( "/", DateInfo.DateSeparator );
						m_Date			= Convert.ToDateTime( m_sTag );
					}
					catch
					{
						m_bValid	= false;		// error converting date, still keep info for possible user intervention
					}
				}
				else
				{
					m_bValid	= false;
				}
			}

			return( bResult );
		}
	}


	// =====================================================================
	// =====================================================================
	public class DatedURLCollection : CollectionBase
	{
		// =================================================================
		// =================================================================
		public DatedURLCollection()
		{
		}


		// =================================================================
		// =================================================================
		public DatedURL this[int iIndex]
		{
			// Only the Add overloads clear m_bSorted. This setter and Insert leave it unchanged,
			// and FindDatedURLAfter sorts only when it is false.
			get{ return((DatedURL)List[iIndex]);}
			set{ List[iIndex]	= value;}
		}


		// =================================================================
		// =================================================================
		public bool	m_bSorted;


		// =================================================================
		// =================================================================
		public int Add( DatedURL Value )
		{
			int	Result	= 0;

			// Cleared before adding so the next FindDatedURLAfter sorts again. If List.Add throws,
			// the exception is swallowed and 0 is returned.
			m_bSorted	= false;

			try
			{
				Result = List.Add( Value );
			}
			catch
			{
			}

			return( Result );
		}


		// =================================================================
		// =================================================================
		public int Add( string sDatedURLPair )
		{
			int			iResult	= -1;

			DatedURL	Obj		= new DatedURL();
			// Entries whose tag is empty or not a date are still added, marked invalid. -1 is
			// returned only when Parse returns false.
			bool		bResult	= Obj.Parse( sDatedURLPair );

			if( bResult )
			{
				iResult	= Add( Obj );
			}

			return( iResult );
		}


		// =================================================================
		// =================================================================
		public int IndexOf( DatedURL Value )
		{
			return( List.IndexOf( Value ) );
		}


		// =================================================================
		// =================================================================
		public void Insert( int iIndex, DatedURL Value )
		{
			List.Insert( iIndex, Value );
		}


		// =================================================================
		// =================================================================
		public void Remove( DatedURL Value )
		{
			List.Remove( Value );
		}


		// =================================================================
		// =================================================================
		public bool Contains( DatedURL Value )
		{
			return( List.Contains( Value ) );
		}


		// =================================================================
		// =================================================================
		protected override void OnInsert( int iIndex, Object Value )
		{
		}


		// =================================================================
		// =================================================================
		protected override void OnRemove( int iIndex, Object Value )
		{
		}


		// =================================================================
		// =================================================================
		protected override void OnSet( int iIndex, Object oldValue, Object newValue )
		{
		}


		// =================================================================
		// =================================================================
		protected override void OnValidate( Object Value )
		{
		}


		// =================================================================
		// =================================================================
		public void SortItems()
		{
			int			i, j;
			int			iLen	= List.Count;
			DatedURL	v0;
			DatedURL	v1;

			// Compares every pair, but swaps only pairs where both entries are valid. Invalid
			// entries keep their indexes, and valid ones end up ascending by date in the remaining
			// slots. Example: dates [3, invalid, 1, 2] become [1, invalid, 2, 3].
			for( i=0; i<iLen-1; i++ )
			{
				for( j=i+1; j<iLen; j++ )
				{
					v0	= (DatedURL)List[i];
					v1	= (DatedURL)List[j];

					if( v0.m_bValid && v1.m_bValid && v0.m_Date > v1.m_Date )
					{
						DatedURL	Temp	= v0;
						v0	= v1;
						v1	= Temp;

						List[i]	= v0;
						List[j]	= v1;
					}
				}
			}

			m_bSorted	= true;
		}


		// =================================================================
		// =================================================================
		public int FindDatedURLAfter( string sTargetDate )
		{
			int		iIndex	= -1;

			// Sorting first lets the scan return the earliest valid entry dated strictly after
			// sTargetDate.
			if( !m_bSorted )
			{
				SortItems();
			}

			if( sTargetDate != "" )
			{
				try
				{
					// An unparseable sTargetDate throws here, is caught, and leaves -1.
					DateTime	TargetDate	= Convert.ToDateTime( sTargetDate );
					DatedURL	Obj;

					int		iLen	= List.Count;
					int		i;

					for( i=0; i<iLen && iIndex==-1; i++ )
					{
						Obj	= (DatedURL)List[i];

						if( Obj.m_bValid && Obj.m_Date > TargetDate )
						{
							iIndex	= i;
						}
					}
				}
				catch
				{
				}
			}
			else if( List.Count > 0 )
			{
				// An empty sTargetDate returns the first entry, whether valid or not.
				iIndex	= 0;
			}

			return( iIndex );
		}
	}
}
