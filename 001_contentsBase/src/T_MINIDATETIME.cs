using System;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Packed date and time kept in one 64-bit value. Year is bits 0-11, month 12-15, day 16-20,
    /// hour 21-25, minute 26-31, second 32-37 and millisecond 38-47. Encoded and decoded as a
    /// single Int64.
    /// </summary>
    public class T_MINIDATETIME : netCustomBase
    {
        public Int64     m_n64time;


        public Int64 Getn64time()
        {
            return m_n64time;
        }

        /// <summary>
        /// Year occupies 12 bits, so values range from 0 to 4095.
        /// </summary>
        public uint GetnYear()
        {
            return (uint)(m_n64time & 4095);
        }

        public uint GetnMonth()
        {
            return (uint)((m_n64time & 61440) >> 12);
        }

        public uint GetnDay()
        {
            return (uint)((m_n64time & 2031616) >> 16);
        }

        public uint GetnHour()
        {
            return (uint)((m_n64time & 65011712) >> 21);
        }

        public uint GetnMinute()
        {
            // 4227858432 is 0xFC000000, the six minute bits 26-31.
            return (uint)((m_n64time & 4227858432) >> 26);
        }

        public uint GetnSecond()
        {
            // 270582939648 is 0x3F00000000, the six second bits 32-37.
            return (uint)((m_n64time & 270582939648) >> 32);
        }

        public uint GetnMileSecond()
        {
            // 281200098803712 is 0xFFC000000000, the ten millisecond bits 38-47, so values run
            // from 0 to 1023.
            return (uint)((m_n64time & 281200098803712) >> 38);
        }

        public void Setn64time(Int64 value)
        {
            m_n64time = value;
        }

        /// <summary>
        /// Each setter clears only its own field, then ORs in the value unmasked. A value wider
        /// than the field spills into the next field, for example a month of 16 sets a bit of the
        /// day. Callers must keep values within the field width.
        /// </summary>
        public void SetnYear(uint value)
        {
            // The mask also clears bits 60-63, so any value set through Setn64time loses those
            // bits on the next field set.
            m_n64time &= (Int64)(0x0ffffffffffff000);
            m_n64time |= value;
        }

        public void SetnMonth(uint value)
        {
            m_n64time &= (Int64)(0x0fffffffffff0fff);
            m_n64time |= (Int64)(value) << 12;
        }

        public void SetnDay(uint value)
        {
            m_n64time &= (Int64)(0x0fffffffffe0ffff);
            m_n64time |= (Int64)(value) << 16;
        }

        public void SetnHour(uint value)
        {
            m_n64time &= 0x0ffffffffc1fffffL;
            m_n64time |= (Int64)(value) << 21;
        }

        public void SetnMinute(uint value)
        {
            m_n64time &= 0x0fffffff03ffffffL;
            m_n64time |= (Int64)(value) << 26;
        }

        public void SetnSecond(uint value)
        {
            m_n64time &= 0x0fffffc0ffffffffL;
            m_n64time |= (Int64)(value) << 32;
        }

        public void SetnMileSecond(uint value)
        {
            m_n64time &= 0x0fff003fffffffffL;
            m_n64time |= (Int64)(value) << 38;
        }


        /// <summary>
        /// Holds the constructor default, 1980-01-01 00:00:00.000. It is one shared mutable
        /// instance, so changing its fields changes it for every user.
        /// </summary>
        public static T_MINIDATETIME INVALID_MINIDATETIME = new T_MINIDATETIME();


        public Int64  n64time { get { return Getn64time(); } set { Setn64time(value); } }

        public uint nYear { get { return GetnYear(); } set { SetnYear(value); } }

        public uint nMonth { get { return GetnMonth(); } set { SetnMonth(value); } }

        public uint nDay { get { return GetnDay(); } set { SetnDay(value); } }

        public uint nHour { get { return GetnHour(); } set { SetnHour(value); } }

        public uint nMinute { get { return GetnMinute(); } set { SetnMinute(value); } }

        public uint nSecond { get { return GetnSecond(); } set { SetnSecond(value); } }

        public uint nMileSecond { get { return GetnMileSecond(); } set { SetnMileSecond(value); } }


        /// <summary>
        /// Default date 1980-01-01 at midnight. A zero month or day would make the DateTime
        /// conversions throw.
        /// </summary>
        public T_MINIDATETIME()
        {
            SetnYear(1980);
            SetnMonth(1);
            SetnDay(1);
        }

        /// <summary>
        /// Each separator is a single character so they are never merged. Adjacent separators
        /// therefore produce empty tokens.
        /// </summary>
        public string[] Split(String strSource)
        {
            /* 한개 이상의  separator 가 문자열 하나로 합쳐지는 것을 방지하기위해서
             * 반드시 한글자만을 인자로 넣는다.
            */
            return strSource.Split(new char[] { ' ', '-', ':', '.', 'T' });
        }

        /// <summary>
        /// Parses "yyyy-MM-dd HH:mm:ss" style text, including the ISO 'T' form. Fields not given
        /// keep the 1980-01-01 00:00:00 defaults. A sixth token onward, such as milliseconds after
        /// '.', is ignored. A non-numeric or empty token makes Convert.ToUInt32 throw
        /// FormatException.
        /// </summary>
        public T_MINIDATETIME(string strDate)
        {
            SetnYear(1980);
            SetnMonth(1);
            SetnDay(1);
            string[] strTime = Split(strDate);
            for (int idx = 0; idx < strTime.Length; idx++)
            {
                switch (idx)
                {
                    case 0:
                        nYear = Convert.ToUInt32(strTime[idx]);
                        break;
                    case 1:
                        nMonth = Convert.ToUInt32(strTime[idx]);
                        break;
                    case 2:
                        nDay = Convert.ToUInt32(strTime[idx]);
                        break;
                    case 3:
                        nHour = Convert.ToUInt32(strTime[idx]);
                        break;
                    case 4:
                        nMinute = Convert.ToUInt32(strTime[idx]);
                        break;
                    case 5:
                        nSecond = Convert.ToUInt32(strTime[idx]);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Equality compares the raw packed bits, while the ordering operators compare through
        /// DateTime. A null operand throws NullReferenceException here.
        /// </summary>
        public static bool operator ==(T_MINIDATETIME r1, T_MINIDATETIME r2)
        {
            return (r1.m_n64time == r2.m_n64time);
        }

        public static bool operator !=(T_MINIDATETIME r1, T_MINIDATETIME r2)
        {
            return (r1.m_n64time != r2.m_n64time);
        }

        /// <summary>
        /// Goes through DateTime, so a field out of calendar range, such as day 0 or month 13,
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static bool operator <=(T_MINIDATETIME r1, T_MINIDATETIME r2)
        {
            DateTime xDateTime1 = new DateTime();
            DateTime xDateTime2 = new DateTime();

            Minidate2Datetime(ref r1, out xDateTime1);
            Minidate2Datetime(ref r2, out xDateTime2);

            return xDateTime1 <= xDateTime2;
        }

        public static bool operator >=(T_MINIDATETIME r1, T_MINIDATETIME r2)
        {
            DateTime xDateTime1 = new DateTime();
            DateTime xDateTime2 = new DateTime();

            Minidate2Datetime(ref r1, out xDateTime1);
            Minidate2Datetime(ref r2, out xDateTime2);

            return xDateTime1 >= xDateTime2;
        }

        public static bool operator <(T_MINIDATETIME r1, T_MINIDATETIME r2)
        {
            DateTime xDateTime1 = new DateTime();
            DateTime xDateTime2 = new DateTime();

            Minidate2Datetime(ref r1, out xDateTime1);
            Minidate2Datetime(ref r2, out xDateTime2);

            return xDateTime1 < xDateTime2;
        }

        public static bool operator >(T_MINIDATETIME r1, T_MINIDATETIME r2)
        {
            DateTime xDateTime1 = new DateTime();
            DateTime xDateTime2 = new DateTime();

            Minidate2Datetime(ref r1, out xDateTime1);
            Minidate2Datetime(ref r2, out xDateTime2);

            return xDateTime1 > xDateTime2;
        }

        public static double DateDiff(String strInterval, T_MINIDATETIME r1, T_MINIDATETIME r2)
        {
            DateTime xDateTime1 = new DateTime();
            DateTime xDateTime2 = new DateTime();

            Minidate2Datetime(ref r1, out xDateTime1);
            Minidate2Datetime(ref r2, out xDateTime2);

            return T_MINIDATETIME.DateDiff(strInterval, xDateTime1, xDateTime2);
        }

        /// <summary>
        /// The offsets may be negative. The result is a new instance, and rBegin is left unchanged.
        /// </summary>
        public static T_MINIDATETIME DateAdd(T_MINIDATETIME rBegin, int nDay, int nHour, int nMinute, int nSecond, int nMSecond)
        {
            DateTime xBeginDateTime = new DateTime();
            Minidate2Datetime(ref rBegin, out xBeginDateTime);
            DateTime xDateTime = T_MINIDATETIME.DateAdd(xBeginDateTime, nDay, nHour, nMinute, nSecond, nMSecond);
            T_MINIDATETIME miniDate = null;
            Datetime2Minidate(ref xDateTime, out miniDate);
            return miniDate;
        }

        /// <summary>
        /// The interval is case-insensitive: "y", "m", "d", "h", "n" (minutes), "s" or "ms". Any
        /// other value returns 0. The result is Date2 minus Date1, so it is negative when Date2 is
        /// earlier.
        /// </summary>
        public static double DateDiff(String strInterval, System.DateTime Date1, System.DateTime Date2)
        {
            double dateDiff = 0.0;
            TimeSpan ts = Date2 - Date1;
            switch (strInterval.ToLower())
            {
                case ("y"):
                    // Counts whole years by days between January 1sts, divided by 365. For
                    // example, 2012 to 2013 gives 366/365, about 1.0027, because of the leap year.
                    ts = DateTime.Parse(Date2.ToString("yyyy-01-01")) - DateTime.Parse(Date1.ToString("yyyy-01-01"));
                    dateDiff = Convert.ToDouble(ts.TotalDays / (365));
                    break;
                case ("m"):
                    ts = DateTime.Parse(Date2.ToString("yyyy-MM-01")) - DateTime.Parse(Date1.ToString("yyyy-MM-01"));
                    // Counts months as days between the first days of the months, times 12/365.
                    // For example, January to February gives 31*12/365, about 1.019.
                    dateDiff = Convert.ToDouble(ts.TotalDays / (365) * 12);
                    break;
                case ("d"):
                    ts = DateTime.Parse(Date2.ToString("yyyy-MM-dd")) - DateTime.Parse(Date1.ToString("yyyy-MM-dd"));
                    // Times are truncated to midnight, so this counts calendar-day boundaries and
                    // gives an integer.
                    dateDiff = ts.Days;
                    break;
                case ("h"):
                    ts = DateTime.Parse(Date2.ToString("yyyy-MM-dd HH:00:00")) - DateTime.Parse(Date1.ToString("yyyy-MM-dd HH:00:00"));
                    dateDiff = ts.TotalHours;
                    break;
                case ("n"):
                    ts = DateTime.Parse(Date2.ToString("yyyy-MM-dd HH:mm:00")) - DateTime.Parse(Date1.ToString("yyyy-MM-dd HH:mm:00"));
                    dateDiff = ts.TotalMinutes;
                    break;
                case ("s"):
                    ts = DateTime.Parse(Date2.ToString("yyyy-MM-dd HH:mm:ss")) - DateTime.Parse(Date1.ToString("yyyy-MM-dd HH:mm:ss"));
                    dateDiff = ts.TotalSeconds;
                    break;
                case ("ms"):
                    // Only this case uses the untruncated difference.
                    dateDiff = ts.TotalMilliseconds;
                    break;
            }
            return dateDiff;
        }

        public static System.DateTime DateAdd(System.DateTime dateBegin, int nDay, int nHour, int nMinute, int nSecond, int nMSecond)
        {
            // The values are combined by TimeSpan, so overflow carries over. For example, 90
            // minutes adds 1h30m.
            TimeSpan timeSpan = new TimeSpan(nDay, nHour, nMinute, nSecond, nMSecond);
            return dateBegin.Add(timeSpan);
        }

        public string AsString()
        {
            string strTemp = new string(new char[0]);

            // Milliseconds are not included in the text.
            strTemp = string.Format("{0:0000}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", nYear, nMonth, nDay, nHour, nMinute, nSecond);

            return strTemp;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<Int64>(type, ref m_n64time);
        }

        // util 함수.
        // mini 와 datetime  간 상호 변환.
        static public void Minidate2Datetime(ref T_MINIDATETIME miniDate, out System.DateTime datetime)
        {

            // DateTime rejects out-of-range fields, so a zero or invalid packed date throws here.
            datetime = new System.DateTime((int)miniDate.nYear, (int)miniDate.nMonth, (int)miniDate.nDay,
                (int)miniDate.nHour, (int)miniDate.nMinute, (int)miniDate.nSecond, (int)miniDate.nMileSecond);
        }

        static public void Datetime2Minidate(ref System.DateTime datetime, out T_MINIDATETIME miniDate)
        {
            miniDate = new T_MINIDATETIME();

            miniDate.nYear = (uint)datetime.Year;
            miniDate.nMonth = (uint)datetime.Month;
            miniDate.nDay = (uint)datetime.Day;
            miniDate.nHour = (uint)datetime.Hour;
            miniDate.nMinute = (uint)datetime.Minute;
            miniDate.nSecond = (uint)datetime.Second;
            // Every DateTime field fits its bit width: Year is at most 9999, which is above 4095
            // only if the year exceeds the 12-bit range, and Millisecond is at most 999.
            miniDate.nMileSecond = (uint)datetime.Millisecond;
        }

        // 테스트.
        public static void Test()
        {
            T_MINIDATETIME timeMiniTest = new T_MINIDATETIME();
            timeMiniTest.nYear = 2013;
            timeMiniTest.nMonth = 3;
            timeMiniTest.nDay = 23;
            timeMiniTest.nHour = 12;
            timeMiniTest.nMinute = 10;
            timeMiniTest.nSecond = 50;
            timeMiniTest.nMileSecond = 0;

            System.DateTime nowDateTime = System.DateTime.Now.ToLocalTime();     //현재시간.

            System.DateTime miniDateToDatetime = new DateTime();              //해당미니데이트.
            Minidate2Datetime(ref timeMiniTest, out miniDateToDatetime);



            if (miniDateToDatetime >= nowDateTime)
            {
            }
        }
    }

}
