/*
 * Stateless helpers for match data. They turn a value into its clamped position within a range,
 * and parse colon-separated playing-section lists from UTF-16 bytes or a string. They also build
 * the server player structure from a client player plus an optional broadcast record, and parse an
 * r:g:b color string. MixTwoCoord uses the range ratio to weight two snapshots.
 */
using System;
using System.Text;
using contentsBase;
using UnityEngine;

namespace appMatch
{
	public class MatchUtil
	{
		// targetValue 값이 from ~ to 어디에 위치했는지 비율(0~1)이 반환된다.
		public static float VALUE2RATIO(float from, float to, float targetValue){
			// The result is clamped after dividing: from 10, to 20, target 25 gives 1.5, returned
			// as 1. A reversed range works too: from 20, to 10, target 15 gives 0.5.
			float ratio = (targetValue - from) / (to - from);
			return Math.Max(0.0f, Math.Min(1.0f, ratio));
		}
		
		// byte[] 타입의 디코딩. E_PlayingSection 0~17 인덱싱된 값들의 배열
		public static int[] DecodePlayingSection(byte[] arrbyEncodeData){
			int[] arraySectionID = new int[MatchDefine.con_iPlayingSection];

			// The bytes are read as UTF-16 little-endian text and then parsed the same way as in
			// the string overload.
			string strDecodeData = Encoding.Unicode.GetString(arrbyEncodeData, 0, arrbyEncodeData.Length);
			string[] arrString = strDecodeData.Split(':');
			
			// Valid input splits into con_iPlayingSection + 1 = 19 parts. Part 0, the text before
			// the first colon, is skipped, and any other part count returns null.
			if(arrString.Length != arraySectionID.Length + 1) return null;
			
			for( int i=1; i<arrString.Length; i++){
				// Convert.ToInt16 throws on a part that is empty, non-numeric or outside short
				// range, so a malformed entry raises an exception instead of returning null.
				arraySectionID[i-1] = Convert.ToInt16(arrString[i]);
			}
			return arraySectionID;
		}

		// string 타입의 디코딩. E_PlayingSection 0~17 인덱싱된 값들의 배열
		public static int[] DecodePlayingSection(string strEncodeData){
			int[] arraySectionID = new int[MatchDefine.con_iPlayingSection];
			string[] arrString = strEncodeData.Split(':');
			
			if(arrString.Length != arraySectionID.Length + 1) return null;
			
			for( int i=1; i<arrString.Length; i++){
				arraySectionID[i-1] = Convert.ToInt16(arrString[i]);
			}
			return arraySectionID;
		}

		// 클라이언트 플레이어 정보를 의존적이지 않은 서버 형식으로 변환
		public static T_stPlayerInfo ConvertPlayerInfoClientToServer(S_MatchPlayerInfo clientInfo, S_RecordBroadcast clientRecord=null){
			T_stPlayerInfo serverInfo = new T_stPlayerInfo();
			
			serverInfo.m_stPlayerInfoBasic.m_serialPlayer = clientInfo.m_lPlayerID;
			serverInfo.m_stPlayerInfoBasic.m_strPlayerName = UIDefineInfo.GetLocalString(clientInfo.m_szPlayerName);
			serverInfo.m_stPlayerInfoBasic.m_indexLicensePlayer = (ushort)clientInfo.m_iLicenseNumber;
			serverInfo.m_stPlayerInfoBasic.m_ePlayerType =	(clientInfo.m_iLicenseNumber!=0) ? ePlayerType.ePlayerType_License : ePlayerType.ePlayerType_Virtual;
			serverInfo.m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal;
			
			serverInfo.m_stPlayerInfoBasic.m_byAge = (byte)clientInfo.m_iAge;
			serverInfo.m_byExperienceLevel = (byte)clientInfo.m_usExperienceLevel;
			serverInfo.m_byHeight = 0;
			serverInfo.m_indexProtoInjury = 0;
			serverInfo.m_stPlayerInfoBasic.m_byStamina = (byte)clientInfo.m_usHealth;
			serverInfo.m_byWeight = 0;
			serverInfo.m_eFoot = ePlayerFoot.ePlayerFoot_Invalid;
			serverInfo.m_stPlayerInfoBasic.m_eLocationPlayer = eLocationPlayer.LOC_NONE;
			serverInfo.m_nProtoNation = 1;

			// These conversions must run first: the best position is derived from m_stPosition,
			// and the average ability from m_stAbility and that best position.
			serverInfo.m_stPosition = UIDefineInfo.GetConvertPlayerPosition(clientInfo.m_afPositionAbility);
			serverInfo.m_stAbility = UIDefineInfo.GetConvertPlayerAbility(clientInfo.m_ausAbility);
			serverInfo.m_stPlayerTalent = UIDefineInfo.GetConvertPlayerTalent(clientInfo.m_ausTalent);
			serverInfo.m_stPlayerInfoBasic.m_eBestPosition = ePositionPlayer.POS_NONE;
			
			// 최적 포지션 획득
			serverInfo.m_stPlayerInfoBasic.m_eBestPosition = (ePositionPlayer)UIDefineInfo.ConvertBestPosition( serverInfo.m_stPosition );
			// 평균능력치 계산
			serverInfo.m_stPlayerInfoBasic.m_fAvgAbility = UIDefineInfo.GetAverageAbility( serverInfo.m_stAbility, (serverInfo.m_stPlayerInfoBasic.m_eBestPosition == ePositionPlayer.POS_START) );
			
			if(clientRecord!=null){
				serverInfo.m_stPlayerInfoBasic.m_byStamina = (byte)clientRecord.m_iStamina;
				serverInfo.m_indexProtoInjury = (ushort)clientRecord.m_iInjury;
				// With more than one yellow or any red, the yellow count goes to m_byRedCardCount:
				// yellow 2 with red 0 stores 2 there and leaves m_byYellowCardCount unassigned.
				// Yellow 1 with red 0 stores 1 in m_byYellowCardCount.
				if(clientRecord.m_iYellowCard > 1 || clientRecord.m_iRedCard > 0){
					serverInfo.m_byRedCardCount = (byte)clientRecord.m_iYellowCard;
				}else{
					serverInfo.m_byYellowCardCount = (byte)clientRecord.m_iYellowCard;
				}
			}

			return serverInfo;
		}
		
		public static Color GetColorDataTable(string strColorData){
			byte r=0, g=0, b=0;
			string[] RGB = strColorData.Split(':');
			// Needs exactly three parts, as "255:128:0". Any other count leaves r, g and b at 0,
			// and Convert.ToByte throws on a part that is non-numeric or above 255.
			if(RGB.Length == 3){
				r = System.Convert.ToByte(RGB[0]);
				g = System.Convert.ToByte(RGB[1]);
				b = System.Convert.ToByte(RGB[2]);
			}
			return UIDefineInfo.GetUIColor(r, g, b);
		}
	}
}
