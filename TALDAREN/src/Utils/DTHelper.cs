/*
 * Computes whole-day date ranges relative to today (today, yesterday, tomorrow, this or last week,
 * this or last month, last or next N days), each returned through ref parameters as a start at
 * 00:00:00 and an end at 23:59:59. Week ranges begin on a weekday that the constructor reads once
 * from the local machine registry, falling back to 1, which is Monday in DayOfWeek numbering.
 * Month helpers supply day counts and the previous month, and a static check tests whether a date
 * string falls before today.
 */
using System;
using Microsoft.Win32;

namespace TALDAREN.Utils
{
	public class DTHelper
	{
		public const Int32 DEFAULT_STARTOFWEEK = 1;
		public const String REGKEY_ROOT		= @"Software\Contoso Data Systems\TALDAREN Praetor G2";
		public const String REGKEY_PARAMETERS	= @"Parameters";
		public const String REGKEY_STARTOFWEEK	= @"StartOfWeek";

		/// <summary>
		/// Set once by the constructor; the week ranges subtract it from today's DayOfWeek.
		/// </summary>
		private Int32	m_iStartOfWeek;

		public DTHelper()
		{
			m_iStartOfWeek = DetStartOfWeek();
		}

		public Boolean IsLeapYear(Int32 iYear)
		{
			Boolean Leap = false;

			Boolean bLeap1	= (iYear % 4)   == 0;
			Boolean bLeap2	= (iYear % 100) == 0;
			Boolean bLeap3	= (iYear % 400) == 0;

			// Century years are leap years only when divisible by 400, so 1900 is not and 2000 is.
			if ( bLeap2 )
				Leap = bLeap3;
			else
				Leap = bLeap1;

			return (Leap);
		}

		public Int32 GetDaysInMonth(Int32 iYear, Int32 iMonth)
		{
			Int32 iDays;

			switch (iMonth)
			{
				case  2:
					if ( DateTime.IsLeapYear(iYear) )
						iDays = 29;
					else
						iDays = 28;
					break;

				case  4:
				case  6:
				case  9:
				case 11:
					iDays = 30;
					break;

				// Any other value, including out-of-range months such as 0 or 13, gets 31.
				default:
					iDays = 31;
					break;
			}

			return (iDays);
		}

		public void GetLastMonth(ref Int32 iYear, ref Int32 iMonth)
		{
			// January wraps to December of the previous year.
			if ( iMonth == 1 )
			{
				iMonth  = 12;
				iYear -= 1;
			}
			else
			{
				iMonth -= 1;
			}
		}

		public Int32 DetStartOfWeek()
		{
			Int32 iStartOfWeek = DEFAULT_STARTOFWEEK;

			String KeyName = String.Format( @"{0}\{1}", REGKEY_ROOT, REGKEY_PARAMETERS);
			RegistryKey regKey = Registry.LocalMachine.OpenSubKey(KeyName);
			if ( regKey != null )
			{
				// The value must be stored as a DWORD so that it unboxes to Int32; if the value is
				// missing, the default is used.
				iStartOfWeek = (Int32)regKey.GetValue(REGKEY_STARTOFWEEK, DEFAULT_STARTOFWEEK);
				regKey.Close();
			}

			return (iStartOfWeek);
		}

		public void SetDates_Today(ref DateTime dtStart, ref DateTime dtEnd)
		{
			DateTime now = DateTime.Today;

			dtStart = now;
			// End is the last whole second of today.
			dtEnd	= dtStart.AddHours(23).AddMinutes(59).AddSeconds(59);
		}

		public void SetDates_ThisWeek(ref DateTime dtStart, ref DateTime dtEnd)
		{
			DateTime now		= DateTime.Today;
			Int32	 iDayOfWeek = (Int32)now.DayOfWeek;

			// Counts the days back to the most recent start-of-week day, and the +7 keeps the
			// remainder non-negative. With Monday (1) as the start, a Sunday (0) gives (0-1+7)%7 =
			// 6, which reaches back to Monday.
			TimeSpan tSpan1 = new TimeSpan((iDayOfWeek - m_iStartOfWeek + 7) % 7, 0, 0, 0);
			DateTime dtOld	= now;
			dtOld = dtOld - tSpan1;

			TimeSpan tSpan2	= new TimeSpan(6, 0, 0, 0);
			// The week ends six days after its start.
			DateTime dtTue	= dtOld;
			dtTue = dtTue + tSpan2;

			DateTime sd = new DateTime(dtOld.Year, dtOld.Month, dtOld.Day, 0, 0, 0);
			DateTime ed = new DateTime(dtTue.Year, dtTue.Month, dtTue.Day, 23, 59, 59);

			dtStart = sd;
			dtEnd   = ed;
		}

		public void SetDates_ThisMonth(ref DateTime dtStart, ref DateTime dtEnd)
		{
			DateTime now  = DateTime.Today;
			DateTime sd   = new DateTime(now.Year, now.Month, 1, 0, 0, 0);
			int		 days = GetDaysInMonth(now.Year, now.Month);
			// Adding days-1 to the 1st lands on the last day, so a month of 30 days ends on the
			// 30th.
			TimeSpan tSpan	= new TimeSpan( days-1, 0, 0, 0);;
			DateTime dtend  = sd + tSpan;
			DateTime ed = new DateTime(dtend.Year, dtend.Month, dtend.Day, 23, 59, 59);

			dtStart = sd;
			dtEnd   = ed;
		}

