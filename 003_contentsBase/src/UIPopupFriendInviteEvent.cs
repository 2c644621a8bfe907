/*
 * Builds the friend-invite event popup. SetPopupType sizes and lays out the base popup, routes the
 * yes button to YesButtonEvent and calls SetFriendInvite, which fills a grid of reward cells from
 * the Facebook invite reward table. A "do not show today" toggle is kept in
 * m_bCheckDoNotTodayShow; on yes it is saved to config as a date string, and SetFriendInvite reads
 * that string back to set the toggle's starting state. BasicItem is a template that Start hides
 * and that is cloned once for each reward row.
 */
using UnityEngine;
using System;

public class UIPopupFriendInviteEvent : UIPopupBaseType 
{
    public GameObject	ListGroup = null;
    public UIImageButton	YesButton = null;
    public UILabel		YesButtonText = null;
    public GameObject	YesButtonEventGroup = null;
    public string		YesButtonEventMethod = string.Empty;
    public GameObject	FriendInviteCountGroup = null;
    public UILabel		FriendInviteCountLabel = null;
    public UIImageButton	DoNotTodayShowButton = null;
    public UISprite		DoNotShowSprite = null;
    public GameObject	DoNotTodayShowButtonEventObject = null;
    public string		DoNotTodayShowButtonEventMethod = string.Empty;

    /// <summary>
    /// Toggle state; the checkmark sprite is active exactly when this is true.
    /// </summary>
    bool	m_bCheckDoNotTodayShow = false;

    public GameObject	BasicItem = null;
	
    void Start()
    {
        BasicItem.SetActive(false);
    }
	
    #region TypeSet
    public override void SetPopupType()
    {
        UIPanel panel = GetComponent<UIPanel>();
        if (null != panel)
        {
            UnityEngine.Object.Destroy(panel);
        }

        appLog.Log("UIPopupFriendlyMatchRequest - SetPopupType()");

        m_pPopupBasic.m_PopupSize = new Vector2(582, 408);
        m_pPopupBasic.TitleText = "$KeyString:UI_invite_pop_3";
        m_pPopupBasic.SetPopup();

        m_pPopupBasic.LightSprite.transform.localScale = new Vector3( 570, 279, 0);

        appLog.Log(transform.parent.name);
        appLog.Log(transform.parent.localPosition.x);

        // Puts the toggle at x 189, just under the background, whose bottom is taken as its y
        // position minus its y scale.
        DoNotTodayShowButton.transform.localPosition = new Vector3( 189, 
                        m_pPopupBasic.BGSprite.transform.localPosition.y - m_pPopupBasic.BGSprite.transform.localScale.y, 
                        m_pPopupBasic.BGSprite.transform.localPosition.z);

        // Points the yes button's SendMessage component at this object's YesButtonEvent, so the
        // button must carry that component.
        SendMessage sendMessage = YesButton.GetComponent<SendMessage>();
        sendMessage.gobEventTarget = gameObject;
        sendMessage.strMethodName = "YesButtonEvent";
        YesButton.transform.localPosition = new Vector3( 368, -457);

        SetDoNotShowButton(m_bCheckDoNotTodayShow);

        SetFriendInvite();
    }
	
    /// <summary>
    /// Declared with new rather than override, so a call through a UIPopupBaseType reference still
    /// runs the base tutorial logic instead of this fade.
    /// </summary>
    public new virtual void ClosePopupUI()
    {
        appLog.Log("UIPopupBaseType - ClosePopupUI");

        TweenAlphaEx.Begin(gameObject, 0.25f, 0f);
    }
    #endregion
	
    #region Event
    void YesButtonEvent()
    {
        // When checked, tomorrow's date is saved; when unchecked, yesterday's. Both use the
        // yyyy/M/d pattern, which SetFriendInvite splits on '/' to read back.
        if( true == m_bCheckDoNotTodayShow )
        {
            DateTime setTime = DateTime.Now.AddDays(1);
            appConfig.SetConfig(appConfig.E_ConfigType.DoNotShowFriendInviteEventPopup, string.Format("{0:yyyy/M/d}", setTime));
        }
        else
        {
            DateTime setTime = DateTime.Now.AddDays(-1);
            appConfig.SetConfig(appConfig.E_ConfigType.DoNotShowFriendInviteEventPopup, string.Format("{0:yyyy/M/d}", setTime));
        }

        TweenAlphaEx.Begin(gameObject, 0.25f, 0f);
        
        m_pPopupBasic.ClosePopupUI();
    }

    void DoNotShowButtonEvent()
    {
        SetDoNotShowButton(!m_bCheckDoNotTodayShow);
    }

    void SetDoNotShowButton(bool bShow)
    {
        m_bCheckDoNotTodayShow = bShow;
        DoNotShowSprite.gameObject.SetActive(m_bCheckDoNotTodayShow);
    }
    #endregion

