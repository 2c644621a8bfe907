/*
 * Drives a scout map button that is tied to one continent, or to the "All" entry. A click is
 * ignored while the button's alpha tween is running. The "All" button either fades out the sibling
 * buttons under sbc or returns to the main lobby. A continent button checks that its region still
 * has players to find, then sends a lobby request. When a fade tween finishes, it calls GoMap or
 * GoFlyingAirplane on this object by name. SetButton sizes the background and click area and
 * stores the region index that the requests use.
 */
using UnityEngine;
using appScout;
using appCommon;
using appMgr;
using utilCommon;
using contentsBase;
using netCommon;

public class LocaleSelect : MonoBehaviour 
{
    public E_ConinentType coninentType = E_ConinentType.Africa;

    public ScoutUI scoutUI;
    public ScoutMapControl smc;
    public ScoutBtnControl sbc;
    public ScoutListControl slc;

    public UISprite BGSprite;

    float m_fRate = 1f;

    public ScoutAirplaneAnimator saa;

    /// <summary>
    /// The region index is assigned by SetButton and used as the focus region for the skill
    /// request.
    /// </summary>
    public ushort m_iRegionStaticIdx = 0;

    static int count = 0;
	/// <summary>
	/// Only logs when two touches are down and the first one has moved. It changes no state.
	/// </summary>
	void Update () 
    {
        if(Input.touchCount == 2)
        {
            if(Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                appLog.LogError("Input.touchCount == 2 && Input.GetTouch(0).phase == TouchPhase.Moved");
            }
        }
	}

    void OnClick()
    {
        ClickEvent();
    }

    /// <summary>
    /// The order of checks matters. A running tween blocks everything first. Then the "All" button
    /// branches on the continent currently selected in sbc. Any other continent is rejected with a
    /// popup when its ScoutRegionButton reports nothing left to find.
    /// </summary>
    public void ClickEvent()
    {
        TweenAlpha ta = gameObject.GetComponent<TweenAlpha>();

        if(null != ta && ta.enabled)
        {
            return;
        }

        appLog.Log(coninentType);
        if (coninentType == E_ConinentType.All)
        {
            if (sbc.m_CurConient != E_ConinentType.All)
            {
                OnButtonEvent();
            }
            else
            {
                scoutUI.GoToMainRobby();
            }
        }
        else
        {
            if (!this.GetComponent<ScoutRegionButton>().m_bFind)
            {
                appUIMgr.Instance.AttachPopupUI(null, "Scout", "$KeyString:UI_ScoutFeedBack_8", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }          

            // If a receiver has been set on this button's TweenAlpha, the click goes to the skill
            // request. Otherwise it becomes the current button and asks for the region group.
            if (null != gameObject.GetComponent<TweenAlpha>().eventReceiver)
            {
                OnPacketCoachSkill();
                return;
            }
            scoutUI.curButton = this.gameObject;
            OnPacketRegionList();
        }
    }

    /// <summary>
    /// Each child of sbc that has a TweenAlpha is set to fade from 1 to 0 over 0.5 seconds. Reset
    /// followed by enabling restarts the fade from the beginning.
    /// </summary>
    public void OnButtonEvent()
    {
        appLog.Log("OnButtonEvent()");
        for (int i = 0; i < sbc.transform.GetChildCount(); i++)
        {
            TweenAlpha ta = sbc.transform.GetChild(i).GetComponent<TweenAlpha>();
            if(ta)
            {
                ta.from = 1;
                ta.to = 0;
                ta.duration = 0.5f;

                // When the selection is "All", child 0 calls GoMap when its fade ends.
                if (E_ConinentType.All == coninentType && 0 == i)
                {
                    ta.eventReceiver = this.gameObject;
                    ta.callWhenFinished = "GoMap";
                }
                
                // The child whose index equals this button's continent value highlights the flight
                // path, calls GoFlyingAirplane when done and hides the list. If child 0 matches
                // both tests, this later assignment wins.
                if ((int)coninentType == i)
                {
                    saa.HighlightPath(coninentType);
                    ta.eventReceiver = this.gameObject;
                    ta.callWhenFinished = "GoFlyingAirplane";

                    slc.gameObject.SetActive(false);
                }
                ta.Reset();
                ta.enabled = true;
            }
        }
    }

    /// <summary>
    /// Shows a loading indicator with a 5 second value before sending the region group request.
    /// </summary>
    void OnPacketRegionList()
    {
        CPT_SCOUT_UB_RQ_REGIONGROUP_INFO pCPT_SCOUT_UB_RQ_REGIONGROUP_INFO = new CPT_SCOUT_UB_RQ_REGIONGROUP_INFO();
        appNetMgr.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);

        appDataLogin login = appDataMgr.Instance.m_pLoginData;
        pCPT_SCOUT_UB_RQ_REGIONGROUP_INFO.m_keyRoute = login.m_serialUser;
        pCPT_SCOUT_UB_RQ_REGIONGROUP_INFO.m_serialTeam = login.m_serialTeam;
        // Region groups are one-based. A continent enum value of 0 requests group 1, and a value
        // of 3 requests group 4.
        pCPT_SCOUT_UB_RQ_REGIONGROUP_INFO.m_indexScoutRegionGroup = (ushort)((int)coninentType + 1);

        theAppMain.Instance.m_client.Send2Server(pCPT_SCOUT_UB_RQ_REGIONGROUP_INFO,
                SERVER_TYPE.SERVER_Lobby,
                0);
    }

