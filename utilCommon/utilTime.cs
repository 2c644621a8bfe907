/*
 * Converts between DateTime and the SYSTEMTIME struct, field by field.
 */
using System;

namespace utilCommon
{
    public class utilTime
    {
        /// <summary>
        /// Every field is read from the UTC form, so a local DateTime is shifted before it is
        /// stored. wDayOfWeek gets the DayOfWeek number, with Sunday as 0.
        /// </summary>
        public static void DateTimeToSystemTime(DateTime dateTime, out SYSTEMTIME st)
        {
            st = new SYSTEMTIME();
            //使用DateTime.ToUniversalTime转换UTC时间到系统时间
            st.wYear = (UInt16)dateTime.ToUniversalTime().Year;
            st.wMonth = (UInt16)dateTime.ToUniversalTime().Month;
            st.wDayOfWeek = (UInt16)dateTime.ToUniversalTime().DayOfWeek;
            st.wDay = (UInt16)dateTime.ToUniversalTime().Day;
            st.wHour = (UInt16)dateTime.ToUniversalTime().Hour;
            st.wMinute = (UInt16)dateTime.ToUniversalTime().Minute;
            st.wSecond = (UInt16)dateTime.ToUniversalTime().Second;
            st.wMilliseconds = (UInt16)dateTime.ToUniversalTime().Millisecond;
        }

        public static void SystemTimeToDateTime(SYSTEMTIME st, out DateTime dateTime)
        {
            // Builds the DateTime with unspecified Kind and ignores wDayOfWeek. Out-of-range
            // fields make the constructor throw ArgumentOutOfRangeException.
            dateTime = new DateTime(st.wYear, st.wMonth, st.wDay, st.wHour, st.wMinute, st.wSecond, st.wMilliseconds);
        }
    }
}
