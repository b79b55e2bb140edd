/*
 * Holds a log threshold and a per-log delay and fills them from a '|'-separated value, as
 * TALDARENVersionInfo does for its EVAL-CTL line. Defaults apply until Parse overwrites them.
 */
using System;

namespace TALDAREN.Utils
{
	/// <summary>
	/// Summary description for EvalCtl.
	/// </summary>
	public class EvalCtl
	{
		private const long   DEFAULT_LOG_THRESHOLD   = 0;
		private const long   DEFAULT_PERLOG_DELAY    = 500;
		
		public		long	m_lLogThreshold;
		public		long	m_lPerLogDelay;


		// =================================================================
		// =================================================================
		public EvalCtl()
		{
			m_lLogThreshold		= DEFAULT_LOG_THRESHOLD;
			m_lPerLogDelay		= DEFAULT_PERLOG_DELAY;
		}


		// =================================================================
		// =================================================================
		public virtual bool Parse( string sEvalCtlValue )
		{
			bool	bResult	= true;

			// Example: "30|1000" sets threshold 30 and delay 1000, and "|250" keeps the threshold
			// and sets the delay. Parts after the second are ignored, and a null argument throws
			// here before any field changes.
			string[]	sArr	= sEvalCtlValue.Split( "|".ToCharArray() );
			int			iLen	= sArr.GetLength( 0 );

			if( iLen > 0 )
			{
				string	sTemp	= sArr[0].Trim();

				if( sTemp != "" )
				{
					try
					{
						// A blank part keeps the current value, but a part that is not a valid
						// Int32 falls back to the default rather than the previous value.
						m_lLogThreshold	= Convert.ToInt32( sTemp );
					}
					catch
					{
						m_lLogThreshold	= DEFAULT_LOG_THRESHOLD;
					}
				}
			}

			if( iLen > 1 )
			{
				string	sTemp	= sArr[1].Trim();

				if( sTemp != "" )
				{
					try
					{
						m_lPerLogDelay	= Convert.ToInt32( sTemp );
					}
					catch
					{
						m_lPerLogDelay	= DEFAULT_PERLOG_DELAY;
					}
				}
			}
			
			if( iLen == 0 )
			{
				bResult	= false;
			}

			return( bResult );
		}
	}
}
