/*
 * Keeps the results of a coach player search and the picks made from them, and sends the picks to
 * the lobby server. Results are stored in m_mpSearchedInfo keyed by serial, with m_lstSearchedInfo
 * as the sorted copy that SetReusableItem reads by index. AddSelectPlayer and RemoveSelectPlayer
 * keep the serials to send and, for licensed players, the original-player indices already taken,
 * so two versions of one original player are not both picked. ShowPopup asks for confirmation,
 * then SendSelectPlayerListPacket sends the picks encoded as XML. A countdown shows the time left
 * in the entry window.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using contentsBase;
using utilCommon;
using netCommon;
using appCommon;
using appMgr;


/// <summary>
/// Adds client-side flags to a search result. m_flagAbleSelect starts true, so a new entry can be
/// picked until SetListBtnDisable or SetListBtnEnable changes it.
/// </summary>
public class WncSelectPlayerSearchedInfo : T_stWorldcupSearchedPlayer
{
	public bool m_flagHMD;// 용병유저 여부
	public bool m_flagSelected; //선택된 선수 리스트에 추가되는지의 여부
	public bool m_flagAbleSelect = true;//활성화 비활성화 

}

public class WncSelectPlayerSearchedList : MonoReusableItemSetter 
{
    public enum eSelectPlayerSaveType
    {
        OK_Save,
        Back_Save,
    }

	public UILabel m_ulCloseTime;	
	public ReusableItemList m_pReusableItemList; 
	public int m_nResultCount=0;
	/// <summary>
	/// Holds the first list item bound for each serial; RemoveSelectPlayer reads it to reset that
	/// item's button.
	/// </summary>
	public Dictionary<long, WncSelectPlayerSearchedListItem> m_mpSearchedItem= new Dictionary<long, WncSelectPlayerSearchedListItem>(); //생성된 Item
	public Dictionary< long, WncSelectPlayerSearchedInfo> m_mpSearchedInfo = new Dictionary<long, WncSelectPlayerSearchedInfo>(); //기존에  서버에서 받았던 결과 리스트   
	public List<WncSelectPlayerSearchedInfo> m_lstSearchedInfo = new List<WncSelectPlayerSearchedInfo>();// m_mpSearchedInfo 정렬하기 위해서 
	/// <summary>
	/// Serials in pick order with no duplicates; this is what GetSelectPlayerXML encodes.
	/// </summary>
	public List<long> m_lLstSerialPlayerForSend = new List<long>();// 보내기 위한 SerialPlayer 목록 
	/// <summary>
	/// Original-player indices of the licensed players picked so far, used to refuse a second
	/// version of the same original player.
	/// </summary>
	public List<long> m_lstAlreadySquad = new List<long>(); //Player Index

	/// <summary>
	/// The back flag starts false; only a Back_Save popup sets it to true.
	/// </summary>
	void Start ()
	{
		StartCoroutine( CountDownCloseTimer());
		WncMgr.Instance.m_bSelectPlayerBackBtn = false;
	}

	/// <summary>
	/// Redraws the list each time the panel is enabled so it reflects the current data.
	/// </summary>
	void OnEnable()
	{
		m_pReusableItemList.Invalidate();
	}
	
	
	//=================ReUsable================
	public override bool SetReusableItem(GameObject gobItem, int iIndex)
	{
		// Returns false when iIndex is past the end of m_lstSearchedInfo (index 5 with 5 entries).
		// Otherwise it returns true, even if the item has no WncSelectPlayerSearchedListItem and
		// nothing was bound.
		if(m_lstSearchedInfo.Count < iIndex+1)
		{
			return false;
		}
 
		WncSelectPlayerSearchedListItem pSearchedItem = gobItem.GetComponent<WncSelectPlayerSearchedListItem>();
		WncSelectPlayerSearchedInfo pSearchedPlayerInfo =m_lstSearchedInfo[iIndex];
		if(pSearchedItem != null && pSearchedPlayerInfo != null)
		{
			SetSearchedPlayerInfo(pSearchedItem, pSearchedPlayerInfo);
			if (!m_mpSearchedItem.ContainsKey(pSearchedPlayerInfo.m_serialPlayer))
			{
				m_mpSearchedItem.Add(pSearchedPlayerInfo.m_serialPlayer, pSearchedItem);
			}
			// For mercenary entries the serial is used as a licensed-player index. If that
			// player's original index is already among the picks, the item's button is set to 0.
			// Find returns 0 when nothing matches, so a non-zero result means a match.
			if(m_lstSearchedInfo[iIndex].m_flagHMD)//용병 아이템
			{
				hdLicensePlayer hdLicenseData = (hdLicensePlayer)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_LicensePlayer, Convert.ToUInt16(pSearchedPlayerInfo.m_serialPlayer));
				if (null != hdLicenseData)
				{
	                if (0 != m_lstAlreadySquad.Find(delegate(long index)
	                    {
	                        if (index == hdLicenseData.m_indexOriginalPlayer)
	                        {
	                            return true;
	                        }
	                        return false;
	                    }))
					{
	                    pSearchedItem.SetButton(0);
					}
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Opens the player detail view on the team line-up screen, placed at z -300 and tied to this
	/// gameObject; nothing happens if that screen is not found.
	/// </summary>
	public void ShowPlayerInfo(T_stPlayerInfo  pT_stPlayerInfo)
    {
        appLog.Log("ShowPlayerInfo " + pT_stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer + " " + pT_stPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer);
		GameObject UITeamLineUp = appUIMgr.Instance.GetUI(eUIType.TeamLineUp);
		if(UITeamLineUp !=null)
		{
        	UITeamLineUp.GetComponent<SquadUI>().SetPlayerInfo(pT_stPlayerInfo, new Vector3(0, 0, -300), true, gameObject);
		}
    }
	

	public void SetSearchedPlayerInfo(WncSelectPlayerSearchedListItem pSearchedItem, WncSelectPlayerSearchedInfo pSearchedPlayerInfo)
	{
		pSearchedItem.SetData(pSearchedPlayerInfo);
	}

	public bool SelectPlayerCompare()
	{
		if(m_lLstSerialPlayerForSend.Count > 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Nothing is shown when no player is picked. Both popups name SendSelectPlayerListPacket by
	/// string, with this gameObject as target, and Back_Save also names BackChangeScene, so those
	/// method names must stay as they are.
	/// </summary>
	public void ShowPopup(eSelectPlayerSaveType eType = eSelectPlayerSaveType.OK_Save)
    {
		if(m_lLstSerialPlayerForSend.Count > 0)
		{
            switch (eType)
            {
                case eSelectPlayerSaveType.OK_Save:
                appUIMgr.Instance.AttachPopupAlertUI(null, string.Empty, "$KeyString:UI_tutorial_world_18", this.gameObject, "SendSelectPlayerListPacket", null, string.Empty, null, string.Empty, "$KeyString:UI_Test_pop_4", "$KeyString:UI_TEXT_pop_148");
                WncMgr.Instance.m_bSelectPlayerBackBtn = false;
                    break;
                case eSelectPlayerSaveType.Back_Save:
                appUIMgr.Instance.AttachPopupAlertUI(null, string.Empty, "$KeyString:UI_tutorial_world_18", this.gameObject, "SendSelectPlayerListPacket", this.gameObject, "BackChangeScene", null, string.Empty, "$KeyString:UI_Test_pop_4", "$KeyString:UI_TEXT_pop_148");
                WncMgr.Instance.m_bSelectPlayerBackBtn = true;
                    break;
            }		
		}

	}

	/// <summary>
	/// Leaves for the World Nations Cup scene, showing the loading indicator during the change.
	/// </summary>
	void BackChangeScene()
	{
		appNetMgr.Instance.OnShowNetworkLoading(true, false);
		CLoadScene loadWorldNationSceneInterest = CLoadScene.Allocator(eUIType.WorldNationsCup);
		loadWorldNationSceneInterest.ChangeScene();
	}

	/// <summary>
	/// Locks every result: picked ones stay marked selected, all others are unmarked, and none can
	/// be picked. The list is then redrawn.
	/// </summary>
	public void SetListBtnDisable()
	{
		foreach(KeyValuePair<long, WncSelectPlayerSearchedInfo> kvp in m_mpSearchedInfo)
		{
			if(m_lLstSerialPlayerForSend.Contains(kvp.Key))
			{
                kvp.Value.m_flagAbleSelect = false;
                kvp.Value.m_flagSelected = true;

			}
			else
			{
                kvp.Value.m_flagAbleSelect = false;
                kvp.Value.m_flagSelected = false;

                WncMgr.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo[kvp.Key].m_flagSelected = false;
                WncMgr.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo[kvp.Key].m_flagAbleSelect = false;
			}
		}
		m_pReusableItemList.Invalidate();
	}

	/// <summary>
	/// Unlocks the results: picked ones stay marked and locked, and the rest become selectable
	/// again.
	/// </summary>
	public void SetListBtnEnable()
	{
		foreach(KeyValuePair<long, WncSelectPlayerSearchedInfo> kvp in m_mpSearchedInfo)
		{
			if(m_lLstSerialPlayerForSend.Contains(kvp.Key))
			{
                kvp.Value.m_flagSelected = true;
                kvp.Value.m_flagAbleSelect = false;
			}
			else
			{
                kvp.Value.m_flagSelected = false;
                kvp.Value.m_flagAbleSelect = true;
			}
		}
		m_pReusableItemList.Invalidate();
	}


	/// <summary>
	/// Sends the picks with the user serial as route key, the user's team as ordering team, the
	/// World Cup team as target, and the XML from GetSelectPlayerXML.
	/// </summary>
	public void SendSelectPlayerListPacket()
	{
		CPT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE playerTake =new CPT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE();
		playerTake.m_keyRoute =appDataMgr.Instance.m_pLoginData.m_serialUser;
		playerTake.m_serialTeamOrder = appDataMgr.Instance.m_pLoginData.m_serialTeam;
		playerTake.m_serialTeamTo = WncMgr.Instance.m_lTeamWorldcup;
	    playerTake.m_xmlChoicedPlayer = GetSelectPlayerXML();
        appLog.Log("CPT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE 보냄 TeamOrder : " + playerTake.m_serialTeamOrder + " sendPacket.m_serialTeamTo : " + playerTake.m_serialTeamTo);
		theAppMain.Instance.m_client.Send2Server(playerTake, SERVER_TYPE.SERVER_Lobby);
	}

	/// <summary>
	/// Encodes the picks under root as one ChoicedPlayer element per serial, in pick order. isPool
	/// is 0 for a result marked mercenary and 1 for anything else, including serials no longer in
	/// the results. So picks 101 (mercenary) and 202 give isPool 0 and 1.
	/// </summary>
	public string GetSelectPlayerXML()
	{
		XmlDocument xmlDoc = new XmlDocument();
		XmlNode rootNode = xmlDoc.CreateElement(string.Empty, "root", string.Empty);
		
		xmlDoc.AppendChild(rootNode);
		
		foreach(long lvalue in m_lLstSerialPlayerForSend)
		{
			appLog.Log("XML에 플레이어 추가 : "+ lvalue);
			XmlElement pXmlElement = xmlDoc.CreateElement(string.Empty, "ChoicedPlayer", string.Empty);
			pXmlElement.SetAttribute("serialPlayer", lvalue.ToString());
			if(WncMgr.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo.ContainsKey(lvalue) && WncMgr.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo[lvalue].m_flagHMD)
			{
				pXmlElement.SetAttribute("isPool", "0");
			}
			else
			{
				pXmlElement.SetAttribute("isPool", "1");
			}
			xmlDoc.DocumentElement.AppendChild(pXmlElement);
		}
		
		string strResult = string.Empty;
		
		using (StringWriter sw = new StringWriter())
		{
			using (XmlWriter writer = XmlWriter.Create(sw))
			{
				xmlDoc.WriteTo(writer);
				// The writer is flushed before the StringWriter is read, so no buffered output is
				// left out of the string.
				writer.Flush();
				strResult = sw.GetStringBuilder().ToString();
			}
		}
		
		appLog.LogWarning(strResult);
		return strResult;
	}

	/// <summary>
	/// Adds a pick and returns false when it is refused. If the serial, cast to ushort, names a
	/// licensed player, the pick is refused when any player the user already owns or any earlier
	/// pick shares its original player; otherwise that original index is recorded. Other serials
	/// skip these checks. The serial is added only once, and the list is redrawn.
	/// </summary>
	public bool AddSelectPlayer(long lValue)// 이미 동일한 자원 이름을 가진 선수가 있는가? 
	{
		
		hdLicensePlayer pLicensePlayer = (hdLicensePlayer)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_LicensePlayer,(ushort)lValue);
		if (null != pLicensePlayer)//용병 선수 조건 체크
		{
			appDataPlayer DataPlayer = (appDataPlayer)(theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0));
			foreach (KeyValuePair<long, T_stPlayerInfo> kvp in DataPlayer.DicPlayerInfo)
			{
				hdLicensePlayer pLicensePlayerOnDB = (hdLicensePlayer)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_LicensePlayer, kvp.Value.m_stPlayerInfoBasic.m_indexLicensePlayer);
				if (null == pLicensePlayerOnDB)
				{
					continue;
				}
				
				if (pLicensePlayerOnDB.m_indexOriginalPlayer == pLicensePlayer.m_indexOriginalPlayer)
				{
					appLog.LogError("선발 되어 있는 목록에 이미 동일한(년도는 다른) 선수가 있음");
					return false;
				}
			}

			if (m_lstAlreadySquad.Contains(pLicensePlayer.m_indexOriginalPlayer))//추가 하기 전 동일한 자원 이름의 플레이어가 있는지 체크
			{
				appLog.LogError("선발 할려는 목록에 이미 동일한(년도는 다른) 선수가 있음");
				return false;
			}
			m_lstAlreadySquad.Add(pLicensePlayer.m_indexOriginalPlayer);

		}

		if(!m_lLstSerialPlayerForSend.Contains(lValue))
		{
			m_lLstSerialPlayerForSend.Add(lValue);
		}
		m_pReusableItemList.Invalidate();
		return true;
	}

	/// <summary>
	/// Undoes a pick: the serial and, for a licensed player, its original index are dropped, and
	/// the item's button is set back to 1. The serial must have an entry in m_mpSearchedItem,
	/// because its indexer is used without a check.
	/// </summary>
	public void RemoveSelectPlayer(long lValue)
	{
		if(m_lLstSerialPlayerForSend.Contains(lValue))
		{
			m_lLstSerialPlayerForSend.Remove(lValue);
		}
		m_mpSearchedItem[lValue].SetButton(1);

		hdLicensePlayer pLicensePlayer = (hdLicensePlayer)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_LicensePlayer, (ushort)lValue);
		if (null != pLicensePlayer)
		{
			// 원본 선수 기준으로 체크
			if (m_lstAlreadySquad.Contains(pLicensePlayer.m_indexOriginalPlayer))
			{
				m_lstAlreadySquad.Remove(pLicensePlayer.m_indexOriginalPlayer);
			}
		}
		m_pReusableItemList.Invalidate();
	}

	/// <summary>
	/// Empties the result view and both result collections; the picks, taken originals and bound
	/// items are kept.
	/// </summary>
	public void ClearSearchedPlayer()
	{
		m_pReusableItemList.Clear();
		m_mpSearchedInfo.Clear();        
        m_lstSearchedInfo.Clear();
	}

	/// <summary>
	/// Orders results by current average ability, highest first.
	/// </summary>
	public void SortSearchedInfoList()
	{
		appLog.Log("정렬! : "+m_lstSearchedInfo.Count);

		m_lstSearchedInfo.Sort(CompareSearchedInfoList);
	}

	/// <summary>
	/// Returns -1 when item1 has the higher ability, 1 when it has the lower, and 0 on a tie.
	/// List.Sort is unstable, so tied entries may come out in any order.
	/// </summary>
	private int CompareSearchedInfoList(WncSelectPlayerSearchedInfo item1, WncSelectPlayerSearchedInfo item2)
	{
		
		if (item1.m_fCurrentAvgAbility > item2.m_fCurrentAvgAbility)
		{
			return -1;
		}
		else if (item1.m_fCurrentAvgAbility < item2.m_fCurrentAvgAbility)
		{
			return 1;
		}
		
		int nResult=string.Compare(item1.m_stgrPlayerName, item2.m_stgrPlayerName);
		
		return 0;
	}

	 /// <summary>
	 /// Same countdown as the filter panel: Closed once the end is reached or before the window
	 /// begins, else days, hh:mm, mm:ss or Soon, refreshed each second by restarting itself. For
	 /// example, 7265 seconds left shows 02:01.
	 /// </summary>
	 IEnumerator CountDownCloseTimer() 
    {
        appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (null != pMainData)
        {
            double dbSecondElspBeginTime = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), WncMgr.Instance.m_T_stWorldcupDate__Entry_Control.m_dateBegin);
            double dbSecondElspEndTime = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), WncMgr.Instance.m_T_stWorldcupDate__Entry_Control.m_dateEnd);

			if(dbSecondElspEndTime <= 0 || 0 < dbSecondElspBeginTime)
			{
				m_ulCloseTime.text = "Closed";
			}
			else
			{
				int nSecond = (int)(dbSecondElspEndTime % 60);
	            int nMinute = (int)((dbSecondElspEndTime / 60) % 60);
	            int nHour = (int)((dbSecondElspEndTime / 3600) % 24);
	            int nDay = (int)((dbSecondElspEndTime / 3600) / 24);


 
	            if (nDay > 0)
	            {
	                if (nDay > 1)
	                {
	                    m_ulCloseTime.text = string.Format("{0}DAYS", nDay);
	                }
	                else
	                {
	                    m_ulCloseTime.text = string.Format("{0}DAY", nDay);
	                }
	            }
	            else if (nHour > 0)
	            {
	                m_ulCloseTime.text = string.Format("{0:D2}:{1:D2}", nHour, nMinute);
	            }
	            else if (nMinute > 0)
	            {
	                m_ulCloseTime.text = string.Format("{0:D2}:{1:D2}", nMinute, nSecond);
	            }
	            else
	            {
	                m_ulCloseTime.text = string.Format("Soon");
	            }

	            yield return new WaitForSeconds(1.0f);
	            StartCoroutine(CountDownCloseTimer());
			}
        }
    }

}
