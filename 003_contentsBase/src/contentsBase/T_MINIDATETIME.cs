/*
 * Packs a calendar date-time from year down to millisecond into one 64-bit integer, m_n64time,
 * using fixed bit fields. Every getter and setter masks and shifts that single value, and the
 * properties forward to them. Only that integer is serialized and compared by equality. Text
 * parsing, AsString, DateDiff, DateAdd and the ordering operators unpack it into System.DateTime
 * through Minidate2Datetime, work there, and pack results back through Datetime2Minidate. A new
 * instance starts at 1980-01-01 00:00:00.000.
 */
using System;
using System.Collections.Generic;


namespace contentsBase
{
	public partial class T_MINIDATETIME : utilCommon.netCustomBase 
	{
		/// <summary>
		/// Bit layout: 0–11 year (0–4095), 12–15 month, 16–20 day, 21–25 hour, 26–31 minute, 32–37
		/// second, 38–47 millisecond (0–1023).
		/// </summary>
		public long m_n64time;
		
		static Dictionary<string, int> ki ;


        /// <summary>
        /// The field starts at 0, so after these setters it holds 0x7BC | 0x1000 | 0x10000 =
        /// 0x117BC, which is 1980-01-01 00:00:00.000.
        /// </summary>
        public T_MINIDATETIME()
        {
            this.SetnYear( 1980 );
            this.SetnMonth(1);
            this.SetnDay(1);
        }

        /// <summary>
        /// Fields are filled by position, and any part that is missing keeps the 1980-01-01
        /// 00:00:00 default. Convert.ToUInt32 throws FormatException on a non-numeric or empty
        /// part.
        /// </summary>
        public T_MINIDATETIME(string strDate)
        {
            this.SetnYear(1980);
            this.SetnMonth(1);
            this.SetnDay(1);
            // For example, "2013-03-23T12:10:50" splits into 2013, 03, 23, 12, 10, 50, which
            // become year through second.
            string[] strList = this.Split(strDate);
            for (int i = 0; i < strList.Length; i++)
            {
                switch (i)
	            {
                    case 0:
			            {
                            this.nYear = Convert.ToUInt32(strList[i]);
                        }
                        break;
                    case 1:
                        {
                            this.nMonth = Convert.ToUInt32(strList[i]);
                        }
                        break;
                    case 2:
                        {
                            this.nDay = Convert.ToUInt32(strList[i]);
                        }
                        break;
                    case 3:
                        {
                            this.nHour = Convert.ToUInt32(strList[i]);
                        }
                        break;
                    case 4:
                        {
                            this.nMinute = Convert.ToUInt32(strList[i]);
                        }
                        break;
                    case 5:
                        {
                            this.nSecond = Convert.ToUInt32(strList[i]);
                        }
                        break;
                    // A seventh or later part is dropped, so "…12:10:50.123" loses the 123 and the
                    // milliseconds stay 0.
                    default:
                        {
                        }
                        break;
		            
	            }
                
            }
        }

        /// <summary>
        /// Shared default instance holding 1980-01-01 00:00:00.
        /// </summary>
        public static T_MINIDATETIME INVALID_MINIDATETIME = new T_MINIDATETIME();

        #region [[[ Read/Write(Get/Set) Methods ]]]
        public long Getn64time() 		{ return m_n64time; }
		/// <summary>
		/// Each getter masks its field and shifts it down. For 0x117BC: year = 0x7BC = 1980, month
		/// = 0x1000&gt;&gt;12 = 1, day = 0x10000&gt;&gt;16 = 1.
		/// </summary>
		public uint GetnYear() 		{ return (uint)(m_n64time & 0xFFF) ; }
		public uint GetnMonth() 		{ return (uint)((m_n64time & 0xF000)>>12) ; }
		public uint GetnDay() 		{ return (uint)((m_n64time & 0x1F0000)>>16) ; }
		public uint GetnHour() 		{ return (uint)((m_n64time & 0x3E00000)>>21) ; }
		public uint GetnMinute() 		{ return (uint)((m_n64time & 0xFC000000)>>26) ; }
		public uint GetnSecond() 		{ return (uint)((m_n64time & 0x3F00000000)>>32) ; }
		public uint GetnMileSecond() 		{ return (uint)((m_n64time & 0xFFC000000000)>>38) ; }

