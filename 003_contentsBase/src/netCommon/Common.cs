/*
 * Defines shared size and limit constants, plus MemoryHelper for raw byte and string handling.
 * MemoryHelper.Read copies a slice of a byte buffer into a struct through unmanaged memory, and
 * String8Copy fits a string to another string's length by cutting it or padding it with null
 * characters.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;

using utilCommon;

namespace netCommon
{
	public class ConstVariable
	{
		/// <summary>
		/// The null character that String8Copy uses as padding.
		/// </summary>
		public const char SEPERATE = '\0'; //null
		public const float TEST_AD = -81f; // boundY:max값 -> 0부터 시작함
		public const float TEST_UP = 5f; // UP 값 보정
		public const float JOYSTICK_LENGTH = 170.0f;
		public const float JOYSTICK_BOUNDX = 1920f;
		public const float JOYSTICK_BOUNDY = 1080f;
		
		public const int TIMETICK_HZ = 1;
		public const int MAX_AUTHKEY = 64;
		public const int MAX_LOGPATH = 64;
		public const byte MAX_SENDBUF_PER_CONNECTION = 4;
		public const byte MAX_RECVBUF_PER_CONNECTION = 4;
		public const int MAX_PACKET_BUF_LEN = 16384;
		public const int MAX_FILE_PATH = 64;
		public const byte MAX_RETRY_COUNT = 5; 
		// Server 24
		public const byte MAX_CHARACTER_NAME_LEN = 24; 
		public const byte WEATHER_MAX = 8;
		public const byte ITEM_MAX = 12;
		public const byte HAIR_MAX = 16;
		public const byte EFT_MAX = 8;
		public const byte SKN_MAX = 4;
		public const byte SKIN_MAX = 4;
		public const byte SKIN_MIN = 1;
		public const byte JERSEY_MAX = 4;
		public const byte ANIM_MAX = 16;
		public const byte MATCH_MAX_GOAL_COUNT = 25;
		public const byte MOUTH_MAX = 8;
		public const byte NAME_MAX = 24;
		public const byte CUST_NAME_MAX = 24;
		public const int PLAYERLIST_PER_PAGE = 10;
		public const int POSLIST_PER_PAGE = 10;
		public const int EQUIPMENT_PART_COUNT = 10; //착용중인 장비파츠수
		public const int MAX_EQUIP_COUNT = 4; // 인벤에 동일한 장비파츠최대보유수
		public const int MESSAGE_PER_PAGE = 3; //마을메시지 표시행수
		public const int CUTIN_MAX = 12;

		public const byte CONTENTNAME_MAX = 20;
		public const short CONTENTDESC_MAX = 60;
		public const byte MAX_EVENT_SOCCER_INFO = 6;
		public const byte MAX_EVENT_BIRTHDAY_INFO = 3;
		public const byte MAX_NOTICE_INFO = 6;
		public const int USER_LEVEL_INFO_LIST_CNT = 21;
		
		public const float FULLEST_VALUE_OF_MENTAL_AND_STAMINA = 20;

		public const int MAX_MINUTES_STEP = 5;
	}
	
	
	public static class MemoryHelper
	{
		public static void Read<T>(byte[] buffer, int offset, out T value) where T : struct
		{
			IntPtr pointer = IntPtr.Zero;
			// Marshal.SizeOf gives the unmanaged layout size, which can differ from the managed
			// size.
			int structSize = Marshal.SizeOf( typeof( T ) );
			
			// Out-of-range input yields default(T) rather than an exception: an 8-byte struct at
			// offset 4 needs 12 bytes, so a 10-byte buffer returns default.
			if ( buffer == null || buffer.Length < (offset + structSize))
			{
				value = default( T );
				return;
			}
			
			try
			{
				pointer = Marshal.AllocHGlobal( structSize );
				Marshal.Copy( buffer, offset, pointer, structSize );
				value = (T)Marshal.PtrToStructure( pointer, typeof( T ) );
			}
			finally
			{
				// The finally block frees the unmanaged block even when PtrToStructure throws.
				if(pointer != IntPtr.Zero)
				{
					Marshal.FreeHGlobal( pointer );
				}
			}
		}

		public static void String8Copy(string srcString, ref string destString)
		{
			// Both strings must be non-null, and destString's current length is the target width.
			// With a width of 4, "xy" becomes "xy" plus two null characters, and "abcdef" becomes
			// "abcd".
			int lenSrc = srcString.Length;
			int lenDes = destString.Length;

			if(lenSrc > lenDes)
			{
				destString = srcString.Substring(0, lenDes);
			}
			else
			{
				destString = srcString;

				while(destString.Length < lenDes)
				{
					destString += ConstVariable.SEPERATE;
				}

			}
		}
	}

	#region Supporter's Files
	public class DemoPlayerControl
	{
		public DemoPlayerControl( int iID )
		{
		}
		
		public void CD_DoCommand( ushort nCommand, float fSenderX, float fSenderY )
		{
		}
		
		public void CD_DoMove( byte DMV_DIR_TYPE, float x, float y, float fSpeed )
		{
		}
		
		public void CD_DoSlide( byte DSLD_DIR_TYPE )
		{
		}
		
		public void CD_DoCharacter()
		{
		}
	}
	#endregion
}
