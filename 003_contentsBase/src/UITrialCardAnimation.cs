/*
 * Plays a timed reveal of a player card in five phases: two white bars slide together, merge while
 * a center bar grows, fade out while star covers over the card fade, then a backlight grows and
 * keeps spinning until the card is clicked. SetData builds the card once, fills it and enters
 * Start. Update turns the time spent in the current state into a 0–1 factor over that state's
 * duration and hands it to the matching UpdateState_ method. SetState switches which sprites are
 * visible at each boundary, and a click during Staying notifies the receiver given to SetData.
 */
using UnityEngine;
using System;

using contentsBase;
using appMgr;
using utilCommon;


public class UITrialCardAnimation : MonoBehaviour
{
    public GameObject m_objCenter = null;	// 카드 어디에 놓아지는지.
    public UITexture m_sprBackLight = null;
    public UISprite m_sprWhiteLeft = null;
    public UISprite m_sprWhiteRight = null;
    public UISprite m_sprWhiteCenter = null;

    /// <summary>
    /// Star cover strip shown over the card during WhiteDisappear; InitializedUI shifts it 11 units
    /// left.
    /// </summary>
    public UITrialCardAnimation_TenStarCover m_scriptTenStar = null;

    private GameObject m_objPlayerInfo = null;

    /// <summary>
    /// Source of the star count in WhiteDisappear; when null, five covers are shown.
    /// </summary>
    private T_stPlayerInfo m_stPlayerInfo = null;

    /// <summary>
    /// Guards InitializedUI so the card copy is built and the star strip shifted only on the first
    /// SetData.
    /// </summary>
    private bool m_bInitialized = false;

    /// <summary>
    /// Receiver of the click notification in Staying; when null, OnClick deactivates this object
    /// instead.
    /// </summary>
    public GameObject m_gobReceiveMessage = null;
    public string m_stringMessageName = null;

    /// <summary>
    /// Values 0 to 4 double as indexes into m_fArrDuration, and Start and WhiteApproching share 0.
    /// SetNextState wraps modulo End, so End is never reached that way and Staying is followed by
    /// Start again.
    /// </summary>
    public enum E_AnimState : int
    {
        None = -1,

        Start = 0,
        WhiteApproching = 0,
        WhiteCenterGrowing = 1,
        WhiteDisappear = 2,
        BackLightComing = 3,
        Staying = 4,
        End = 5,
    }

    public E_AnimState m_eAnimState = E_AnimState.None;

    /// <summary>
    /// Negative until the first Update, which then uses a frame delta of 0.
    /// </summary>
    private float m_fLastUpdateTime = -1; // 마지막으로 특정 작업을 한 시간.
    /// <summary>
    /// Set by SetState on every transition; Update treats 0 as unset.
    /// </summary>
    private float m_fStateStartTime = 0;

    /// <summary>
    /// Per-state durations in seconds; Staying's 3600 keeps the backlight spinning for an hour
    /// before SetNextState wraps to Start.
    /// </summary>
    private const float m_const_fDuration_WhiteApproaching = 0.35f;
    private const float m_const_fDuration_WhiteCenterGrowing = 0.35f;
    private const float m_const_fDuration_WhiteDisappear = 0.4f;
    private const float m_const_fDuration_BackLightComing = 0.125f;
    private const float m_const_fDuration_Staying = 3600;

    /// <summary>
    /// These z values are reused by every location vector below for the white bars, backlight and
    /// card.
    /// </summary>
    private const float m_const_fWhiteZ = -60;
    private const float m_const_fBacklightZ = 5;
    private const float m_const_fPlayerInfoZ = 0;

    /// <summary>
    /// All three heights are 82, so the white bars keep their height through both bar phases.
    /// </summary>
    private const float m_const_fWhiteBothInitialY  = 82 ;
    private const float m_const_fWhiteBothMaxY      = 82; // 혹시 늘어나거나 줄어드어든상태가 도달하는 Y 사이즈
    private const float m_const_fWhiteBothEndY      = 82; // 끝낼 때의 y 사이즈.

    /// <summary>
    /// Start and end transforms for the left and right bars in WhiteApproaching; ResetUI restores
    /// the initial pair.
    /// </summary>
    private Vector3 m_const_vLocWhiteLeft = new Vector3(-334, -303, m_const_fWhiteZ);
    private Vector3 m_const_vScaleWhiteLeft = new Vector3(700, 82, 1);