		public void Setn64time(long value) 		{   m_n64time = value;}
		/// <summary>
		/// Each setter clears its field bits, then ORs in the shifted value. The value itself is
		/// not masked, so it must fit the field width (for example, month ≤ 15 and second ≤ 63), or
		/// its high bits land in the next field.
		/// </summary>
		public void SetnYear(uint value) 			{ m_n64time &= 0x0FFFFFFFFFFFF000;	m_n64time |= ( value); }
		public void SetnMonth(uint value) 		{ m_n64time &= 0x0FFFFFFFFFFF0FFF;	m_n64time |= ( (long)value<<12); }
		public void SetnDay(uint value) 		{ m_n64time &= 0x0FFFFFFFFFE0FFFF;	m_n64time |= ( (long)value<<16); }
		public void SetnHour(uint value) 		{ m_n64time &= 0x0FFFFFFFFC1FFFFF;	m_n64time |= ( (long)value<<21); }
		public void SetnMinute(uint value) 		{ m_n64time &= 0x0FFFFFFF03FFFFFF;	m_n64time |= ( (long)value<<26); }
		public void SetnSecond(uint value) 		{ m_n64time &= 0x0FFFFFC0FFFFFFFF;	m_n64time |= ( (long)value<<32); }
		public void SetnMileSecond(uint value) 		{ m_n64time &= 0x0FFF003FFFFFFFFF;	m_n64time |= ( (long)value<<38); }

		
		/// <summary>
		/// The properties forward to the Get/Set methods, so both styles read and write the same
		/// bits.
		/// </summary>
		public long n64time 		{ get { return Getn64time(); } set { Setn64time(value); } }
		public uint nYear 		{ get { return GetnYear(); } set { SetnYear(value); } }
		public uint nMonth 		{ get { return GetnMonth(); } set { SetnMonth(value); } }
		public uint nDay 		{ get { return GetnDay(); } set { SetnDay(value); } }
		public uint nHour 		{ get { return GetnHour(); } set { SetnHour(value); } }
		public uint nMinute 		{ get { return GetnMinute(); } set { SetnMinute(value); } }
		public uint nSecond 		{ get { return GetnSecond(); } set { SetnSecond(value); } }
		public uint nMileSecond 		{ get { return GetnMileSecond(); } set { SetnMileSecond(value); } }
        #endregion

		public string[] Split(string strSource)
		{
			// Including 'T' lets ISO-style text split like the spaced form. Two separators in a
			// row yield an empty part.
			return strSource.Split(new char[] { ' ', '-', ':', '.', 'T' });
		}

		/// <summary>
		/// 　DateDiff()函数的功能是计算两个日期/时间之间的差值，并以指定的时间间隔来返回这个差值．
		/// </summary>
		/// <param name="strInterval">时间间隔: y-年, m-月, d-日, h-时, n-分, s-秒, ms-毫秒</param>
		/// <param name="r1">第1个日期</param>
		/// <param name="r2">第2个日期</param>
		/// <returns>第2个日期减去第1个日期的差值</returns>
		public static double DateDiff(string strInterval, T_MINIDATETIME r1,T_MINIDATETIME r2)
		{
			DateTime Date1 = new DateTime();
			DateTime Date2 = new DateTime();
		
			// Both operands are unpacked to DateTime, and the result is Date2 minus Date1 in the
			// requested unit.
			Minidate2Datetime(ref r1, out Date1);
			Minidate2Datetime(ref r2, out Date2);

			return DateDiff(strInterval, Date1, Date2);
		}

