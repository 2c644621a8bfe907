/*
 * Enumerations shared across the program for encode direction, log level, socket buffer sizes in
 * bytes and buffer option flags. Static helpers pack and split 16, 32 and 64-bit integers in the
 * manner of the Windows MAKEWORD family of macros.
 */
using System;

namespace utilCommon
{
  public enum eEncodeDecode
    {
        eEncode,
        eDecode,
    }

    public enum eLogType
    {
        INFO  = 0,
        DEBUG = 1,
        WARN  = 2,
        ERR   = 3,
        FATAL = 4,
        PROFILE = 5,
    }

    public enum SOCKET_BUFFER_SIZE
    {
        SOCKET_BUFSIZE_NORMAL = 102400,      // 通信时用到的缓存100KB
        SOCKET_BUFSIZE_ENCODEDECODE = 1048576,
        SOCKET_BUFSIZE_SEND = 20480,
        SOCKET_BUFSIZE_INTERSERVER = 1048576,// 服务器之间的通信缓存
        SOCKET_BUFSIZE_BROAD = 19980,        // 一次最大广播缓存
        MAX_RELAY_SIZE = 19980,              // 中继数据缓存大小
        SOCKET_BUFSIZE_CLIENT = 204800,      // 客户端接收的数据大小
   }

    /// <summary>
    /// Bit flags meant to be combined with |. USE_NONE is zero, and USE_CRC | USE_CRYPT is 6.
    /// </summary>
    public enum BUFFER_FLAG
    {
        USE_NONE,
        USE_SEQUENCE = 1 << 0,
        USE_CRC = 1 << 1,
        USE_CRYPT = 1 << 2,
    }

    public class utilMacro
    {
        public static UInt16 MAKEWORD(byte lo, byte hi)
        {
            // lo fills bits 0–7 and hi fills bits 8–15, so MAKEWORD(0x34, 0x12) is 0x1234.
            return (UInt16)( (lo & 0xff) | (hi & 0xff) << 8);
        }

        public static byte LOBYTE(UInt16 value)
        {
            return (byte)(value & 0xff);
        }

        public static byte HIBYTE(UInt16 value)
        {
            return (byte)(value >> 8);
        }

        public static UInt32 MAKEDWORD(UInt16 lo, UInt16 hi)
        {
            return (UInt32)(lo & 0xffff) | ((UInt32)(hi & 0xffff) << 16);
        }

        public static UInt16 HIWORD(int value)
        {
            // Arithmetic shift, then the cast keeps only the low 16 bits, so HIWORD(0x12345678) is
            // 0x1234, and HIWORD(-1) is 0xFFFF.
            return (UInt16)(value >> 16);
        }

        public static UInt16 LOWORD(Int32 value)
        {
            return (UInt16)(value & 0xffff);
        }

        public static long MAKE64(Int32 lo, Int32 hi)
        {
            // int & uint promotes to long, so masking with 0xffffffff stops lo from
            // sign-extending. hi then moves to bits 32–63.
            return (lo & 0xffffffff) | ((hi & 0xffffffff) << 32);
        }

        public static Int32 HI32(long value)
        {
            return (Int32)(value >> 32);
        }

        public static Int32 LO32(long value)
        {
            return (Int32)(value & 0xffffffff);
        }
    }
}