    private Vector3 m_const_vLocTargetWhiteLeft = new Vector3(277, -303, m_const_fWhiteZ); // 합쳐지는 위치
    private Vector3 m_const_vScaleTargetWhiteLeft = new Vector3(700, m_const_fWhiteBothEndY, 1);

    private Vector3 m_const_vLocWhiteRight = new Vector3(1296, -303, m_const_fWhiteZ);
    private Vector3 m_const_vScaleWhiteRight = new Vector3(700, 82, 1);

    private Vector3 m_const_vLocTargetWhiteRight = new Vector3(707, -303, m_const_fWhiteZ); // 합쳐지는 위치
    private Vector3 m_const_vScaleTargetWhiteRight = new Vector3(707, m_const_fWhiteBothEndY, 1);

    /// <summary>
    /// Shared meeting point and narrowed scale that both bars move to in WhiteCenterGrowing.
    /// </summary>
    private Vector3 m_const_vLocTarget2WhiteBoth = new Vector3(480, -303, m_const_fWhiteZ);
    private Vector3 m_const_vScaleTarget2WhiteBoth = new Vector3(250, m_const_fWhiteBothMaxY, 1);

    /// <summary>
    /// The center bar sits at the meeting point's x and grows from height 60 to 455.
    /// </summary>
    private Vector3 m_const_vLocWhiteCenter = new Vector3(480, -303, m_const_fWhiteZ);
    private Vector3 m_const_vScaleWhiteCenter = new Vector3(330, 60, 1);
    private Vector3 m_const_vScaleTargetWhiteCenter = new Vector3(330, 455, 1);

    private Vector3 m_const_vLocBacklight = new Vector3(480, -303, m_const_fBacklightZ);
    private Vector3 m_const_vScaleBacklight = new Vector3(300, 300, 1);
    private Vector3 m_const_vScaleTargetBacklight = new Vector3(612, 617, 1);


    /// <summary>
    /// Indexed by (int)m_eAnimState, so its order must match the enum values 0 to 4.
    /// </summary>
    private float[] m_fArrDuration = { m_const_fDuration_WhiteApproaching, m_const_fDuration_WhiteCenterGrowing, m_const_fDuration_WhiteDisappear, m_const_fDuration_BackLightComing, m_const_fDuration_Staying };
    
    /// <summary>
    /// Replaces any sample child and any earlier card with a fresh copy, so only one card sits
    /// under m_objCenter. The card must be assigned before ResetUI, which calls SetActive on it.
    /// </summary>
    private void InitializedUI()
    {
        var obj = this.gameObject.transform.FindChild("obj_PlayerInfoSample");
        
        if (null != obj)
        {
            DestroyObject(obj.gameObject);
        }

        if (null != m_objPlayerInfo)
        {
            DestroyObject(m_objPlayerInfo);
        }

        m_objPlayerInfo = AddPlayerCardBig();
        m_objPlayerInfo.transform.localPosition = new Vector3(339, -100, m_const_fPlayerInfoZ);

        m_eAnimState = E_AnimState.None;
        ResetUI();

        m_bInitialized = true;

        // This runs once behind m_bInitialized, so the 11-unit shift is not applied again on later
        // SetData calls.
        m_scriptTenStar.transform.localPosition = new Vector3(m_scriptTenStar.transform.localPosition.x - 11, m_scriptTenStar.transform.localPosition.y, m_scriptTenStar.transform.localPosition.z);
    }