    void OnPacketGoScout(bool bIsOneMore)
    {
        appDataMain data = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
        appDataScout scoutData = appDataMgr.Instance.m_pScoutData;
        appCommon.dataAuction auctionData = scoutData.GetDataAuction();

        scoutData.m_indexCurrentFocusRegion = m_iRegionStaticIdx;
        CPT_SCOUT_UB_RQ_PLAYER_FIND pCPT_SCOUT_UB_RQ_PLAYER_FIND = new CPT_SCOUT_UB_RQ_PLAYER_FIND();

        appDataLogin login = appDataMgr.Instance.m_pLoginData;
        pCPT_SCOUT_UB_RQ_PLAYER_FIND.m_keyRoute = login.m_serialUser;
        pCPT_SCOUT_UB_RQ_PLAYER_FIND.m_serialTeam = login.m_serialTeam;
        pCPT_SCOUT_UB_RQ_PLAYER_FIND.m_indexScoutRegion = m_iRegionStaticIdx;
        pCPT_SCOUT_UB_RQ_PLAYER_FIND.m_vecSkill = new packetVector("T_stSkill_Use");

        appNetMgr.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
        theAppMain.Instance.m_client.Send2Server(pCPT_SCOUT_UB_RQ_PLAYER_FIND,
                SERVER_TYPE.SERVER_Lobby,
                0);
    }

    /// <summary>
    /// Records this region as the scout focus and clears m_bCoachPrefabAdd before asking which
    /// scout skills are usable. The focus is set first so it is already stored when the reply is
    /// handled.
    /// </summary>
    void OnPacketCoachSkill()
    {
        appDataMgr.Instance.m_pScoutData.m_indexCurrentFocusRegion = m_iRegionStaticIdx;
        appLog.LogError("m_iRegionStaticIdx : " + m_iRegionStaticIdx);
        CPT_SKILL_UB_RQ_USABLE pCPT_SKILL_UB_RQ_USABLE = new CPT_SKILL_UB_RQ_USABLE();

        appDataMgr.Instance.m_pCoachData.m_bCoachPrefabAdd = false;

        pCPT_SKILL_UB_RQ_USABLE.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
        pCPT_SKILL_UB_RQ_USABLE.m_serialTeam = appDataMgr.Instance.m_pLoginData.m_serialTeam;
        pCPT_SKILL_UB_RQ_USABLE.m_eLoadingGroup = eSkillLoadingGroup.eSkillLoadingGroup_Scout;

        appNetMgr.Instance.OnShowNetworkLoading(true, false, 5f, null, string.Empty);
        theAppMain.Instance.m_client.Send2Server(pCPT_SKILL_UB_RQ_USABLE,
                    SERVER_TYPE.SERVER_Lobby, 0);
    }

    void GoScoutPage()
    {
        scoutUI.SetPage(E_ScoutPage.Scout);
    }

    /// <summary>
    /// Invoked by name through the tween's callWhenFinished that OnButtonEvent sets.
    /// </summary>
    void GoFlyingAirplane()
    {
        saa.StartAnimation(coninentType, this.gameObject);
    }

    void GoMap()
    {
        smc.GoMap(coninentType);
    }

    /// <summary>
    /// The sprite's atlas outer rectangle is scaled by rate, and both the background and the
    /// collider are placed so the area hangs down and right from this object's origin. For example,
    /// an outer size of 100×40 at rate 1.5 gives 150×60, with the sprite and collider centred at
    /// (75, -60/2 = -30).
    /// </summary>
    public void SetButton(float rate, ushort usRegionStaticIdx)
    {
        m_iRegionStaticIdx = usRegionStaticIdx;
        
        Rect rectOuter = BGSprite.GetAtlasSprite().outer;
        float width = rectOuter.width * rate;
        float height = rectOuter.height * rate;

        BGSprite.transform.localScale = new Vector3(width, height, BGSprite.transform.localScale.z);
        BGSprite.transform.localPosition = new Vector3(width / 2, -height / 2, BGSprite.transform.localScale.z);

        BoxCollider bc = GetComponent<BoxCollider>();
        bc.center = new Vector3(width / 2, -height / 2, bc.center.z);
        bc.size = new Vector3(width, height, bc.size.z);
    }
}