    #region FriendInvite
    void SetFriendInvite()
    {
        string strFriendInviteEventDate = appConfig.GetConfig( appConfig.E_ConfigType.DoNotShowFriendInviteEventPopup );
        bool bTodayShow = true;
        // An empty setting, or a stored date that is still in the future, leaves the toggle
        // checked; only a stored date earlier than now unchecks it. For example, the yesterday
        // value saved by an unchecked yes reads back as false.
        if( 0 >= strFriendInviteEventDate.Length )
        {
            bTodayShow = true;
        }
        else
        {
            string[] dataArray = strFriendInviteEventDate.Split('/');
            if( 3 <= dataArray.Length )
            {
                // The date is built at midnight. Convert.ToInt32 throws on non-numeric parts, and
                // the DateTime constructor throws on out-of-range values.
                DateTime setTime = new DateTime( Convert.ToInt32(dataArray[0]), Convert.ToInt32(dataArray[1]), Convert.ToInt32(dataArray[2]) );
                if( setTime < DateTime.Now )
                {
                    bTodayShow = false;
                }
            }
        }

        SetDoNotShowButton(bTodayShow);

        dataCommon.dataLinkBase linkRewardInviteFacebook = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(contentsBase.TTYPE.eData_Reward_InviteFacebook);
        int nInviteCount = 0;
        // Because of the break, each reward row contributes at most one cell, taken from its first
        // linked shop goods. If any goods has no matching element, the whole method returns early
        // and the invite count label is left unset.
        foreach(contentsBase.hdRewardInviteFacebook pRewardInviteFacebook in linkRewardInviteFacebook.GetLinked())
        {
            foreach(contentsBase.hdShopGoods pShopGoods in pRewardInviteFacebook.m_linkInviteFacebookShopGoods.GetLinked())
            {
                contentsBase.hdShopGoodsElement pShopGoodsElement = GetShoopGoodsElement(pShopGoods);
                if(pShopGoodsElement == null)
                {
                    return;
                }
                
                Debug.Log(nInviteCount + " " + pShopGoods.GetIndex() );
                Debug.Log(UIDefineInfo.GetStringLocalizing(pShopGoods.m_strGoodsName));
                Debug.Log(pShopGoods.m_strIcon);
                Debug.Log(pShopGoodsElement.m_eShopGoodsType);

                GameObject pItemObject = NGUITools.AddChild(ListGroup, BasicItem);
                // The count group is moved only once, when the first cell is placed.
                if( 0 == nInviteCount )
                {
                    FriendInviteCountGroup.transform.localPosition = new Vector3(294.5f, -235.5f);
                }

                int nLineCount = nInviteCount + 1;
                float fPosX = 200 + (189 * (nLineCount % 3));
                float fPosY = -173 - (125 * (nLineCount / 3));
                pItemObject.transform.localPosition = new Vector3(fPosX, fPosY, pItemObject.transform.localPosition.z);

                pItemObject.layer = BasicItem.layer;
                    
                pItemObject.GetComponent<UIPopupFriendInviteEventItem>().SetData(pRewardInviteFacebook, pShopGoods, pShopGoodsElement);

                pItemObject.SetActive(true);
                break;
            }

            // Counts every reward row, including one with no linked goods, so such a row still
            // leaves a gap in the grid.
            ++nInviteCount;
        }

        appCommon.appDataCoach coachData = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
        // Missing coach data stops the method here, before the invited count is shown.
        if(null == coachData)
        {
            appLog.LogError("appDataNextMatch 정보가 없습니다.");
            return;
        }

        // 몇명 초대했는지..
        if(null != utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_recvPacketOnlyOne && null != utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_recvPacketOnlyOne.m_vecInvitedFacebook)
        {
            // Shows how many Facebook friends were invited, using the length of the invited list
            // in the received packet.
            FriendInviteCountLabel.text = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_recvPacketOnlyOne.m_vecInvitedFacebook.Length().ToString();
        }
    }

    /// <summary>
    /// Searches every shop goods element in turn for one linked to goods with the same index;
    /// returns the first match, or null when there is none.
    /// </summary>
    contentsBase.hdShopGoodsElement GetShoopGoodsElement(contentsBase.hdShopGoods pShopGoods)
    {
        dataCommon.dataLinkBase linkDataBase = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData(contentsBase.TTYPE.eData_Shop_GoodsElement);
        foreach(contentsBase.hdShopGoodsElement pShopGoodsElementData in linkDataBase.GetLinked())
        {
            foreach(contentsBase.hdShopGoods pShopGoodsData in pShopGoodsElementData.m_linkShopGoods.GetLinked())
            {
                if(pShopGoodsData.GetIndex() == pShopGoods.GetIndex())
                {
                    return pShopGoodsElementData;
                }
            }
        }

        return null;
    }
    #endregion
}
