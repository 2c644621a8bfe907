/*
 * Shared match constants: stadium image bounds, stadium and goal dimensions, match durations, the
 * playing-section grid, name sizes, the packet header size, and team and squad sizes. Several
 * values are derived from others during static initialization. MatchUtil and S_Coordination size
 * their arrays and loops from these values.
 */
using UnityEngine;

namespace appMatch
{
	public class MatchDefine 
	{
		/// <summary>
		/// Screen.width and Screen.height are read once, during static initialization, so these two
		/// fields keep that size even if the screen size changes later.
		/// </summary>
		public static int con_StadiumImageWidth = UnityEngine.Screen.width;
		public static int con_StadiumImageHeight = UnityEngine.Screen.height;
		
		public static int con_StadiumX1 = 140;
		public static int con_StadiumY1 = 104;
		
		public static int con_StadiumX2 = 820;
		public static int con_StadiumY2 = 542;
		
		public static float con_StadiumGeneralW 			= 105.0f;
		public static float con_StadiumGeneralH 			= 68.0f;
		
		public static float con_MatchTimeGameSecond			= 300.0f; // 모의고사 경기시간 5분
		public static float con_MatchTimeGeneralMinute		= 90.0f;
		/// <summary>
		/// Static initializers run in textual order, so this relies on the minute field being
		/// declared above it: 90 * 60 gives 5400 seconds.
		/// </summary>
		public static float con_MatchTimeGeneralSecond		= con_MatchTimeGeneralMinute * 60.0f;

		public static int con_iPlayingSectionHorizontal		= 6;	// 가로 갯수
		public static int con_iPlayingSectionVertical		= 3;	// 세로 갯수
		public static int con_iPlayingSection				= con_iPlayingSectionHorizontal * con_iPlayingSectionVertical; // 18
		public static int con_iPlayingSectionByteEncodeCount= 20;
		
		public static int con_iTeamNameSize = 40;
		public static int con_iPlayerNameSize = 100;
		public static int con_iWaitingTotalSecond = 180; // 서버에서 룸출입을 대기하는 전체시간
		public static int con_iPlayerChangeCount = 3; // 교체인원수

		public const int con_iPacketEncodeHeaderByteSize = 12; // struct type[2byte] + struct_size[2byte] + unique_using[2byte] + unique_index[2byte] + data[4byte]

		public static float con_fGoalWidth = 8.45f;
		public static float con_fGoalHeight = 2.44f;

		public const float con_fMatchRequestPacketTime = 3; // 매치 서버쪽에 요청을 보내는 간격 (3초)

		public const int con_iTeams = 2; // 팀수
		public const int con_iStarterPlayers = 11; // 팀별 스타팅인원수
		public const int con_iSubstitutePlayers = 7; // 교체인원수
		/// <summary>
		/// 11 starters plus 7 substitutes gives 18 slots per team. S_Coordination sizes its
		/// per-team player dimension from this, while MixTwoCoord blends only the first
		/// con_iStarterPlayers of them.
		/// </summary>
		public const int con_iMatchPlayers = con_iStarterPlayers + con_iSubstitutePlayers;
	}
}
