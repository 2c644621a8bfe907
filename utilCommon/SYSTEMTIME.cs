using System;
using System.Runtime.InteropServices;

namespace utilCommon
{
    /// <summary>
    /// Calendar date and time in the layout of the Windows SYSTEMTIME structure: eight 16-bit
    /// fields, 16 bytes, stored in data file headers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct SYSTEMTIME
    {
        public UInt16 wYear;
        public UInt16 wMonth;
        public UInt16 wDayOfWeek;
        public UInt16 wDay;
        public UInt16 wHour;
        public UInt16 wMinute;
        public UInt16 wSecond;
        public UInt16 wMilliseconds;
    }
}
