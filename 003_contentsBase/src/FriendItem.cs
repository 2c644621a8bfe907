using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One row of the friends screen. SetData picks a layout from eFriendItem, and the private click
/// handlers act on the stored friend according to FriendItemType.
/// </summary>
public class FriendItem : MonoBehaviour
{
    public enum eFriendItem
    {
        None,
        Empty,                              // 비어있음
        FriendList,                         // 친구목록
        FreindInvite_InGame,                // 친구초대(인게임소유자)
        FreindInvite_OutGame,               // 친구초대(인게임소유자아님)
        FreindRequest_Accept,               // 친구요청받음
        FreindRequest_Wait                  // 친구요청보냄
    }

    public eFriendItem FriendItemType;

    // 왼쪽
    public UITexture                comCoachPic_SNS;
    public UISprite                 comCoachPic;
    public UILabel                  comCoachLv;
    public UISprite                 comCoachLvBG;
	public TextureFromBundle			comNation;
	public TextureFromBundle			comEmblem;
	public UILabel				    comTeamName;
    public UILabel				    comCoachName;
    public UILabel				    comLastPlayTime;

    // 오른쪽
    public GameObject               gobActionBtn_SNS;           // 초대/초대함/추가/대기
    public UILabel                  comActionBtn_SNSLabel;

    public GameObject               gobActionBtn;               // 매치/초대        
    public UILabel				    comActionBtnLabel;
    public GameObject               gobAcceptBtn;               // 수락
	public UILabel				    comAcceptBtnLabel;
	public GameObject               gobDecline;                 // 거절/취소
	public UILabel				    comDeclineBtnLabel;

    public GameObject               gobDeleteIcon;              // 삭제하기 아이콘(친구목록에서만 사용)
    public GameObject               gobDisableObject;
    public UISprite                 comBG;


    // 스킬목록
    public GameObject               gobDisableSkillObject;
    public GameObject               gobBasicSkillItem;
	public GameObject				gobRight;
    List<FriendItemSkillItem>   m_listFriendItemSkillItem = new List<FriendItemSkillItem>();
    

    public appCommon.CCoachFriend m_pCoachFriend = null;
    public appMgr.S_FacebookFriendInfo m_pFacebookFriendInfo = null;
    public appMgr.S_GoogleFriendInfo m_pGoogleFriendInfo = null;

    public GameObject gobParentPopup = null;

    void Awake()
    {
        // Hidden until SetData fills the item.
        gobDisableObject.SetActive(false);
    }

    /// <summary>
    /// Fields are stored before dispatch so the click handlers see this call's data. None and
    /// unknown values are stored too but lay out nothing. Each SetData_* path sets only some
    /// objects, so whatever a path leaves alone keeps the state from an earlier call on the same
    /// item.
    /// </summary>
    public void SetData(appCommon.CCoachFriend pData, eFriendItem type, appMgr.S_FacebookFriendInfo pFacebookFriendInfo = null, appMgr.S_GoogleFriendInfo pGoogleFriendInfo = null)
    {
        appLog.LogWarning("FriendIem SetData type : " + type + " pFacebookFriendInfo : " + pFacebookFriendInfo + " pGoogleFriendInfo : " + pGoogleFriendInfo + " pData : " + pData);
        // Shown by default; SetData_Empty hides it again.
        gobDisableObject.SetActive(true);
        FriendItemType = type;
        m_pCoachFriend = pData;
        m_pFacebookFriendInfo = pFacebookFriendInfo;
        m_pGoogleFriendInfo = pGoogleFriendInfo;

        switch (type)
        {
            case eFriendItem.Empty: SetData_Empty(); break;
            case eFriendItem.FriendList: SetData_FriendList(); break;
            case eFriendItem.FreindInvite_InGame: SetData_FreindInvite_InGame(); break;
            case eFriendItem.FreindInvite_OutGame: SetData_FreindInvite_OutGame(); break;
            case eFriendItem.FreindRequest_Accept: SetData_FreindRequest_Accept(); break;
            case eFriendItem.FreindRequest_Wait: SetData_FreindRequest_Wait(); break;
            default: appLog.Log("eFriendItem의 값이 잘못 됬습니다. : " + type); return;
        }
    }