		public static T_MINIDATETIME DateAdd(T_MINIDATETIME rBegin, int nDay, int  nHour, int nMinute, int nSecond, int nMSecond)
		{
			DateTime dNow = new DateTime();
			// Unpack, add the span in DateTime, then repack into a new instance that includes
			// milliseconds.
			Minidate2Datetime(ref rBegin, out dNow);
			DateTime dEnd =  DateAdd(dNow, nDay,nHour,nMinute, nSecond, nMSecond);
			T_MINIDATETIME rTime = null;
            Datetime2Minidate(ref dEnd, out rTime);
			return rTime;
		}
		/// <summary>
		/// 　DateDiff()函数的功能是计算两个日期/时间之间的差值，并以指定的时间间隔来返回这个差值．
		/// </summary>
		/// <param name="strInterval">时间间隔: y-年, m-月, d-日, h-时, n-分, s-秒, ms-毫秒</param>
		/// <param name="Date1">日期／时间，第1个日期</param>
		/// <param name="Date2">日期／时间，第2个日期</param>
		/// <returns>Date2 减去 Date1 的差值</returns>
		public static double DateDiff(string strInterval, DateTime Date1, DateTime Date2)
		{
			double dbDataDiffValue = 0;
			// This raw difference is used only by "ms". Every other case recomputes it after
			// truncating both dates.
			System.TimeSpan TS = Date2 - Date1;
			switch (strInterval.ToLower())
			{
				case "y":		//间隔年							
					// Both dates are truncated to January 1 and the day difference is divided by
					// 365. For 2012 to 2013 that is 366/365 ≈ 1.0027.
					TS = DateTime.Parse(Date2.ToString("yyyy-01-01")) - DateTime.Parse(Date1.ToString("yyyy-01-01"));
	                dbDataDiffValue = Convert.ToDouble(TS.TotalDays / 365);
					break;
				case "m":		//间隔月
					// Both dates are truncated to the first of the month and the days are scaled
					// by 12/365. January 1 to February 1 gives 31 × 12 / 365 ≈ 1.019.
					TS = DateTime.Parse(Date2.ToString("yyyy-MM-01")) - DateTime.Parse(Date1.ToString("yyyy-MM-01"));
	                dbDataDiffValue = Convert.ToDouble(TS.TotalDays / 365 * 12);
					break;
				case "d":		//间隔日
					// The times are dropped first, so 23:59 to 00:01 on the next day counts as 1
					// whole day.
					TS = DateTime.Parse(Date2.ToString("yyyy-MM-dd")) - DateTime.Parse(Date1.ToString("yyyy-MM-dd"));
	                dbDataDiffValue = TS.Days;
					break;
				case "h":		//间隔时
					// The hour, minute and second cases truncate below their unit before
					// subtracting, so 10:59 to 11:01 counts as 1 hour.
					TS = DateTime.Parse(Date2.ToString("yyyy-MM-dd HH:00:00")) - DateTime.Parse(Date1.ToString("yyyy-MM-dd HH:00:00"));
	                dbDataDiffValue = TS.TotalHours;
					break;
				case "n":		//间隔分
					TS = DateTime.Parse(Date2.ToString("yyyy-MM-dd HH:mm:00")) - DateTime.Parse(Date1.ToString("yyyy-MM-dd HH:mm:00"));
	                dbDataDiffValue = TS.TotalMinutes;
					break;
				case "s":		//间隔秒
					TS = DateTime.Parse(Date2.ToString("yyyy-MM-dd HH:mm:ss")) - DateTime.Parse(Date1.ToString("yyyy-MM-dd HH:mm:ss"));
	                dbDataDiffValue = TS.TotalSeconds;
					break;
				case "ms":		//间隔毫秒
					dbDataDiffValue = TS.TotalMilliseconds;
					break;
			}
			// An unrecognized interval falls through the switch and returns 0. A null interval
			// throws at ToLower.
			return dbDataDiffValue;
		}


		/// <summary>
		/// DateAdd()函数的功能是根据指定的时间间隔和步长
		/// 来计算并返回一个新的日期。　　 
		/// </summary>
		/// <param name="dateBegin">日期／时间，表示计算新日期时的初始日期</param>
		/// <param name="nDay">int，时间步长 天</param>
		/// <param name="nHour">int，时间步长 시간</param>
		/// <param name="nMinute">int，时间步长 분</param>
		/// <param name="nSecond">int，时间步长 초</param>
		/// <param name="nMSecond">int，时间步长 밀리세크</param>
		public static DateTime DateAdd(DateTime dateBegin, int nDay, int nHour, int nMinute, int nSecond, int nMSecond )
		{
			// TimeSpan accepts out-of-range and negative parts and normalizes them. For example,
			// nHour 25 with nMinute 90 adds 1 day 2 hours 30 minutes.
			System.TimeSpan TS = new TimeSpan(nDay, nHour, nMinute, nSecond, nMSecond);

			return dateBegin.Add(TS);
			
		}