		public void SetDates_Yesterday(ref DateTime dtStart, ref DateTime dtEnd)
		{
			DateTime	now		= DateTime.Today;
			TimeSpan	tSpan	= new TimeSpan(1, 0, 0, 0);
			DateTime	dtYday	= now - tSpan;
			Int32		iYear	= dtYday.Year;
			Int32		iMonth	= dtYday.Month;
			Int32		iDay	= dtYday.Day;

			DateTime sd = new DateTime(iYear, iMonth, iDay, 0, 0, 0);
			DateTime ed = new DateTime(iYear, iMonth, iDay, 23, 59, 59);

			dtStart = sd;
			dtEnd   = ed;
		}

		public void SetDates_LastWeek(ref DateTime dtStart, ref DateTime dtEnd)
		{
			DateTime now		= DateTime.Today;
			Int32	 iDayOfWeek = (Int32)now.DayOfWeek;

			// Uses the same offset as the current week plus 7, which lands on the start of the
			// previous week.
			TimeSpan tSpan1 = new TimeSpan((iDayOfWeek - m_iStartOfWeek + 7) % 7 + 7, 0, 0, 0);
			DateTime dtOld	= now;
			dtOld = dtOld - tSpan1;

			TimeSpan tSpan2	= new TimeSpan(6, 0, 0, 0);
			DateTime dtTue	= dtOld;
			dtTue = dtTue + tSpan2;

			DateTime sd = new DateTime(dtOld.Year, dtOld.Month, dtOld.Day, 0, 0, 0);
			DateTime ed = new DateTime(dtTue.Year, dtTue.Month, dtTue.Day, 23, 59, 59);

			dtStart = sd;
			dtEnd   = ed;
		}

		public void SetDates_LastMonth(ref DateTime dtStart, ref DateTime dtEnd)
		{
			DateTime now	= DateTime.Today;
			Int32	 iYear	= now.Year;
			Int32	 iMonth	= now.Month;

			GetLastMonth(ref iYear, ref iMonth);

			DateTime sd   = new DateTime(iYear, iMonth, 1, 0, 0, 0);
			int		 days = GetDaysInMonth(iYear, iMonth);
			TimeSpan tSpan	= new TimeSpan( days-1, 0, 0, 0);
			DateTime dtend  = sd + tSpan;
			DateTime ed		= new DateTime(dtend.Year, dtend.Month, dtend.Day, 23, 59, 59);

			dtStart = sd;
			dtEnd   = ed;
		}

		public void SetDates_LastNDays(ref DateTime dtStart, ref DateTime dtEnd, int iDays)
		{
			DateTime now		= DateTime.Today;

			// Today is excluded from the range: with iDays=3, the start is three days ago and the
			// end is yesterday.
			TimeSpan tSpan1 = new TimeSpan(iDays, 0, 0, 0);
			DateTime dtOld	= now - tSpan1;

			TimeSpan tSpan2	= new TimeSpan(1, 0, 0, 0);
			DateTime dtNow	= now - tSpan2;

			DateTime sd	= new DateTime(dtOld.Year, dtOld.Month, dtOld.Day, 0, 0, 0);
			DateTime ed = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, 23, 59, 59);

			dtStart = sd;
			dtEnd   = ed;
		}


		public void SetDates_Tomorrow(ref DateTime dtStart, ref DateTime dtEnd)
		{
			DateTime now	= DateTime.Today;
			TimeSpan tSpan	= new TimeSpan(1, 0, 0, 0);
			DateTime dtYday	= now + tSpan;
			Int32	 iYear	= dtYday.Year;
			Int32	 iMonth	= dtYday.Month;
			Int32	 iDay	= dtYday.Day;

			DateTime sd = new DateTime(iYear, iMonth, iDay, 0, 0, 0);
			DateTime ed = new DateTime(iYear, iMonth, iDay, 23, 59, 59);

			dtStart = sd;
			dtEnd   = ed;
		}

		public void SetDates_NextNDays(ref DateTime dtStart, ref DateTime dtEnd, int iDays)
		{
			DateTime now		= DateTime.Today;

			DateTime dtOld	= now;

			// Today is included along with the next iDays days, so iDays=2 spans three calendar
			// days.
			TimeSpan tSpan2	= new TimeSpan(iDays, 0, 0, 0);
			DateTime dtNow	= now + tSpan2;

			DateTime sd	= new DateTime(dtOld.Year, dtOld.Month, dtOld.Day, 0, 0, 0);
			DateTime ed = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, 23, 59, 59);

			dtStart = sd;
			dtEnd   = ed;
		}

		///<summary>
		///Determine if a target date is earlier than today (as in earlier than 00:00:00 today).
		///If blank or not a valid date, return true
		///</summary>
		public static bool IsEarlierThanToday(string sTargetDate)
		{
			bool bIsEarlier = false;

			DateTime now	= DateTime.Now;

			if ( sTargetDate != "" )
			{
				try
				{
					DateTime dt = Convert.ToDateTime(sTargetDate);
					// Compares dates only, so any time earlier today still counts as not earlier.
					if ( dt.Date < now.Date )
						bIsEarlier = true;
				}
				catch
				{
					bIsEarlier = true;
				}
			}
			else
			{
				bIsEarlier = true;
			}

			return ( bIsEarlier );
		}
	}
}