    void SetData_Empty()
    {
        comBG.alpha = 0.5f;
        gobDisableObject.SetActive(false);
    }

    // 친구목록
    void SetData_FriendList()
    {
        comBG.alpha = 1f;
        gobDisableObject.SetActive(true);
        gobDeleteIcon.SetActive(true);    // 친구목록에서만 보임(친구리스트에서만 요청이 올수 있음)

        SetLeft();
        SetSkill(true);     // 친구 목록에서만 보임


        // 친구하기버튼 셋팅
        bool bMatchEnable = (m_pCoachFriend.m_infoFriend.m_byIsEnableFriendlyMatch == 1) ? true : false;
        comActionBtnLabel.text = (bMatchEnable == true) ? "$KeyString:UI_Friend_button_1" : "$KeyString:UI_friendly_munu_8";

        UIImageButton pImgBtn = gobActionBtn.GetComponent<UIImageButton>();
        if (null == pImgBtn)
        {
            appLog.LogError("null == imgBtn");
            return;
        }

        UISprite pSprBG = pImgBtn.target;
        if (null == pSprBG)
        {
            appLog.LogError("null == sprBG");
            return;
        }

        // Sprite, collider and isEnabled are switched together. Without the collider change,
        // clicks would still reach a button drawn as disabled.
        pSprBG.spriteName = (bMatchEnable == true) ? pImgBtn.normalSprite : pImgBtn.disabledSprite;
        pImgBtn.GetComponent<BoxCollider>().enabled = bMatchEnable;
        pImgBtn.isEnabled = bMatchEnable;
    }

    // 친구초대(인게임소유자)
    void SetData_FreindInvite_InGame()
    {
        appLog.LogWarning("FriendIem SetData_FreindInvite_InGame");
        comBG.alpha = 1f;
        gobDisableObject.SetActive(true);
        gobDeleteIcon.SetActive(false);     // 친구초대에서는 삭제아이콘(x)표시를 않함

        // Re-shows what the OutGame layout hides, since this also runs for installed SNS friends
        // and for items reused from an OutGame row.
        gobRight.SetActive(true);
		comCoachLv.gameObject.SetActive(true);
		comCoachLvBG.gameObject.SetActive(true);
		comNation.gameObject.SetActive(true);
		comEmblem.gameObject.SetActive(true);
		comTeamName.gameObject.SetActive(true);

        gobActionBtn_SNS.SetActive(false);  // 지금은 초대테스트를 못하니 SNS버튼 감춘다



        SetLeft();
        SetSkill(true);     // 친구초대() 에서는 기본스킬 아이템 보임.
		comActionBtnLabel.text = "$KeyString:UI_Friend_button_3";		// 초대

    }

