/*
 * Rebuilds a System.DateTime from a T_MINIDATETIME's year-to-millisecond fields, casting each
 * field to int.
 */
using System;
using utilCommon;

namespace contentsBase
{
    public partial class T_MINIDATETIME : netCustomBase
    {
        // util 함수.
        // mini 와 datetime  간 상호 변환.
        static public void Minidate2Datetime(ref T_MINIDATETIME miniDate, out System.DateTime datetime)
        {

            // The DateTime constructor throws ArgumentOutOfRangeException for any out-of-range
            // part, such as month 0 or millisecond 1000.
            datetime = new System.DateTime((int)miniDate.nYear, (int)miniDate.nMonth, (int)miniDate.nDay,
                (int)miniDate.nHour, (int)miniDate.nMinute, (int)miniDate.nSecond, (int)miniDate.nMileSecond);
        }
    }

}
