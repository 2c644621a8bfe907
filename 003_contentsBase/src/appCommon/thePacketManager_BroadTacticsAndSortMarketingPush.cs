/*
 * Handles two match broadcast responses for the packet dispatcher. The info handler copies a
 * server buffer into the match ring buffer, or on error offers a popup leading back to the main
 * lobby. The tactics handler marks its response as received, clears any open confirm popup and
 * reports the result once an error occurs or all tactics responses have arrived. Sorting helpers,
 * marketing push data shapes and a coroutine that asks the lobby for main data complete the file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using contentsBase;
using netCommon;
using utilCommon;

namespace appCommon
{
	public partial class thePacketManager : netPacketDispatcher
	{
		public override void ON_PT_MATCH_UE_RS_BROAD_INFO(socketBase client, netPacketBase packet)
		{
			appLog.LogError("Recv CPT_MATCH_UE_RS_BROAD_INFO");
			CPT_MATCH_UE_RS_BROAD_INFO kPacket = (CPT_MATCH_UE_RS_BROAD_INFO)packet;
			// The error popup appears only if the Match UI exists and no confirm popup is already
			// open, so repeated error packets do not stack popups.
			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != kPacket.m_eErrorCode)
			{
				appLog.LogError(kPacket.m_eErrorCode);

				GameObject go = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Match);

				if (null == go) return;

				GameObject confirmPopup = GameObject.Find("pfb_Popup_Confirm(Clone)");
				
				if (null != confirmPopup) return;

				utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_BoradCasting_BA_1", "$KeyString:UI_TEXT_pop_31", go, "OnGoToMainRobby", null);
			}
			else
			{
				// Copies only when the declared size matches the buffer length; on a mismatch the
				// ring buffer is left untouched.
				if (kPacket.m_nBuffSize == kPacket.m_buffer.Length())
				{
					byte[] by = new byte[kPacket.m_nBuffSize];

					for (int i = 0; i < kPacket.m_nBuffSize; i++)
					{
						by[i] = (byte)kPacket.m_buffer[i];
					}

					utilSingleTon<appMatch.MatchDataMgr>.Instance.m_ringBuffer.Write(ref by, kPacket.m_nBuffSize);
				}
			}	
		}

		public override void ON_PT_MATCH_UE_RS_BROAD_CHANGE_TACTICS(socketBase client, netPacketBase packet)
		{
			// Marked before the all-received check below, so that check counts this response too.
			appMatch.E_MatchRequestTacticsType type = utilSingleTon<appMatch.MatchDataMgr>.Instance.SetTacticsPacketReceiveOK();

			CPT_MATCH_UE_RS_BROAD_CHANGE_TACTICS kPacket = (CPT_MATCH_UE_RS_BROAD_CHANGE_TACTICS)packet;

			appLog.Log("ON_PT_MATCH_UE_RS_BROAD_CHANGE_FORMATION 응답 : " + kPacket.m_eErrorCode);

			GameObject confirmPopup = GameObject.Find("pfb_Popup_Confirm(Clone)");

			if (null != confirmPopup)
			{
				UnityEngine.Object.Destroy(confirmPopup);
			}

			if (ERRORCODE_PACKET.ERRORCODE_SUCCESS != kPacket.m_eErrorCode)
			{
				utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_31", GameObject.Find("sc_MatchUI"), "OnGoToMainRobby", null);
			}
			else
			{
				if (0 != kPacket.m_iChangeFormaitonErrorCode)
				{
					utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
					utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, string.Format("$KeyString:UI_ERROR_pop_8"));
				}
				else if(utilSingleTon<appMatch.MatchDataMgr>.Instance.GetAllTacticsPacketReceiveOK())
				{
					utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();
					utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_AddList_40");
				}
			}
		}

		//  m_nSlotNum 기준으로 정렬해준다.
		private static int CompareSlotNum(T_stPlayerMultiTrade objA, T_stPlayerMultiTrade objB)
		{
			// Uses comparisons instead of subtraction; for slots 3 and 7 it returns -1, giving
			// ascending slot order.
			if(objA.m_nSlotNum < objB.m_nSlotNum)
				return -1;
			if (objA.m_nSlotNum > objB.m_nSlotNum)
				return 1;
			return 0;
		}

		public class sortList : IComparer<T_stMatchRecordPlayer>
		{
			public int Compare(T_stMatchRecordPlayer x, T_stMatchRecordPlayer y) { return x.m_eLastLocation.CompareTo(y.m_eLastLocation); }
		}

		#region Marketing
		#region Marketing Push ID structure

		/// <summary>
		/// Body holds base-typed entries, so it can carry the New variant with its extra id fields
		/// or the Update variant, which adds none.
		/// </summary>
		public class MarketingPushID
		{
			public MarketingPushIDBodyBase[] Body;
		}

		public class MarketingPushIDBodyBase
		{
			public string DeviceKey;
			public string Language;
			public string PushType;
			public string GameId;
		}

		public class MarketingPushIDBodyNew : MarketingPushIDBodyBase
		{
			public string PushId;
			public string CountryCode;
			public string PlatformId;
			public string UserNo;
			public string FenvirioUserNo;
		}

		public class MarketingPushIDBodyUpdate : MarketingPushIDBodyBase
		{

		}
		#endregion
		#endregion

        IEnumerator ERROR_REQUEST_TEAM_CREATE(float time)
        {
            utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
            // If no login data is found, the coroutine only logs and ends without sending
            // anything.
            appDataLogin dataLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
            if (null == dataLogin)
            {
                appLog.LogError(string.Format("CLoadSceneMainRobby::ChangeScene() 로그인서버 정보 얻어오기 실패"));
            }
            else
            {
                yield return new WaitForSeconds(1.0f);

                appLog.LogError("CPT_MAIN_UB_RQ_MAIN 패킷 보냄 - Teamcreate ERRORCODE_TACTICS_INVALID_PLAYER_COUNT");

                // 재 접속하지 않고 메인 정보를 요청한다.
                CPT_MAIN_UB_RQ_MAIN packet = new CPT_MAIN_UB_RQ_MAIN();
                packet.m_keyRoute = dataLogin.m_serialUser;
                packet.m_eLanguageCode = global::appConfig.GetLaguageTType();
                utilSingleTon<theAppMain>.Instance.m_client.Send2Server(packet, SERVER_TYPE.SERVER_Lobby, 0);
                // Each request sent adds one to the shared static fail counter.
                sta_iFailCount++;
            }
        }
    }	
}