		public string AsString()
		{
			string ret = new string(new char[0]);

			// Milliseconds are omitted. The default instance prints "1980-01-01 00:00:00".
			ret = String.Format("{0:0000}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", nYear, nMonth, nDay, nHour, nMinute, nSecond);

			return ret;
		}

		#region netCustom
		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer sendBuffer)
		{
			// Only the packed integer goes through the buffer, and the same call reads or writes
			// depending on type, so both sides exchange the exact bits.
			sendBuffer.EncodeDecode<Int64>(type, ref m_n64time);
		}
		#endregion

		public static void Datetime2Minidate(ref DateTime datetime, out T_MINIDATETIME miniDate)
		{
			// Every field is overwritten, so the 1980 defaults never remain. A year above 4095
			// does not fit the 12-bit field.
			miniDate = new T_MINIDATETIME();
			miniDate.nYear = (uint)datetime.Year;
			miniDate.nMonth = (uint)datetime.Month;
			miniDate.nDay = (uint)datetime.Day;
			miniDate.nHour = (uint)datetime.Hour;
			miniDate.nMinute = (uint)datetime.Minute;
			miniDate.nSecond = (uint)datetime.Second;
			miniDate.nMileSecond = (uint)datetime.Millisecond;
		}

		public static void Test()
		{
			// Builds 2013-03-23 12:10:50.000 and compares it with the local current time.
			T_MINIDATETIME miniTime = new T_MINIDATETIME();
			miniTime.nYear = 2013;
			miniTime.nMonth = 3;
			miniTime.nDay = 23;
			miniTime.nHour = 12;
			miniTime.nMinute = 10;
			miniTime.nSecond = 50;
			miniTime.nMileSecond = 0;
			DateTime dt = DateTime.Now.ToLocalTime();

			DateTime date;
			Minidate2Datetime(ref miniTime, out date);
			if( date >= dt )
			{
			
			}
		}

		#region Compare
		public static bool operator==(T_MINIDATETIME r1, T_MINIDATETIME r2) 
		{
			// Compares the packed bits directly, including milliseconds, and reads fields from
			// both operands, so neither operand may be null, even when comparing against the null
			// literal.
			return r1.m_n64time == r2.m_n64time; 
		}
		
		public static bool operator!=(T_MINIDATETIME r1, T_MINIDATETIME r2) 	
		{ 
			return r1.m_n64time != r2.m_n64time; 
		}
		
		public static bool operator<=(T_MINIDATETIME r1, T_MINIDATETIME r2) 
		{
			// The ordering operators unpack both values to DateTime and compare those, not the raw
			// integers.
			DateTime dt1 = new DateTime();
			DateTime dt2 = new DateTime();
			Minidate2Datetime(ref r1, out dt1);
			Minidate2Datetime(ref r2, out dt2);

			return dt1 <= dt2;
		}

		public static bool operator>=(T_MINIDATETIME r1, T_MINIDATETIME r2) 
		{
			DateTime dt1 = new DateTime();
			DateTime dt2 = new DateTime();
			Minidate2Datetime(ref r1, out dt1);
			Minidate2Datetime(ref r2, out dt2);

			return dt1 >= dt2 ;
		}
		public static bool operator<(T_MINIDATETIME r1, T_MINIDATETIME r2)
		{
			DateTime dt1 = new DateTime();
			DateTime dt2 = new DateTime();
			Minidate2Datetime(ref r1, out dt1);
			Minidate2Datetime(ref r2, out dt2);

			return dt1 < dt2;
		}
		public static bool operator>(T_MINIDATETIME r1, T_MINIDATETIME r2)
		{
		
			DateTime dt1 = new DateTime();
			DateTime dt2 = new DateTime();
			Minidate2Datetime(ref r1, out dt1);
			Minidate2Datetime(ref r2, out dt2);

			return dt1 > dt2;
		}
        #endregion

    }
}