    // 친구초대(인게임소유자아님)
    void SetData_FreindInvite_OutGame()
    {
        bool bTrue = true;

        appLog.LogWarning("FriendIem SetData_FreindInvite_OutGame");
        // Installed friends are drawn with the InGame layout, but FriendItemType stays
        // FreindInvite_OutGame. ActionBtnClicked therefore takes the OutGame branch, whose calls
        // require installed to be false.
        if (null != m_pFacebookFriendInfo && true == m_pFacebookFriendInfo.installed)
        {
            SetData_FreindInvite_InGame();  // Facebook 게임에 초대하여 같이 설치된 경우 인게임 소유자가 쓰는 표시로 셋팅
            return;
        }
        else if (null != m_pGoogleFriendInfo && true == m_pGoogleFriendInfo.installed)
        {
            SetData_FreindInvite_InGame();  // Google 게임에 초대하여 같이 설치된 경우 인게임 소유자가 쓰는 표시로 셋팅
            return;           
        }

        comBG.alpha = 1f;
        gobDisableObject.SetActive(true);
        gobDeleteIcon.SetActive(false);     // 친구초대에서는 삭제아이콘(x)표시를 않함

		gobRight.SetActive(false);
        comCoachLv.gameObject.SetActive(false);     // 전장정보없음
        comCoachLvBG.gameObject.SetActive(false);   // 전장정보없음
        comNation.gameObject.SetActive(false);      // 전장정보없음
        comEmblem.gameObject.SetActive(false);      // 전장정보없음
        comTeamName.gameObject.SetActive(false);    // 전장정보없음

        if (m_pFacebookFriendInfo != null)
        {
            comCoachName.text = m_pFacebookFriendInfo.name;
        }        
        else if (m_pGoogleFriendInfo != null)
        {
            comCoachName.text = m_pGoogleFriendInfo.displayName;
        }

		// A plain cast keeps null as null. Any m_pCoachFriend that is not a CCoachFriend_Invite
		// throws InvalidCastException, so OutGame items need null or that subtype.
		appCommon.CCoachFriend_Invite pCoachFriendInvite = (appCommon.CCoachFriend_Invite)m_pCoachFriend;
        if (null == pCoachFriendInvite)
        {
            appLog.Log("null == pCoachFriendInvite");
        }
        else
        {
            appLog.Log("null != pCoachFriendInvite");
        }
        if 	(null == m_pCoachFriend)
        {
            appLog.Log("null == m_pCoachFriend");
        }
        else
        {
            appLog.Log("null != m_pCoachFriend");
        }



        // 친구초대버튼의 TRUE/FALSE 상태 셋팅
        bool bInvite = null != pCoachFriendInvite && bTrue == pCoachFriendInvite.m_bInvite;
        // Falls back to the coach's stored invite list, matching the SNS id as text. The first
        // match wins.
        if (false == bInvite)   // 앞에서 친구초대한 상태가 체크되지 않았다면...
        {
            // 총 감독정보
            appCommon.appDataCoach pAppDataCoach = (appCommon.appDataCoach)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Coach, 0);
            // Returning here skips the button, the last-play text and the picture set below.
            if (null == pAppDataCoach)
            {
                appLog.LogError("appDataNextMatch 정보가 없습니다.");
                return;
            }

            foreach (contentsBase.T_stInvitedFacebook one in pAppDataCoach.m_listInviteFriend)
            {
                if (null != m_pFacebookFriendInfo && one.m_strSNS_Unique == m_pFacebookFriendInfo.id.ToString())
                {
                    bInvite = true;
                    break;
                }
                else if (null != m_pGoogleFriendInfo && one.m_strSNS_Unique == m_pGoogleFriendInfo.id.ToString())
                {
                    bInvite = true;
                    break;
                }               
            }
        }
        

        gobActionBtn_SNS.SetActive(true);             // 초대는 TRUE시 "초대"표시까지만 보임                
        UIImageButton pImgBtn = gobActionBtn_SNS.GetComponent<UIImageButton>();
        if (null == pImgBtn)
        {
            appLog.LogError("null == imgBtn");
            return;
        }

        UISprite pSprBG = pImgBtn.target;
        SendMessage pSendMessage = pImgBtn.GetComponent<SendMessage>();
        if (null != pSendMessage)
        {
            // An already invited friend gets a disabled SendMessage with message type 0. Otherwise
            // it gets type 1 and stays enabled.
            pSendMessage.enabled = !bInvite;
            pSendMessage.enumMesageType = (SendMessage.eSendMessageType)((true == bInvite) ? 0 : 1);
        }
        
        
        if (null == pSprBG)
        {
            appLog.LogError("null == sprBG");
            return;
        }


        // Inverse of the match button: being invited shows the disabled sprite and removes the
        // collider, so the same friend cannot be invited twice from here.
        pSprBG.spriteName = (bInvite == true) ? pImgBtn.disabledSprite : pImgBtn.normalSprite;
        pImgBtn.GetComponent<BoxCollider>().enabled = !bInvite;
        pImgBtn.isEnabled = !bInvite;
        

        // Overrides the state computed above: with Google info the SNS button is always hidden.
        if (null != m_pGoogleFriendInfo)    // 구글 정보가 할당이 되었으면(즉 구글테스트)
        {
            gobActionBtn_SNS.gameObject.SetActive(false);    // 구글에서는 초대버튼은 무조건 사라짐(구글에서는 초대테스트를 못함)
        }
        else
        {
            comActionBtn_SNSLabel.text = "$KeyString:UI_Friend_menu_2";
        }
        

