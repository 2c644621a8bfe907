/*
 * Runs the search-by-team-name popup, which shows exactly one friend row in a fixed parent.
 * SetData places an empty row. SearchBtnClicked validates the input, shows a loading page and
 * sends a search packet to the lobby server. UpdateUI swaps the row for either an empty row with a
 * notice or an invite row for the found team. ClosePopup clears the Friend UI's reference to this
 * popup before destroying it.
 */
using netCommon;
using contentsBase;


using UnityEngine;

public class FriendSearchPopup : MonoBehaviour
{
	public UILabel comInputLabel;
	public GameObject gobItemParent;
	public GameObject gobNotice;

    /// <summary>
    /// The single row on display; UpdateUI destroys and replaces it on every call.
    /// </summary>
    private GameObject gobFriendItem;

	/// <summary>
	/// Creates the initial empty row and hides the notice. Unlike UpdateUI, it does not set
	/// gobParentPopup on the row.
	/// </summary>
	public void SetData()
	{
        GameObject pItemObject = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_FriendItem", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
        

        gobFriendItem = NGUITools.AddChild(this.gobItemParent, pItemObject);
        // item간 충돌 방지
        if (null != gobFriendItem.GetComponent<UIPanel>())
            Destroy(gobFriendItem.GetComponent<UIPanel>());

        // The layout components are stripped so the lone row is not moved or rescaled.
        if (null != gobFriendItem.GetComponent<AutoRelocator>())
            Destroy(gobFriendItem.GetComponent<AutoRelocator>());

        // ResizeScaleUI is removed immediately rather than at frame end.
        if (null != gobFriendItem.GetComponent<ResizeScaleUI>())
            DestroyImmediate(gobFriendItem.GetComponent<ResizeScaleUI>());
        
		gobFriendItem.SetActive (true);
        gobFriendItem.GetComponent<FriendItem>().SetData(null, FriendItem.eFriendItem.Empty);

	    gobNotice.SetActive (false);
	}

	/// <summary>
	/// Rebuilds the single row. A null result gives an empty row and shows the notice; otherwise
	/// the found team appears as an in-game invite row. Either row gets this popup as its parent
	/// popup.
	/// </summary>
	public void UpdateUI(appCommon.CCoachFriend pData)
	{
        if (null != gobFriendItem)
        {
            // Immediate destruction ensures that only the new row is under the parent.
            DestroyImmediate(gobFriendItem);
            gobFriendItem = null;
        }

		if (pData == null)
        {
            GameObject pItemObject = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_FriendItem", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
            gobFriendItem = NGUITools.AddChild(this.gobItemParent, pItemObject);
            // item간 충돌 방지
            if (null != gobFriendItem.GetComponent<UIPanel>())
                Destroy(gobFriendItem.GetComponent<UIPanel>());

            if (null != gobFriendItem.GetComponent<AutoRelocator>())
                Destroy(gobFriendItem.GetComponent<AutoRelocator>());

            if (null != gobFriendItem.GetComponent<ResizeScaleUI>())
                DestroyImmediate(gobFriendItem.GetComponent<ResizeScaleUI>());

            gobFriendItem.SetActive(true);
            gobFriendItem.GetComponent<FriendItem>().SetData(null, FriendItem.eFriendItem.Empty);
            gobFriendItem.GetComponent<FriendItem>().gobParentPopup = this.gameObject;
            this.gobNotice.SetActive(true);
        }
		else
		{
            GameObject pItemObject = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_FriendItem", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
            gobFriendItem = NGUITools.AddChild(this.gobItemParent, pItemObject);
            // item간 충돌 방지
            if (null != gobFriendItem.GetComponent<UIPanel>())
                Destroy(gobFriendItem.GetComponent<UIPanel>());

            if (null != gobFriendItem.GetComponent<AutoRelocator>())
                Destroy(gobFriendItem.GetComponent<AutoRelocator>());

            if (null != gobFriendItem.GetComponent<ResizeScaleUI>())
                DestroyImmediate(gobFriendItem.GetComponent<ResizeScaleUI>());

            gobFriendItem.SetActive(true);

            gobFriendItem.GetComponent<FriendItem>().SetData(pData, FriendItem.eFriendItem.FreindInvite_InGame);
            gobFriendItem.GetComponent<FriendItem>().gobParentPopup = this.gameObject;
			this.gobNotice.SetActive(false);
		}
	}

    void OnClick() 
    {
        appLog.Log("FriendSearchPopup :: OnClick!!");
        ClosePopup();
    }

	void SearchBtnClicked()
	{
		appLog.Log("SearchBtnClicked!!");
		// Rejects an empty label or one still holding the placeholder key string, showing an alert
		// popup instead of searching.
		if(string.Empty == this.comInputLabel.text || "$KeyString:UI_Friend_pop_1" == this.comInputLabel.text)
		{
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_Friend_pop_1", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm);
			return;
		}

		appCommon.appDataLogin pDataLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		// Without login data no packet is sent and no loading page is shown.
		if( pDataLogin == null ) 
		{
			appLog.LogError("appDataLogin를 볼러올수 없습니다.");
			return;
		}

		CPT_FRIEND_UB_RQ_SEARCH pPacket = new CPT_FRIEND_UB_RQ_SEARCH();

		// The route key is the user serial; the sender's own team serial and the typed team name
		// complete the request.
		pPacket.m_keyRoute = pDataLogin.m_serialUser;
		pPacket.m_serialTeam = pDataLogin.m_serialTeam;
		pPacket.m_strTargetTeamName	= this.comInputLabel.text;

		// The loading page is shown before sending, with 5f as its argument.
		UIDefineInfo.AddLoadingPage(5f);
		
		appLog.Log("CPT_FRIEND_UB_RQ_SEARCH 보냄(1명검색!) : " + comInputLabel.text);
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby);
	}

	public void ClosePopup()
	{
		appLog.Log("ClosePopup!!");
        // The Friend UI's reference is cleared before this object is destroyed.
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Friend).GetComponent<Friend>().comFriendSearchPopup = null;
		Destroy(this.gameObject);
	}
}