    /// <summary>
    /// Puts every sprite back at its initial transform with only the two white bars visible; alphas
    /// are restored because WhiteDisappear fades the center bar.
    /// </summary>
    void ResetUI()
    {
        m_sprWhiteLeft.transform.localPosition = m_const_vLocWhiteLeft;
        m_sprWhiteLeft.transform.localScale = m_const_vScaleWhiteLeft;

        m_sprWhiteRight.transform.localPosition = m_const_vLocWhiteRight;
        m_sprWhiteRight.transform.localScale = m_const_vScaleWhiteRight;

        m_sprWhiteCenter.transform.localPosition = m_const_vLocWhiteCenter;
        m_sprWhiteCenter.transform.localScale = m_const_vScaleWhiteCenter;

        m_sprBackLight.transform.localPosition = m_const_vLocBacklight;
        m_sprBackLight.transform.localScale = m_const_vScaleBacklight;

        m_sprWhiteLeft.gameObject.SetActive(true);
        m_sprWhiteRight.gameObject.SetActive(true);
        m_sprWhiteCenter.gameObject.SetActive(false);
        m_sprBackLight.gameObject.SetActive(false);
        m_objPlayerInfo.SetActive(false);
        m_scriptTenStar.gameObject.SetActive(false);

        m_sprWhiteLeft.alpha = 1;
        m_sprWhiteRight.alpha = 1;
        m_sprWhiteCenter.alpha = 1;
        m_sprBackLight.alpha = 1;
    }

    /// <summary>
    /// Loads the obj_PlayerInfo prefab and adds a copy under m_objCenter, turning off its drag
    /// handling, CloseUI and BoxCollider, adding a UIPanel if missing and setting its AutoRelocator
    /// to FixedSizeChildCenter.
    /// </summary>
    GameObject AddPlayerCardBig()
    {
        GameObject prefabPC
            = (GameObject)appResMgr.Instance.GetResource("obj_PlayerInfo", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);

        GameObject pcard = NGUITools.AddChild(m_objCenter, prefabPC);
        UIDragPanelContents dragContents = pcard.GetComponent<UIDragPanelContents>();
        if (dragContents != null)
        {
            dragContents.enabled = false;
        }
        CloseUI cu = pcard.GetComponent<CloseUI>();
        if (cu != null)
        {
            cu.enabled = false;
        }

        var panel = pcard.GetComponent<UIPanel>();
        if(panel == null)
        {
            pcard.AddComponent<UIPanel>();
        }

        BoxCollider boxCol = pcard.GetComponent<BoxCollider>();
        if (boxCol != null)
        {
            boxCol.enabled = false;
        }

        AutoRelocator AR = pcard.GetComponent<AutoRelocator>();
        if (AR == null)
        {
            AR = pcard.AddComponent<AutoRelocator>();
        }
        AR.m_eRelocateType = AutoRelocator.E_RelocateType.FixedSizeChildCenter;
        return pcard;
    }

    /// <summary>
    /// Builds the card on first use, activates this object, fills the card with the player and
    /// enters Start, which resets all sprites. The card copy is expected to carry a
    /// CreatePlayerInfoUI component.
    /// </summary>
    public void SetData(T_stPlayerInfo pPlayerInfo, GameObject gobReceiveMessage, string strMessage="OnAnimationEnd")
    {
        if (!m_bInitialized)
        {
            InitializedUI();
        }

        m_stPlayerInfo = pPlayerInfo;

        gameObject.SetActive(true);

        m_objPlayerInfo.GetComponent<CreatePlayerInfoUI>().SetData(pPlayerInfo, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);

        m_gobReceiveMessage = gobReceiveMessage;
        m_stringMessageName = strMessage;

        SetState(E_AnimState.Start);
    }

    // 선수카드 클릭시 불릴 함수.
    public void OnClick()
    {
        // Clicks before Staying are ignored, and the state itself is not changed here.
        if (m_eAnimState == E_AnimState.Staying)
        {
            appLog.Log("m_gobReceiveMessage : " + (m_gobReceiveMessage==null) + ", m_stringMessageName : " + m_stringMessageName);
            if (m_gobReceiveMessage == null)
            {
                gameObject.SetActive(false);
            }
            else
                m_gobReceiveMessage.SendMessage(m_stringMessageName);


            // After notifying, the tutorial advances one step if the player's sponsor is the
            // tutorial sponsor.
            if (SponsorMgr.Instance.IsTutorialSponsor(SponsorMgr.Instance.m_usMySponsor))
            {
                UIRenewalTutorialMgr.Instance.TutorialNextStep();
            }
        }

    }