        // 마지막 플레이하는 시간
        comLastPlayTime.text = "$KeyString:UI_SNS_text_1";



		// The picture follows the coach data's SNS vendor. With no coach data it falls back to the
		// Facebook picture.
		if (null != m_pCoachFriend && m_pCoachFriend.m_infoFriend.m_eSnsVender == contentsBase.eSnsVender.eSns_GooglePlus)
		{
			SetGooglePic();
		}
		else
		{
			SetFacebookPic();
		}
    }

    // 친구요청받음
    void SetData_FreindRequest_Accept()
    {
        comBG.alpha = 1f;
        gobDisableObject.SetActive(true);
        gobDeleteIcon.SetActive(false);

        SetLeft();
        SetSkill(true);     // 플레이어 정보보기여서 항상 보임.

        gobActionBtn.SetActive(false);      // 수락, 거절형일때는 이 버튼을 숨김
        gobAcceptBtn.SetActive(true);       // 수락, 거절 두버튼 보임
		comAcceptBtnLabel.text = "$KeyString:UI_Coach_menu_8";
		gobDecline.SetActive(true);
		comDeclineBtnLabel.text = "$KeyString:UI_Coach_menu_7";

    }

    // 친구요청보냄
    void SetData_FreindRequest_Wait()
    {
        comBG.alpha = 1f;
        gobDisableObject.SetActive(true);
        gobDeleteIcon.SetActive(false);

        SetLeft();
        SetSkill(true);     // 플레이어 정보보기여서 항상 보임.

        gobActionBtn.SetActive(true);
        gobAcceptBtn.SetActive(false);
        gobDecline.SetActive(false);
        comActionBtnLabel.text = "$KeyString:UI_friendship_pop_9";

        // 요청취소 버튼(Diable버튼에 Enable버튼을 복사)
        UIImageButton pImgBtn_Action = gobActionBtn.GetComponent<UIImageButton>();
        UIImageButton pImgBtn_Decline= gobDecline.GetComponent<UIImageButton>();
        // Gives the action button the decline button's sprites and, below, its method name, so
        // clicking it behaves as the decline button does. No other SetData path restores these, so
        // a reused item keeps them.
        pImgBtn_Action.target.spriteName = pImgBtn_Decline.target.spriteName;
        pImgBtn_Action.normalSprite = pImgBtn_Decline.normalSprite;
        pImgBtn_Action.hoverSprite = pImgBtn_Decline.hoverSprite;
        pImgBtn_Action.pressedSprite = pImgBtn_Decline.pressedSprite;
        pImgBtn_Action.disabledSprite = pImgBtn_Decline.disabledSprite;

        SendMessage pSendMessage_Action = gobActionBtn.GetComponent<SendMessage>();
        SendMessage pSendMessage_Decline = gobDecline.GetComponent<SendMessage>();
        pSendMessage_Action.strMethodName = pSendMessage_Decline.strMethodName;
    }

    // 왼쪽의 데이터 셋팅
    void SetLeft()
    {
        if (null == m_pCoachFriend) return;

		if (m_pCoachFriend.m_infoFriend.m_eSnsVender == contentsBase.eSnsVender.eSns_GooglePlus)
		{
			SetGooglePic();
		}
		else
		{
			SetFacebookPic();
		}

		// 왼쪽
		comCoachLv.text = string.Format("Lv.{0}", m_pCoachFriend.m_infoFriend.m_byTeamLevel);
        comNation.SetTextureRuntime(UIDefineInfo.GetNation(m_pCoachFriend.m_infoFriend.m_indexNation));
        comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(m_pCoachFriend.m_infoFriend.m_indexEmblem));
        comTeamName.text = m_pCoachFriend.m_infoFriend.m_strTeamName;

        // Only an empty string falls back to "<team>'s MANAGER". A null name goes to the else
        // branch unchanged.
        if (string.Empty == m_pCoachFriend.m_infoFriend.m_strManagerName)
        {
            comCoachName.text = string.Format("{0}{1}", m_pCoachFriend.m_infoFriend.m_strTeamName, "'s MANAGER");
        }
        else
        {
            comCoachName.text = m_pCoachFriend.m_infoFriend.m_strManagerName;
        }

        appCommon.appDataMain pAppDataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
        if (null == pAppDataMain)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
        }

        contentsBase.T_MINIDATETIME nowTime = pAppDataMain.GetServerMinidate();
        // Minutes from the last join to server time. Each band shows a truncated count in the next
        // unit: under 60 as minutes, under 1440 as hours, under 10080 as days, under 40320 as
        // 7-day weeks, under 483840 as 28-day blocks, else a fixed key. 3000 min gives 3000/1440 =
        // 2.08, shown as 2 with menu_19. A last join later than server time gives a negative count
        // in the first band.
        double dDiffMin = contentsBase.T_MINIDATETIME.DateDiff("n", m_pCoachFriend.m_infoFriend.m_dateLastJoined, pAppDataMain.GetServerMinidate());
        string strLastPlayTime = string.Empty;
        if (dDiffMin / 60.0 < 1.0)
        {
            strLastPlayTime = string.Format("{0}{1}", (int)dDiffMin, "$KeyString:UI_Friend_menu_17");
        }
        else if (dDiffMin / 1440.0 < 1.0)
        {
            strLastPlayTime = string.Format("{0}{1}", (int)(dDiffMin / 60.0), "$KeyString:UI_Friend_menu_18");
        }
        else if (dDiffMin / 10080.0 < 1.0)
        {
            strLastPlayTime = string.Format("{0}{1}", (int)(dDiffMin / 1440.0), "$KeyString:UI_Friend_menu_19");
        }
        else if (dDiffMin / 40320.0 < 1.0)
        {
            strLastPlayTime = string.Format("{0}{1}", (int)(dDiffMin / 10080.0), "$KeyString:UI_Friend_menu_20");
        }
        else if (dDiffMin / 483840.0 < 1.0)
        {
            strLastPlayTime = string.Format("{0}{1}", (int)(dDiffMin / 40320.0), "$KeyString:UI_Friend_menu_21");
        }
        else
        {
            strLastPlayTime = string.Format("{0}", "$KeyString:UI_Friend_menu_22");
        }
        
        // Layout: a heading key, a newline, then the count with its unit key and a trailing key.
        comLastPlayTime.text = string.Format("{0}\n{1} {2}", "$KeyString:UI_Friend_menu_10", strLastPlayTime,  "$KeyString:UI_Friend_menu_16");
    }

    void SetFacebookPic()
    {
        appLog.Log("SetFacebookPic m_pFacebookFriendInfo : " + m_pFacebookFriendInfo);
        comCoachPic.gameObject.SetActive(true);
        comCoachPic_SNS.gameObject.SetActive(false);
        if (null != m_pFacebookFriendInfo)
        {
            if (false == m_pFacebookFriendInfo.picture.data.is_silhouette)
            {
                // Skipped for silhouette pictures, leaving the default coach sprite shown. The
                // picture is requested at 88 by 88.
                StartCoroutine(UIDefineInfo.DownLoadTexture(comCoachPic.gameObject, comCoachPic_SNS, m_pFacebookFriendInfo.id, 88, 88));
            }
        }
        else if (null != m_pCoachFriend)
        {
            if (contentsBase.eSnsVender.eSns_Facebook == m_pCoachFriend.m_infoFriend.m_eSnsVender)
            {
                // Only an empty string skips the download.
                if (string.Empty != m_pCoachFriend.m_infoFriend.m_strSNS_Unique)
                {
                    StartCoroutine(UIDefineInfo.DownLoadTexture(comCoachPic.gameObject, comCoachPic_SNS, m_pCoachFriend.m_infoFriend.m_strSNS_Unique, 88, 88));
                }
            }
        }
    }

    void SetGooglePic()
    {
        appLog.Log("SetGooglePic m_pGoogleFriendInfo : " + m_pGoogleFriendInfo);
        comCoachPic.gameObject.SetActive(true);
        comCoachPic_SNS.gameObject.SetActive(false);

        if (null != m_pGoogleFriendInfo)
        {
            string strGoogleUserID = m_pGoogleFriendInfo.id;
            StartCoroutine(utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetGooglePlusInfo(comCoachPic.gameObject, comCoachPic_SNS, strGoogleUserID, utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr.OnFinishGetGooglePlusInfo, 88, 88));
        }
        else if (null != m_pCoachFriend)
        {
            if (contentsBase.eSnsVender.eSns_GooglePlus == m_pCoachFriend.m_infoFriend.m_eSnsVender)
            {
                if (string.Empty != m_pCoachFriend.m_infoFriend.m_strSNS_Unique)
                {
                    appLog.Log("m_pCoachFriend.m_infoFriend.m_strSNS_Unique 있다 " + m_pCoachFriend.m_infoFriend.m_strSNS_Unique);
                    string strGoogleUserID = m_pCoachFriend.m_infoFriend.m_strSNS_Unique;

                    StartCoroutine(utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetGooglePlusInfo(comCoachPic.gameObject, comCoachPic_SNS, strGoogleUserID, utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr.OnFinishGetGooglePlusInfo, 88, 88));
                }
                else
                {
                    appLog.Log("m_pCoachFriend.m_infoFriend.m_strSNS_Unique 없다");
                }
            }
        }
    }



    void SetSkill(bool IsView)
    {
        if (null == m_pCoachFriend)
        {
            return;
        }
        if (IsView == true)
        {
            gobDisableSkillObject.SetActive(true);
            int n = 0;
            foreach (appCommon.CCoachSkillData pSkillData in m_pCoachFriend.m_listSkill)
            {
                FriendItemSkillItem pSkillItem;
                // Items are pooled by index and reused on later calls. Pooled items beyond the
                // current skill count keep their old data and stay active.
                if (n < m_listFriendItemSkillItem.Count)
                {
                    pSkillItem = m_listFriendItemSkillItem[n];
                }
                else
                {
                    GameObject gobSkillItem = NGUITools.AddChild(gobRight, gobBasicSkillItem);
                    // The template is deactivated after the first fill, so later clones come out
                    // inactive and must be switched on.
                    gobSkillItem.SetActive(true);
                    Vector3 posItem = gobBasicSkillItem.transform.localPosition;

                    // The fixed values equal the scaled ones at an applied screen width of 960:
                    // 960*0.0135135 ≈ 12.97 and 960*0.053490937 ≈ 51.35. Skill n sits at start +
                    // n*step, e.g. n=2 at 12.97 + 2*51.35 = 115.67.
                    float fStep;
                    if (null == gameObject.GetComponent<ResizeScaleUI>())
                    {

                         appLog.Log("이곳2");
                        posItem.x = 12.9729595f;    // 초기값
                        fStep = 51.3513f;       // 간격
                    }
                    else
                    {
                        appLog.Log("이곳1");
                        posItem.x = appConfig.GetAppliedScreen().x * 0.0135135f;    // 초기값
                        fStep = appConfig.GetAppliedScreen().x * 0.053490937f;   // 간격
                    }
                    posItem.x += n * fStep;
                    gobSkillItem.transform.localPosition = posItem;
                    gobRight.GetComponent<ResizeBaseUI>().arrGobNextResizeObjects.Add(gobSkillItem);

                    pSkillItem = gobSkillItem.GetComponent<FriendItemSkillItem>();
                    m_listFriendItemSkillItem.Add(pSkillItem);
                }
                pSkillItem.SetData(pSkillData);
                ++n;
            }
            gobBasicSkillItem.SetActive(false);
        }
        else
        {
            gobDisableSkillObject.SetActive(false);
        }
    }

    private void ActionBtnClicked()
    {
        appLog.Log("ActionBtnClicked!! FriendItemType : " + FriendItemType);

        // 친구목록
        if (FriendItemType == eFriendItem.FriendList)
        {
            appLog.Log("FriendList");
            utilCommon.utilSingleTon<FriendlyMatch>.Instance.m_strTargetTeamname = m_pCoachFriend.m_infoFriend.m_strTeamName;
            // Only reachable when matches are enabled, since the disabled button has no collider.
            utilCommon.utilSingleTon<FriendlyMatch>.Instance.SendPacketNoWait(m_pCoachFriend.m_infoFriend.m_serialTeam, 0);
        }
        // 친구초대(인게임소유자)
        else if (FriendItemType == eFriendItem.FreindInvite_InGame)
        {
            appCommon.appDataLogin pAppDataLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
            if (pAppDataLogin == null)
            {
                appLog.LogError("appDataLogin를 볼러올수 없습니다.");
                return;
            }

			appLog.Log("CPT_FRIEND_UB_RQ_OFFER 보냄");
			appLog.Log("    m_keyRoute : " + pAppDataLogin.m_serialUser);
			appLog.Log("    m_serialTeam : " + pAppDataLogin.m_serialTeam);

            // 원해요 요청 아이템을 누른 경우 원해요 요청 패킷 보내기
            contentsBase.CPT_FRIEND_UB_RQ_OFFER pPacket = new contentsBase.CPT_FRIEND_UB_RQ_OFFER();
            pPacket.m_keyRoute = pAppDataLogin.m_serialUser;    // 본인의 유저 정보
            pPacket.m_serialTeam = pAppDataLogin.m_serialTeam;      // 본인의 팀시리얼
            pPacket.m_serialTargetTeam = m_pCoachFriend.m_infoFriend.m_serialTeam; // 상대팀의 시리얼정보(원하는 사람정보)

            // Each request in this class shows the loading page before sending to the lobby
            // server.
            UIDefineInfo.AddLoadingPage(5.0f);
            appLog.Log("CPT_FRIEND_UB_RQ_OFFER 보냄 " + m_pCoachFriend.m_infoFriend.m_serialTeam);
            utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);

        }
        // 친구초대(인게임소유자아님)
        else if (FriendItemType == eFriendItem.FreindInvite_OutGame)
        {
			appLog.Log("FreindInvite_OutGame");

            // Facebook 사람을 초대한 경우
            if (null != m_pFacebookFriendInfo && false == m_pFacebookFriendInfo.installed)
            {
                // Only non-installed friends are invited. Installed ones reach this branch and
                // nothing is sent.
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.OnFacebookFriendInvite(m_pFacebookFriendInfo.id, string.Empty, utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_SNS_text_3"));
            }
            else if (null != m_pGoogleFriendInfo && false == m_pGoogleFriendInfo.installed)
            {
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.OnGoogleFriendInvite(m_pGoogleFriendInfo.id, string.Empty, utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.ToLocal("$KeyString:UI_SNS_text_3"));
            }

        }
        // 친구요청보냄
        else if (FriendItemType == eFriendItem.FreindRequest_Wait)
        {
			// A waiting request does nothing here; SetData_FreindRequest_Wait gave the action
			// button the decline button's method name.
			appLog.Log("FreindRequest_Wait");
        }
        else
        {
			appLog.Log("eFriendItem의 값이 잘못 됬습니다. : " + FriendItemType);
            return;
        }
    }

    private void AcceptBtnClicked()
    {
        appLog.Log("AcceptBtnClicked");

        // 친구요청받음
        if (FriendItemType == eFriendItem.FreindRequest_Accept)
        {
            appLog.Log("친구수락 클릭!!");
			appCommon.appDataLogin pDataLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
			if (pDataLogin == null)
			{
				appLog.LogError("appDataLogin를 볼러올수 없습니다.");
				return;
			}
			contentsBase.CPT_FRIEND_UB_RQ_ACCEPT pPacket = new contentsBase.CPT_FRIEND_UB_RQ_ACCEPT();
			pPacket.m_keyRoute = pDataLogin.m_serialUser;
			pPacket.m_serialTeam = pDataLogin.m_serialTeam;
			pPacket.m_serialTeamTarget = m_pCoachFriend.m_infoFriend.m_serialTeam;
			pPacket.m_eFriendJoinType = contentsBase.eFriendJoinType.eFriendJoinType_Normal;
			UIDefineInfo.AddLoadingPage(5.0f);
			appLog.Log("CPT_FRIEND_UB_RQ_ACCEPT 보냄");
            utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
        }
    }

    private void DeclineBtnClicked()
    {
        appLog.Log("DeclineBtnClicked");

        // 친구요청받음
        if (FriendItemType == eFriendItem.FreindRequest_Accept)
        {
            appLog.Log("친구거절 클릭!!");
			appCommon.appDataLogin pDataLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
			if (pDataLogin == null)
			{
				appLog.LogError("appDataLogin를 볼러올수 없습니다.");
				return;
			}

			// Declining reuses the accept packet. Only m_eFriendJoinType differs: Invalid here,
			// Normal in AcceptBtnClicked. That field alone tells the server which answer was
			// given.
			contentsBase.CPT_FRIEND_UB_RQ_ACCEPT pPacket = new contentsBase.CPT_FRIEND_UB_RQ_ACCEPT();
			pPacket.m_keyRoute = pDataLogin.m_serialUser;
			pPacket.m_serialTeam = pDataLogin.m_serialTeam;
			pPacket.m_serialTeamTarget = m_pCoachFriend.m_infoFriend.m_serialTeam;
			pPacket.m_eFriendJoinType = contentsBase.eFriendJoinType.eFriendJoinType_Invalid;
			UIDefineInfo.AddLoadingPage(5.0f);
			appLog.Log("CPT_FRIEND_UB_RQ_ACCEPT 보냄");
            utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
        }
        // 친구요청보냄 상태의 경우는 상대방이 거절할수 없으니 요청취소 패킷을 보내야함.
        else if (FriendItemType == eFriendItem.FreindRequest_Wait)
        {
            appLog.Log("요청취소 클릭!!");

            appCommon.appDataLogin pDataLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
			if (pDataLogin == null)
			{
				appLog.LogError("appDataLogin를 볼러올수 없습니다.");
				return;
			}
			
            contentsBase.CPT_FRIEND_UB_RQ_OFFER_CALCEL pPacket = new contentsBase.CPT_FRIEND_UB_RQ_OFFER_CALCEL();
            pPacket.m_keyRoute = pDataLogin.m_serialUser;
			pPacket.m_serialTeam = pDataLogin.m_serialTeam;
			pPacket.m_serialTeamTarget = m_pCoachFriend.m_infoFriend.m_serialTeam;

			UIDefineInfo.AddLoadingPage(5.0f);
			appLog.Log("CPT_FRIEND_UB_RQ_OFFER_CALCEL 보냄");
            utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
        }
    }

    // 친구삭제
    private void DeleteClicked()
    {
        appLog.Log("DeleteClicked!!");

        // "SendPacket_FriendCancel" is passed by name, with this gameObject as the popup's target,
        // so renaming that method breaks the removal.
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_Coach_pop_8", base.gameObject, "SendPacket_FriendCancel", null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
    }

    private void SendPacket_FriendCancel()
    {
        appCommon.appDataLogin pDataLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
        if (pDataLogin == null)
        {
            appLog.LogError("appDataLogin를 볼러올수 없습니다.");
            return;
        }

        contentsBase.CPT_FRIEND_UB_RQ_CANCEL pPacket = new contentsBase.CPT_FRIEND_UB_RQ_CANCEL();
        pPacket.m_keyRoute = pDataLogin.m_serialUser;
        pPacket.m_serialTeam = pDataLogin.m_serialTeam;
        pPacket.m_serialTeamTarget = m_pCoachFriend.m_infoFriend.m_serialTeam;

        UIDefineInfo.AddLoadingPage(5.0f);
        appLog.Log("CPT_FRIEND_UB_RS_CANCEL 보냄");
        appLog.Log("    m_keyRoute : " + pPacket.m_keyRoute);
        appLog.Log("    m_serialTeam : " + pPacket.m_serialTeam);
        appLog.Log("    m_serialTargetTeam : " + pPacket.m_serialTeamTarget);
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(pPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
    }

    // 팀정보보기
    private void SendPacket_TeamInfo()
    {
        // Closes the parent popup first; the parent must carry a FriendSearchPopup. The popup
        // closes even when there is no friend data to show.
        if (gobParentPopup != null)
        {
            gobParentPopup.GetComponent<FriendSearchPopup>().ClosePopup();
        }

        if (null == m_pCoachFriend || null == m_pCoachFriend.m_infoFriend)
        {
            return;
        }
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowTeamInfo(m_pCoachFriend.m_infoFriend.m_serialTeam, null, false);
    }
}