    /// <summary>
    /// Records the start time and applies the visibility changes that belong at the start of each
    /// state; later states keep what earlier ones set up, and Staying adds nothing.
    /// </summary>
    void SetState(E_AnimState eState)
    {
        m_fStateStartTime = Time.time;
        m_eAnimState = eState;

        if (eState == E_AnimState.Start)
        {
            ResetUI();
        }

        else if (eState == E_AnimState.WhiteCenterGrowing)
        {
            m_sprWhiteCenter.gameObject.SetActive(true);
        }

        else if (eState == E_AnimState.WhiteDisappear)
        {
            // The bars give way to the card and the star strip, with the total cover and every
            // star fully opaque so the fade in UpdateState_WhiteDisappearing starts from 1.
            m_sprWhiteLeft.gameObject.SetActive(false);
            m_sprWhiteRight.gameObject.SetActive(false);

            m_objPlayerInfo.SetActive(true);
            m_scriptTenStar.gameObject.SetActive(true);
            m_scriptTenStar.m_sprTotalCover.gameObject.SetActive(true);
            m_scriptTenStar.SetActiveTenStars(true);
            m_scriptTenStar.SetAlphaTenStars(1);

            if (m_stPlayerInfo != null)
            {
                int iGrade = PlayerFunction.GetPlayerGrade(m_stPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility);

                // Grades below 7 become 0, which hides every star cover; 7 or more shows that many
                // covers, e.g. grade 8 shows the first eight.
                if (iGrade < 7)
                    iGrade = 0;
               


                m_scriptTenStar.SetNumStars(iGrade);
            }
            else
                m_scriptTenStar.SetNumStars(5); //  디버깅용
        }
        else if (eState == E_AnimState.BackLightComing)
        {
            m_sprWhiteCenter.gameObject.SetActive(false);
            m_sprBackLight.gameObject.SetActive(true);
            m_scriptTenStar.gameObject.SetActive(false);
        }
    }
    
    /// <summary>
    /// Advances one state, wrapping modulo End: from Staying (4), 5 % 5 gives 0, which is Start.
    /// </summary>
    void SetNextState()
    {
        SetState((E_AnimState)(((int)m_eAnimState + 1) % (int)E_AnimState.End));
    }

    /// <summary>
    /// Cubic ease-in: at half time the factor is 0.125, so the left bar's x is -334 × 0.875 + 277 ×
    /// 0.125 = -257.625.
    /// </summary>
    void UpdateState_WhiteApproaching(float fFactor)
    {
        fFactor = fFactor * fFactor * fFactor;

        m_sprWhiteLeft.transform.localPosition = m_const_vLocWhiteLeft * (1 - fFactor) + m_const_vLocTargetWhiteLeft * fFactor;
        m_sprWhiteRight.transform.localPosition = m_const_vLocWhiteRight * (1 - fFactor) + m_const_vLocTargetWhiteRight * fFactor;

        m_sprWhiteLeft.transform.localScale = m_const_vScaleWhiteLeft * (1 - fFactor) + m_const_vScaleTargetWhiteLeft * fFactor;
        m_sprWhiteRight.transform.localScale = m_const_vScaleWhiteRight * (1 - fFactor) + m_const_vScaleTargetWhiteRight * fFactor;
    }

    /// <summary>
    /// Scale uses a cubic ease-out, 1 - (1 - f)^3, starting from the initial bar scales; at f = 0.5
    /// it is 0.875, giving a left bar width of 700 × 0.125 + 250 × 0.875 = 306.25 and a center
    /// height of 405.625. Positions move linearly at double speed and are written only while f is
    /// below 0.5, so they keep the last value set before that.
    /// </summary>
    void UpdateState_WhiteCenterGrowing(float fFactor)
    {
        float fFactor_Scale = 1 - fFactor;
        fFactor_Scale = fFactor_Scale * fFactor_Scale * fFactor_Scale;
        fFactor_Scale = 1 - fFactor_Scale;

        if (fFactor < 0.5f)
        {
            float fFactor_2 = fFactor * 2;
            m_sprWhiteLeft.transform.localPosition = m_const_vLocTargetWhiteLeft * (1 - fFactor_2) + m_const_vLocTarget2WhiteBoth * fFactor_2;
            m_sprWhiteRight.transform.localPosition = m_const_vLocTargetWhiteRight * (1 - fFactor_2) + m_const_vLocTarget2WhiteBoth * fFactor_2;

        }
        m_sprWhiteLeft.transform.localScale = m_const_vScaleWhiteLeft * (1 - fFactor_Scale) + m_const_vScaleTarget2WhiteBoth * fFactor_Scale;
        m_sprWhiteRight.transform.localScale = m_const_vScaleWhiteRight * (1 - fFactor_Scale) + m_const_vScaleTarget2WhiteBoth * fFactor_Scale;

        m_sprWhiteCenter.transform.localScale = m_const_vScaleWhiteCenter * (1 - fFactor_Scale) + m_const_vScaleTargetWhiteCenter * fFactor_Scale;
    }

    /// <summary>
    /// The center bar's alpha falls as (1 - f)^3. The total cover fades linearly over the first
    /// half and the star covers over the second; at f = 0.75 the stars are at alpha 0.5 and the
    /// center bar near 0.016.
    /// </summary>
    void UpdateState_WhiteDisappearing(float fFactor)
    {
        m_sprWhiteCenter.alpha = (1 - fFactor) * (1 - fFactor) * (1 - fFactor);

        if (fFactor < 0.5)
        {
            float fPer = fFactor / 0.5f;
            m_scriptTenStar.m_sprTotalCover.alpha = 1 - fPer;
        }
        else
        {
            float fPer = (fFactor - 0.5f) / 0.5f;
            m_scriptTenStar.SetAlphaTenStars(1 - fPer);
        }
    }

    /// <summary>
    /// Linear growth: at f = 0.5 the backlight scale is (456, 458.5).
    /// </summary>
    void UpdateState_BackLightComing(float fFactor)
    {
        m_sprBackLight.transform.localScale =
            m_const_vScaleBacklight * (1 - fFactor) + m_const_vScaleTargetBacklight * fFactor;
    }

    /// <summary>
    /// Turns the backlight by -7 degrees per second about z, scaled by the frame delta.
    /// </summary>
    void UpdateState_Staying(float fFactor, float fDelta)
    {
        float fRotateSpeed;

            fRotateSpeed = -7;
  
        m_sprBackLight.transform.Rotate(0, 0, fRotateSpeed * fDelta);
    }

    /// <summary>
    /// Does nothing before SetData or at End. Clamping the factor to 1 makes a state's last frame
    /// land exactly on its target values before SetNextState moves on, so a long frame cannot
    /// overshoot.
    /// </summary>
    void Update()
    {
        if (m_eAnimState == E_AnimState.None || m_eAnimState == E_AnimState.End)
        {
            return;
        }

        float fTime = Time.time;
        // A zero start time is replaced with the current time, e.g. when m_eAnimState was assigned
        // directly without SetState.
        if(m_fStateStartTime == 0)
        {
            m_fStateStartTime = fTime;
        }

        float fStateTime = fTime - m_fStateStartTime;
        // The delta is 0 on the first Update; only Staying uses it.
        float fDelta = m_fLastUpdateTime < 0 ? 0 : fTime - m_fLastUpdateTime;

        float fDuration = m_fArrDuration[(int)(m_eAnimState)];
        float fFactor = fStateTime / fDuration;
        m_fLastUpdateTime = fTime;

        bool bFinishState = false;

        if (fFactor >= 1)
        {
            fFactor = 1.0f;
            bFinishState = true;
        }

        switch (m_eAnimState)
        {
            case E_AnimState.Start:
                UpdateState_WhiteApproaching(fFactor);
                break;
            case E_AnimState.WhiteCenterGrowing:
                UpdateState_WhiteCenterGrowing(fFactor);
                break;
            case E_AnimState.WhiteDisappear:
                UpdateState_WhiteDisappearing(fFactor);
                break;
            case E_AnimState.BackLightComing:
                UpdateState_BackLightComing(fFactor);
                break;
            case E_AnimState.Staying:
                UpdateState_Staying(fFactor, fDelta);
                break;
            default:
                appLog.LogError("unknown state : " + m_eAnimState.ToString());
                break;
        }


        if (bFinishState)
        {
            SetNextState();
        }
    }


    int m_iTickForGC = 0;

    /// <summary>
    /// Counts calls and forces a full GC.Collect on every tenth one (calls 10, 20 and so on).
    /// </summary>
    void HandleGarbage()
    {
        m_iTickForGC++;

        if (m_iTickForGC % 10 == 0)
        {
            GC.Collect();
        }
    }

}
