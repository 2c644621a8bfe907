/*
 * Plays a timed card-and-text animation for a player skill level change, with one branch for
 * success and one for failure. SetData is the entry point: it builds the UI once, resets every
 * sprite, clones two player cards, fills in skill and price data, clones a success or failure text
 * template, and starts the first phase. Update then advances a phase state machine by elapsed
 * time: the cards meet, a white card spins, the skill icon shrinks into the card with a screen
 * shake, and the text animates in and out. After the text has played once it loops from the
 * text-coming phase until OnClick hands control back to the parent.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerSkillGrowthAnimation : MonoBehaviour {

    /// <summary>
    /// Shown from the white-card spin until early in the skill-impact phase, then hidden. Its alpha
    /// fades out during the main-card fade-in.
    /// </summary>
    public UISprite m_sprWhiteCard;       // White card in the beginning
    /// <summary>
    /// The halo is rotated around Z and scaled between roughly 51 and the full 612x617 in phases 3
    /// and 4, then hidden when the text phase starts.
    /// </summary>
    public UITexture m_sprHighlight;        // The light-beam circle behind the skill icon
    public UISprite m_sprSkillIcon;       // Skill icon
    public UISprite m_sprSkillIconSmall;  // Small skill icon (for card-type small icon - card size: Used instead of skill icon in 'test is incoming' phase)
    /// <summary>
    /// Shown only on success. It grows from zero to 612x617 in the last tenth of phase 4, and the
    /// shining effect keeps it spinning at -7 degrees per second.
    /// </summary>
    public UITexture m_sprHighLightBright;  // 보통이 셀 때 후광 : 빛의일렁임
    /// <summary>
    /// Moved up and down by Update_ShiningEffectOnSuccess. It only becomes visible with
    /// m_objSkillLightPanel, which is switched on in phase 5 on success.
    /// </summary>
    public UISprite m_sprSKillLight; // Light effect circling around the card

    public UISprite m_sprSkillLevel;      // Skill level image
    public UISprite m_sprSkillLevelSmall; // The skill level small image

    public GameObject m_objTextSuccess;   // Text : 스킬 레벨 올라갔어!
    public GameObject m_objTextFailure;   // Text : 이런...스킬 레벨이 내려갔다니...

    /// <summary>
    /// Placed on the row of the chosen skill slot in ResetUI and activated only on success.
    /// </summary>
    public GameObject m_objSkillLightPanel;

    /// <summary>
    /// Chooses between the success and failure branches in SetPhase and in the update methods.
    /// SetData overwrites it on every play.
    /// </summary>
    public bool m_bSuccess;

	/// <summary>
	/// Shown when phase 5 starts on a failure. Its price label and icon are filled in by SetData.
	/// </summary>
	public GameObject m_btnOneMoreTime;	// 실패 후 추가 성장 버튼
    public UILabel m_lblOneMoreCash;
    public UISprite m_sprOneMoreIcon;

    /// <summary>
    /// Notified by OnClick once the text has been shown long enough.
    /// </summary>
    public DetailInfoAbilitySkill m_objParent;

    /// <summary>
    /// Parent for the cloned player cards and the cloned text object.
    /// </summary>
    public GameObject m_objCenter;
    /// <summary>
    /// The cloned card on the left. It is filled with the player before growth, later hidden, and
    /// then shown again in phase 3. Its skill sprites are the ones faded in phase 5 on failure.
    /// </summary>
    private GameObject m_objPlayerLeft;
    /// <summary>
    /// The cloned card on the right, filled with the target player. It is destroyed when the white
    /// card starts turning.
    /// </summary>
    private GameObject m_objPlayerRight;

    /// <summary>
    /// The detail-info panel that is shaken sideways at the end of phase 4.
    /// </summary>
    private GameObject m_objRootUI;

    /// <summary>
    /// The live clone of the success or failure text template. It is replaced on every SetTextType
    /// call.
    /// </summary>
    private GameObject m_objText;

    /// <summary>
    /// Full halo size. Phases 3 and 4 scale the halo relative to it.
    /// </summary>
    private float m_fHighlightWidth = 612f;
    private float m_fHighlightHeight = 617f;

    /// <summary>
    /// Three parallel lists filled together by SetTextType, so index i in each refers to the same
    /// text sprite. Phases 5, 7 and 8 animate from these original positions and scales and restore
    /// them.
    /// </summary>
    private List<Vector3> m_listTextOrgLocation = new List<Vector3>();
    private List<Vector3> m_listTextOrgSize = new List<Vector3>();

    private List<UISprite> m_listSprText = new List<UISprite>();

    /// <summary>
    /// Vertical travel of each text sprite for the dropping type: it falls from 200 units above its
    /// place and leaves 200 units below it.
    /// </summary>
    private float m_fDropHeight = 200f;

    /// <summary>
    /// The skill icon and level sprites on the left card that correspond to the animated slot. They
    /// are chosen in ResetUI by the slot index.
    /// </summary>
    private UISprite m_sprCardSkillIcon;
    private UISprite m_sprCardSkillLevel;

    /// <summary>
    /// X position of m_objRootUI before the shake, taken once in InitializeUI. The shake returns
    /// the panel to this value.
    /// </summary>
    private float m_fParentOriginalX;
    private bool m_bInitialized = false;

    /// <summary>
    /// Set on every return from phase 8 to phase 5, but read only by the failure branch of phase 5.
    /// The icon growth runs only on the first pass.
    /// </summary>
    private bool m_bRepeating = false; // For failure case : repeat two phases(phase5, phase6) as long as user's not clicked

    /// <summary>
    /// Makes sure the shining effect's start time is taken only on the first phase 5 of a play.
    /// Later loops then keep its 2-second cycle running.
    /// </summary>
    private bool m_bShiningEffectStarted = false;
    private float m_fShiningEffectStartTime;

    /// <summary>
    /// Becomes true when phase 6 is first entered and stays true through the loop. Only ResetUI
    /// clears it.
    /// </summary>
    private bool m_bClickable = false;

    /// <summary>
    /// Duration in seconds of each phase, indexed by phase number. The array has End entries, so
    /// only phase0 to phase8 have slots.
    /// </summary>
    float[] m_fDuration = new float[(int)E_AnimPhase.End];

    /// <summary>
    /// Success uses Type1_Coming and failure uses Type2_Dropping. SetData sets this, and phases 5
    /// and 7 read it.
    /// </summary>
    public enum E_AnimType { Type1_Coming, Type2_Dropping }
    public E_AnimType m_eAnimType;

    E_AnimPhase m_ePhase = E_AnimPhase.NONE;
    /// <summary>
    /// Time.time when the current phase began. Update divides elapsed time by the phase duration to
    /// get a 0 to 1 factor.
    /// </summary>
    float m_fPhaseStartTime;
    /// <summary>
    /// A negative value means no frame has run since ResetUI, so the first delta is 0.
    /// </summary>
    float m_fLastUpdateTime = -1f;

    enum E_AnimPhase
    {
        /// <summary>
        /// Start is an alias for phase0 (value 0). End equals the number of real phases and sizes
        /// m_fDuration. NONE is the value InitializeUI sets before SetData replaces it with Start.
        /// </summary>
        Start = phase0_2CardShowing,
        phase0_2CardShowing = 0,
        phase1_2CardsApproaching,
        phase2_WhiteCardTurning,
        phase3_MainCardFadeIn,
        phase4_SkillImpact,
        phase5_TextComing,
        phase6_TextStaying,
        phase7_TextGoing,
        phase8_TextEnd,
        End,
        NONE
    }

    /// <summary>
    /// Advances to the following phase when the current one reaches 100%. Phase 8 jumps back to
    /// phase 5 and marks the loop as repeating, so the text keeps cycling 5, 6, 7, 8, 5 until the
    /// parent acts on a click.
    /// </summary>
    void SetNextPhase()
    {
        if (m_ePhase == E_AnimPhase.phase8_TextEnd)
        {
            SetPhase(E_AnimPhase.phase5_TextComing);
            m_bRepeating = true;
            return;
        }

        // Go to next phase if it's infinity phase
        SetPhase((E_AnimPhase)(((int)(m_ePhase + 1)) % (int)E_AnimPhase.End));
    }

    /// <summary>
    /// Builds a fresh text object from the success or failure template and records each letter
    /// sprite's resting transform. This must run before phase 5, which reads these lists.
    /// </summary>
    void SetTextType(bool isSuccess)
    {
        // 1. Add text object
        if (m_objText != null)
        {
            // Deferred destroy, so the old clone may still exist this frame. The new clone is a
            // separate object.
            GameObject.DestroyObject(m_objText);        // DestroyImmediate() complains error : Do not use this function inside unity callbacks
        }
        GameObject objTextOriginal = isSuccess ? m_objTextSuccess : m_objTextFailure;
        m_objText = NGUITools.AddChild(m_objCenter, objTextOriginal);
        // Copies the template's local position, so the clone sits where the template was laid out.
        m_objText.transform.localPosition = objTextOriginal.transform.localPosition;
        appLog.Log("Setting Text : " + m_objText.name + " = " + m_objText.ToString());

        // 2. Obtain original location and scale from the sprite attached text object

        m_listSprText.Clear();
        m_listTextOrgLocation.Clear();
        m_listTextOrgSize.Clear();

        // Sprites are looked up by name as spr_1 to spr_N, with N equal to the child count. A
        // missing or sprite-less child is skipped, and the lists only hold those found.
        int iChildCount = m_objText.transform.childCount;
        for(int i=0;i<iChildCount;i++)
        {
            Transform trSprite = m_objText.transform.FindChild("spr_" + (i + 1));
            if (trSprite != null)
            {
                UISprite spr = (trSprite.gameObject).GetComponent<UISprite>();
                if (spr != null)
                {
                    m_listSprText.Add(spr);
                    m_listTextOrgLocation.Add(spr.transform.localPosition);
                    m_listTextOrgSize.Add(spr.transform.localScale);
                }
            }
        }
    }

    /// <summary>
    /// Instantiates the player-info prefab under m_objCenter and turns it into a display-only copy.
    /// Dragging, closing and collider input are switched off. It gets its own UIPanel if it lacks
    /// one, and an AutoRelocator that keeps the child centered at a fixed size.
    /// </summary>
    GameObject AddPlayerCardBig()
    {
		GameObject go = null;
		go = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("obj_PlayerInfo", "Prefabs",appMgr.appResMgr.eResourceType.eResourceType_Local,appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
        GameObject obj = NGUITools.AddChild(m_objCenter, go);

        // IMPORTANT! If there is 'UIDragPanelContents', disable this to avoid its breaking the whole UI
        UIDragPanelContents dragContent = obj.GetComponent<UIDragPanelContents>();
        if (dragContent != null)
        {
            dragContent.enabled = false;
        }

        // IMPORTANT! If there is 'CloseUI', disable this to avoid its breaking the whole UI
        CloseUI closeUI = obj.GetComponent<CloseUI>();
        if (closeUI != null)
        {
            closeUI.enabled = false;
        }

        // Check if there is 'UIPanel'. If not, add one.
        UIPanel panel = obj.GetComponent<UIPanel>();
        if (panel == null)
        {
            panel = obj.AddComponent<UIPanel>();
        }

        // Disable box collider
        BoxCollider boxCollider = obj.GetComponent<BoxCollider>();
        if (boxCollider != null)
        {
            boxCollider.enabled = false;
        }

        // Add 'AutoRelocator' component if missing
        AutoRelocator relocator = obj.GetComponent<AutoRelocator>();
        if (null == relocator) relocator = obj.AddComponent<AutoRelocator>();
        relocator.m_eRelocateType = AutoRelocator.E_RelocateType.FixedSizeChildCenter;

        return obj;
    }

    /// <summary>
    /// One-time setup run from SetData. It removes the sample card placed in the scene, fills the
    /// phase durations, and locates the panel to shake. Phases 0 to 4 together last
    /// 0.5+0.3+1.0+0.3+1.25 = 3.35 seconds before any text appears.
    /// </summary>
    void InitializeUI()
    {
        // Destory this gameobject as it's will be replaced
        Transform oldPlayerInfo = gameObject.transform.FindChild("obj_PlayerInfoSample");
        if (oldPlayerInfo != null)
        {
            GameObject.DestroyObject(oldPlayerInfo.gameObject);
        }

        // Phase 0 has no update work. These 0.5 seconds just show both cards at their starting
        // positions.
        m_fDuration[(int)E_AnimPhase.phase0_2CardShowing] = 0.5f;
        m_fDuration[(int)E_AnimPhase.phase1_2CardsApproaching] = 0.3f;
        m_fDuration[(int)E_AnimPhase.phase2_WhiteCardTurning] = 1.0f;        // 1 sec
        m_fDuration[(int)E_AnimPhase.phase3_MainCardFadeIn] = 0.3f;
        m_fDuration[(int)E_AnimPhase.phase4_SkillImpact] = 1.25f;
        m_fDuration[(int)E_AnimPhase.phase5_TextComing] = 0.5f;
        m_fDuration[(int)E_AnimPhase.phase6_TextStaying] = 2.0f;          // can be extended..
        m_fDuration[(int)E_AnimPhase.phase7_TextGoing] = 0.5f;
        m_fDuration[(int)E_AnimPhase.phase8_TextEnd] = 1.0f;            // 1 sec

        m_objRootUI = transform.parent.gameObject;
        // The panel is looked up by name, with the instantiated clone name tried second.
        m_objRootUI = GameObject.Find("pnl_DetailInfo");
        if (m_objRootUI == null)
        {
            m_objRootUI = GameObject.Find("pnl_DetailInfo(Clone)");
        }
        if (m_objRootUI == null)
        {
            appLog.LogError("Can't find root UI (for card animation)");
        }

        // Remembered before any shake, so phase 4 can oscillate around it.
        m_fParentOriginalX = m_objRootUI.transform.localPosition.x;

        // Further use expects SetData, which sets Start, to follow.
        SetPhase(E_AnimPhase.NONE);

        m_bInitialized = true;
    }

    // Function which needs to be called whenever this animation plays
    public void ResetUI(int iSkillIndex)
    {
        m_bRepeating = false;

        m_bShiningEffectStarted = false;

        m_fLastUpdateTime = -1f;

        m_sprHighlight.gameObject.SetActive(false);
        m_sprWhiteCard.gameObject.SetActive(false);
        m_sprSkillIcon.gameObject.SetActive(false);
        m_sprSkillLevel.gameObject.SetActive(false);
        m_sprSkillIconSmall.gameObject.SetActive(false);
        m_sprSkillLevelSmall.gameObject.SetActive(false);

        m_objSkillLightPanel.gameObject.SetActive(false);
        m_sprSKillLight.gameObject.SetActive(true);

        m_objTextFailure.SetActive(false);
        m_objTextSuccess.SetActive(false);

		m_btnOneMoreTime.gameObject.SetActive(false);

        // Old cards from a previous play are destroyed before two new ones are cloned.
        if (m_objPlayerLeft != null)
        {
            GameObject.DestroyObject(m_objPlayerLeft);
        }

        if (m_objPlayerRight != null)
        {
            GameObject.DestroyObject(m_objPlayerRight);
        }

        m_objPlayerLeft = AddPlayerCardBig();
        m_objPlayerRight = AddPlayerCardBig();

        m_objPlayerLeft.name = "obj_PlayerInfoLeft";
        m_objPlayerRight.name = "obj_PlayerInfoRight";

        // The left card starts at x 14 and the right card at x 670. Phase 1 moves them to about x
        // 340.
        m_objPlayerLeft.transform.localPosition = new Vector3(14, -95, 0);
        m_objPlayerRight.transform.localPosition = new Vector3(670, -95, 0);

        m_sprWhiteCard.alpha = 1;
        // White card centered at (480, -300), keeping its own z.
        m_sprWhiteCard.transform.localPosition = new Vector3(12 * 40, -300, m_sprWhiteCard.transform.localPosition.z);

        // The big icon starts at 81x81 and transparent. Phase 4 shrinks it to the 38x38 of the
        // small card icon.
        m_sprSkillIcon.transform.localScale = new Vector3(81, 81, 1);
        m_sprSkillIcon.alpha = 0;

        m_sprSkillLevel.transform.localScale = new Vector3(16, 18, 1);
        m_sprSkillLevel.alpha = 0;

        m_sprSkillIcon.transform.localPosition = new Vector3(m_sprSkillIcon.transform.localPosition.x, -344 + iSkillIndex * 41, m_sprSkillIcon.transform.localPosition.z);
        // The level badge sits at an offset of (28, -26) from the big icon. The small pair uses
        // (11, -9) at the smaller card scale.
        m_sprSkillLevel.transform.localPosition = m_sprSkillIcon.transform.localPosition + new Vector3(28, -26, -1);
        m_sprSkillIconSmall.transform.localPosition = m_sprSkillIcon.transform.localPosition;
        m_sprSkillIconSmall.transform.localScale = new Vector3(38, 38, 1);
        m_sprSkillLevelSmall.transform.localPosition = m_sprSkillIconSmall.transform.localPosition + new Vector3(11, -9, -1);
        m_sprSkillLevelSmall.transform.localScale = new Vector3(13, 15, 1);
        m_sprSkillIconSmall.alpha = 1;
        m_sprSkillLevelSmall.alpha = 1;

        Vector3 pos = m_sprSkillIcon.transform.localPosition;
        // Places the halo one unit further along z than the icon.
        pos.z += 1;
        m_sprHighlight.transform.localPosition = pos;

        m_objSkillLightPanel.transform.localPosition = new Vector3(586, -344 + iSkillIndex * 41, -70);

        m_sprHighlight.alpha = 0f;
        m_sprHighLightBright.alpha = 0f;
        m_sprHighLightBright.gameObject.SetActive(false);

        // Enable box collider
        BoxCollider boxCollider = gameObject.GetComponent<BoxCollider>();
        if (boxCollider != null)
        {
            boxCollider.enabled = true;
            boxCollider.center = new Vector3(boxCollider.center.x, boxCollider.center.y, -50);
        }

        // 원래 카드의 스킬 인덱스
        if (0 == iSkillIndex)
        {
            m_sprCardSkillIcon = m_objPlayerLeft.GetComponent<CreatePlayerInfoUI>().comSimpleInfo.comSkillSocket1;
            m_sprCardSkillLevel = m_objPlayerLeft.GetComponent<CreatePlayerInfoUI>().comSimpleInfo.comSkillLevel1;
        }
        else
        {
            m_sprCardSkillIcon = m_objPlayerLeft.GetComponent<CreatePlayerInfoUI>().comSimpleInfo.comSkillSocket2;
            m_sprCardSkillLevel = m_objPlayerLeft.GetComponent<CreatePlayerInfoUI>().comSimpleInfo.comSkillLevel2;
        }

        m_bClickable = false;
    }

    /// <summary>
    /// Records the phase start time and applies the one-off visibility changes for the phase being
    /// entered. Per-frame motion is left to the Update methods. Phases with no branch here only
    /// reset the timer.
    /// </summary>
    void SetPhase(E_AnimPhase ePhase)
    {
        m_ePhase = ePhase;
        m_fPhaseStartTime = Time.time;

        if (ePhase == E_AnimPhase.phase2_WhiteCardTurning)
        {
            m_sprWhiteCard.gameObject.SetActive(true);

            // From here on the right card is gone and the left card is hidden behind the spinning
            // white card.
            GameObject.DestroyObject(m_objPlayerRight);
            m_objPlayerLeft.SetActive(false);
        }
        else if (ePhase == E_AnimPhase.phase3_MainCardFadeIn)
        {
            // The left card returns under the big icon that is fading in.
            m_objPlayerLeft.SetActive(true);

            m_sprSkillIcon.gameObject.SetActive(true);
            m_sprSkillLevel.gameObject.SetActive(true);
            m_sprHighlight.gameObject.SetActive(true);
        }
        else if (ePhase == E_AnimPhase.phase4_SkillImpact)
        {
            m_sprWhiteCard.gameObject.SetActive(false);

            if (m_bSuccess)
            {
                m_sprHighLightBright.gameObject.SetActive(true);
            }
        }
        else if (ePhase == E_AnimPhase.phase5_TextComing)
        {
            // The big halo is hidden and parked at (480, -320) with full alpha. Phase 4 had left
            // it at alpha 0 and full size.
            m_sprHighlight.gameObject.SetActive(false);
            m_sprHighlight.alpha = 1;
            m_sprHighlight.transform.localPosition = new Vector3(12 * 40, -8 * 40, 0);

            if (m_bSuccess)
            {
                m_objSkillLightPanel.SetActive(true);

                if (!m_bShiningEffectStarted)
                {
                    m_bShiningEffectStarted = true;
                    m_fShiningEffectStartTime = Time.time;
                }

                m_sprSkillLevelSmall.gameObject.SetActive(true);
            }
            else
            {
                // On failure the small card icon switches to a failure image and the level badge
                // is hidden.
                m_sprSkillIconSmall.spriteName = "Icon_Skill_Failure_01";
                m_sprSkillLevelSmall.gameObject.SetActive(false);
            }
            m_sprSkillIconSmall.gameObject.SetActive(true);

            m_sprSkillIcon.gameObject.SetActive(false);
            m_sprSkillLevel.gameObject.SetActive(false);

            m_objText.SetActive(true);
            // Each letter is placed at its starting pose with alpha 0 before
            // Updatephase5_TextComing moves it. Coming letters start at the center (0,0,0), and
            // dropping letters start 200 units above their resting place.
            for (int i = 0; i < m_listSprText.Count; i++)
            {
                UISprite spr = m_listSprText[i];
                Vector3 orgPosition = m_listTextOrgLocation[i];
                if (m_eAnimType == E_AnimType.Type1_Coming)
                {
                    spr.transform.localPosition = new Vector3(0, 0, 0);
                }
                else if (m_eAnimType == E_AnimType.Type2_Dropping)
                {
                    spr.transform.localPosition = new Vector3(orgPosition.x, orgPosition.y + m_fDropHeight, orgPosition.z);
                }
                spr.alpha = 0;
            }

            if (!m_bSuccess)
            {
				m_btnOneMoreTime.gameObject.SetActive(true);
            }
        }
        else if (ePhase == E_AnimPhase.phase6_TextStaying)
        {
            // The player may now dismiss the animation. This stays enabled for the rest of the
            // loop.
            m_bClickable = true;
        }
        else if (ePhase == E_AnimPhase.phase8_TextEnd)
        {
            // Restores every letter to its recorded pose before hiding the text, so the next phase
            // 5 starts from clean transforms after phase 7's scaling and offsets.
            for (int i = 0; i < m_listSprText.Count; i++)
            {
                UISprite spr = m_listSprText[i];

                spr.transform.localPosition = m_listTextOrgLocation[i];
                spr.transform.localScale = m_listTextOrgSize[i];
            }

            m_objText.SetActive(false);
        }
    }

    /// <summary>
    /// Moves both cards toward the middle. The factor is cubed, so motion starts slowly and ends
    /// fast. At factor 0.5 the cube is 0.125: the left card is at 14+326*0.125 = 54.75 and the
    /// right card at 670-330*0.125 = 628.75. At 1 both are at x 340.
    /// </summary>
    void UpdatePhase1_2CardsApproaching(float fFactor)
    {
        // Smooth stop
        fFactor = fFactor * fFactor * fFactor;

        // Left card : from left to center
        Vector3 posLeft = m_objPlayerLeft.transform.localPosition;
        posLeft.x = 14f + 326f * fFactor;
        m_objPlayerLeft.transform.localPosition = posLeft;

        // Right card : from right to center
        Vector3 posRight = m_objPlayerLeft.transform.localPosition;
        posRight.x = 670f - 330f * fFactor;
        m_objPlayerRight.transform.localPosition = posRight;
    }

    /// <summary>
    /// Spins the white card around Y for 2.5 turns of progress. Factor times 2.5 is taken modulo
    /// one turn, using 1000 steps per turn. At factor 0.5: 1250 % 1000 = 250, giving 0.25 of a turn
    /// = 90 degrees. At factor 1.0: 2500 % 1000 = 500, so the card ends at 180 degrees.
    /// </summary>
    void UpdatePhase2_WhiteCardTurning(float fFactor)
    {
        float fLoopCount = 2.5f;
        int rotation = 1000;
        float fCurrRotation = (fFactor * fLoopCount * rotation) % rotation / rotation;
        float fAngle = fCurrRotation * 360;
        Quaternion cardRotation = m_sprWhiteCard.transform.rotation;
        cardRotation.eulerAngles = new Vector3(0, fAngle, 0);
        m_sprWhiteCard.transform.rotation = cardRotation;
    }

    /// <summary>
    /// Crossfades from the white card to the skill icon and grows the halo. The icon uses factor
    /// squared, while the level badge, halo and white-card fade use factor cubed. At factor 0.5:
    /// icon alpha 0.25, badge and halo alpha 0.125, white card alpha 0.875.
    /// </summary>
    void UpdatePhase3_MainCardFadeIn(float fFactor, float fDelta)
    {
        float brightFactor = fFactor * fFactor;
        float iconFactor = brightFactor * fFactor;

        // White card : from 1 to 0
        m_sprWhiteCard.alpha = 1 - iconFactor;

        // Skill icon : 0 to 1
        m_sprSkillIcon.alpha = brightFactor;

        // Skill level image : 0 to 1
        m_sprSkillLevel.alpha = iconFactor;

        // Highlight
        m_sprHighlight.alpha = iconFactor;

        float rad = -20;
        // Spins the halo at -20 degrees per second, scaled by the frame delta.
        m_sprHighlight.transform.Rotate(new Vector3(0, 0, rad) * fDelta);

        float fMinScale = 0.2f;
        // With fMinScale added and removed again, this works out to the full halo size times
        // iconFactor, so 612*0.125 = 76.5 wide at factor 0.5.
        m_sprHighlight.transform.localScale = new Vector3(m_fHighlightWidth * (fMinScale + (iconFactor - fMinScale)), m_fHighlightHeight * (fMinScale + (iconFactor - fMinScale)), 1);
    }

    /// <summary>
    /// Phase 4 has three windows of its 1.25 seconds. Until factor 0.5 the halo just spins at -45
    /// degrees per second. From 0.5 to 0.92, fImpactFactor runs 0 to 1 and the icon shrinks while
    /// the halo speeds up and fades. After 0.92 the panel shakes. On success, the bright halo also
    /// grows after factor 0.9.
    /// </summary>
    void UpdatePhase4_SkillImpact(float fFactor, float fDelta)
    {
        float phase4_Start = 0.5f;
        float phase4_End = 0.92f;
        float fImpactFactor = (fFactor - phase4_Start) / (phase4_End - phase4_Start);

        float fSpinSpeed = -45;
        if (fImpactFactor < 0f)
        {
            m_sprHighlight.transform.Rotate(new Vector3(0, 0, fSpinSpeed) * fDelta);
        }
        else if (fImpactFactor < 1f)
        {
            // Smoother factor (Start from low speed to high speed)
            float smoothFactor = fImpactFactor * fImpactFactor * fImpactFactor;

            // 스킬 아이콘 축소 

            float fIconStart = 81;
            float fIconEnd = 38;
            // The icon shrinks from 81 toward 38 with a cubic ease. At fImpactFactor 0.5 the ease
            // is 0.125, so the width is 81-43*0.125 = 75.625 and fIconFactor is about 0.934. The
            // level badge scales and keeps its offset by that same factor.
            float fIconWidth = fIconStart - (fIconStart - fIconEnd) * smoothFactor;
            float fIconFactor = fIconWidth / fIconStart;        // 스타트 아이콘 사이즈 대비 얼마나 스몰아이콘으로 다가가나 0

            m_sprSkillIcon.transform.localScale = new Vector3(fIconWidth, fIconWidth, 0);

            // 스킬 레벨 축소
            m_sprSkillLevel.transform.localScale = new Vector3(16 * fIconFactor, 18 * fIconFactor, 1);
            Vector3 orgPos = new Vector3(28, -26, -5);
            m_sprSkillLevel.transform.localPosition = m_sprSkillIcon.transform.localPosition + orgPos * fIconFactor;


            // Spin speed rises linearly from -45 to -480 degrees per second across the impact
            // window.
            float fCurSpinSpeed = fSpinSpeed + (-480 - fSpinSpeed) * fImpactFactor;
            m_sprHighlight.transform.Rotate(new Vector3(0, 0, fCurSpinSpeed) * fDelta);


            // 후광 사라지게
            m_sprHighlight.alpha = 1 - smoothFactor * 0.8f;


            m_sprHighlight.transform.localScale = new Vector3(m_fHighlightWidth - smoothFactor * (m_fHighlightWidth - 51), m_fHighlightHeight - smoothFactor * (m_fHighlightHeight - 51), 1);
        }
        else
        {
            // After the impact the halo is reset to full size but made invisible, ready for phase
            // 5.
            m_sprHighlight.transform.localScale = new Vector3(m_fHighlightWidth, m_fHighlightHeight, 1);
            m_sprHighlight.alpha = 0f;

            // The shake: the last 8% of the phase (0.1 s) is split in half. The panel moves 8
            // units left, then returns to m_fParentOriginalX. fShakeFactor = 0.5 is the far point.
            float fShakeFactor = (fFactor - phase4_End) / (1 - phase4_End);
            float fStart = m_fParentOriginalX;
            float fEnd = m_fParentOriginalX - 8;

            float fValue;
            if (fShakeFactor < 0.5f)
            {
                // At fShakeFactor 0.25 the panel is 4 units left of its original x. At 0.5 it is 8
                // units left. At 1 it is back in place.
                fValue = fStart + (fEnd - fStart) * fShakeFactor * 2;
            }
            else
            {
                fValue = fEnd + (fStart - fEnd) * (fShakeFactor - 0.5f) * 2;
            }

            m_objRootUI.transform.localPosition = new Vector3(fValue, m_objRootUI.transform.localPosition.y, m_objRootUI.transform.localPosition.z);
        }

        if (m_bSuccess)
        {
            // 후광 light 발생
            float fPhase = 0.9f;
            if (fFactor > fPhase)
            {
                m_sprHighlight.gameObject.SetActive(false);

                float brightWidth = 612;
                float brightHeight = 617;
                // At factor 0.95 the bright halo is half grown, at 306x308.5 with alpha 0.5, and
                // reaches full size and opacity at 1. The plain halo is hidden from factor 0.9 on.
                float brightFactor = (fFactor - fPhase) / (1 - fPhase);

                m_sprHighLightBright.transform.localScale = new Vector3(brightWidth * brightFactor, brightHeight * brightFactor, 1);
                m_sprHighLightBright.alpha = brightFactor;
            }
        }
    }

    // Text coming : text sprite currently(sprite_1 ~ sprite_7)
    // All of them have their own sprite-based translate, rotate and scale animations
    void Updatephase5_TextComing(float fFactor, float fDelta)
    {
        // Letters animate one after another. Each takes 0.4 of the phase, and starts are spaced so
        // the last letter finishes exactly at 1. With 7 letters the spacing is 0.6/6 = 0.1, so
        // letter 7 runs from 0.6 to 1.0.
        float fSpriteDuration = 0.4f;
        int iSpriteCount = m_listSprText.Count;
        float fDelayPerSprite = (1 - fSpriteDuration) / (iSpriteCount - 1);

        if (m_bSuccess)
        {
        }
        else
        {
            // Runs only on the first failure pass. The small card icon balloons out of the slot
            // while the left card's own skill sprites dim.
            if (!m_bRepeating)
            {
                // First time for failure case

                float phase5_Duration = 0.4f;

                if (fFactor < phase5_Duration)
                {
                    // The ease runs over the first 0.4 of the phase. At factor 0.2, fSmoothFactor
                    // is 0.5 and its cube is 0.125. The icon scale is then 38+0.875*172 = 188.5 by
                    // 38+0.875*204 = 216.5, and the card skill alpha is 0.3+0.7*0.125 = 0.3875.
                    float fSmoothFactor = 1 - fFactor / phase5_Duration;
                    float fSmoothFactor2 = fSmoothFactor * fSmoothFactor * fSmoothFactor;
                    float fSmoothFactor3 = 1 - fSmoothFactor2;

                    float fIconStart = 38;
                    float fIconEnd = 38;
                    float fTargetX = 210;
                    float fTargetY = 242;

                    float fIconGrowFactor = fSmoothFactor3;

                    m_sprSkillIconSmall.transform.localScale = new Vector3(fIconStart + fIconGrowFactor * (fTargetX - fIconStart), fIconEnd + fIconGrowFactor * (fTargetY - fIconEnd), 1);

                    m_sprCardSkillIcon.alpha = 0.3f + 0.7f * fSmoothFactor2;
                    m_sprCardSkillLevel.alpha = 0.3f + 0.7f * fSmoothFactor2;


                    m_sprSkillIconSmall.alpha = 1 - fFactor;
                }
                else
                {
                    m_sprSkillIconSmall.alpha = 0f;
                }

                // Whatever the branch above set, the small icon's alpha ends up as 1 minus the
                // phase factor, so it fades linearly over the whole phase (0.5 at the midpoint).
                m_sprSkillIconSmall.alpha = (1 - fFactor);


            }
        }

        // Sprite Text
        for (int i = 0; i < iSpriteCount; i++)
        {
            float fPhaseStartDelay = fDelayPerSprite * i;
            if (fFactor < fPhaseStartDelay)
            {
                continue;
            }

            // This sprite's own progress bar
            //   When time goes on, it reaches 1f to stop animation while other sprite is start its own animation
            float fSpriteFactor = (fFactor - fPhaseStartDelay) / fSpriteDuration;

            // Sprite gets its original location and size from sprite attached object
            Vector3 t_orgPosition = m_listTextOrgLocation[i];
            UISprite t_spr = m_listSprText[i];

            if (fSpriteFactor < 1)
            {
                // Smoother factor (Start from low speed to high speed)
                float fSmoothSpriteFactor = fSpriteFactor * fSpriteFactor * fSpriteFactor;

                if (m_eAnimType == E_AnimType.Type1_Coming)
                {
                    // Type 1 : Come from outside

                    // Scale : from 0.2 to 1
                    float fMinScale = 0.8f;
                    // Coming letters grow from 0.2 to 1 of their recorded scale and slide
                    // horizontally from x 0 to their recorded x. y and z stay fixed.
                    float fCurrScale = (1 - fMinScale) + fSmoothSpriteFactor * fMinScale;
                    t_spr.transform.localScale = m_listTextOrgSize[i] * fCurrScale;

                    t_spr.transform.localPosition = new Vector3(t_orgPosition.x * fSmoothSpriteFactor, t_orgPosition.y, t_orgPosition.z);
                }
                else if (m_eAnimType == E_AnimType.Type2_Dropping)
                {
                    // Type 2 : Drop from top

                    t_spr.transform.localPosition = new Vector3(t_orgPosition.x, t_orgPosition.y + m_fDropHeight - fSpriteFactor * m_fDropHeight, t_orgPosition.z);
                }

                // Alpha : from 0.3 to 1
                t_spr.alpha = 0.3f + 0.7f * fSmoothSpriteFactor;
            }
            else
            {
                // It's 100%

                // Restore location and scale
                t_spr.transform.localPosition = t_orgPosition;
                t_spr.transform.localScale = m_listTextOrgSize[i];
            }
        }
    }

    void UpdatePhase6_TextStaying(float fFactor, float fDelta)
    {
        // Nothing to do here :)
    }

    /// <summary>
    /// Mirrors phase 5 with the same per-letter stagger, but animates each letter out. Once its
    /// slot is done a letter stays at alpha 0 until phase 8 restores its pose.
    /// </summary>
    void UpdatePhase7_TextGoing(float fFactor, float fDelta)
    {
        float fSpriteDuration = 0.4f;
        int iSpriteCount = m_listSprText.Count;
        float fDelayPerSprite = (1 - fSpriteDuration) / (iSpriteCount - 1);

        // Type 1 : fade out while go to far place
        // Type 2 : go downside and fade out

        // Sprite Text
        for (int i = 0; i < iSpriteCount; i++)
        {
            float fPhaseStartDelay = fDelayPerSprite * i;
            if (fFactor < fPhaseStartDelay)
            {
                continue;
            }

            // This sprite's own progress bar
            //   When time goes on, it reaches 1f to stop animation while other sprite is start its own animation
            float fSpriteFactor = (fFactor - fPhaseStartDelay) / fSpriteDuration;

            // Sprite gets its original location and size from sprite attached object
            Vector3 t_orgPosition = m_listTextOrgLocation[i];
            UISprite t_spr = m_listSprText[i];

            if (fSpriteFactor < 1)
            {
                // Smoother factor (Start from low speed to high speed)
                float fSmoothSpriteFactor = fSpriteFactor * fSpriteFactor * fSpriteFactor;

                if (m_eAnimType == E_AnimType.Type1_Coming)
                {
                    // Type 1

                    // Scale : from 1 to 3
                    float fMinScale = 2f;
                    // Coming letters scale from 1 to 3 and their x offset scales with them, so
                    // they spread outward while the cubic alpha fades from 1 to 0.
                    float fCurrScale = 1f + fSmoothSpriteFactor * fMinScale;
                    t_spr.transform.localScale = m_listTextOrgSize[i] * fCurrScale;

                    t_spr.transform.localPosition = new Vector3(t_orgPosition.x * fCurrScale, t_orgPosition.y, t_orgPosition.z);

                    // Alpha : from 1 to 0
                    t_spr.alpha = 1f - fSmoothSpriteFactor;
                }
                else if (m_eAnimType == E_AnimType.Type2_Dropping)
                {
                    // Type 2

                    t_spr.transform.localPosition = new Vector3(t_orgPosition.x, t_orgPosition.y - fSpriteFactor * m_fDropHeight, t_orgPosition.z);
                    t_spr.alpha = 1f - Mathf.Sqrt(fSpriteFactor);
                }
            }
            else
            {
                // 100%
                t_spr.alpha = 0f;
            }
        }
    }

    void UpdatePhase8_TextEnd(float fFactor)
    {
        // Nothing to do here :)
    }

    /// <summary>
    /// Runs on every frame of a successful play once phase 5 has started it, on a 2-second cycle.
    /// In the first 0.3 seconds (factor below 0.15) the light sweeps y from 35 down to -35; at 0.15
    /// s it is at y 0. It then holds until the cycle restarts. The bright halo turns at -7 degrees
    /// per second throughout.
    /// </summary>
    void Update_ShiningEffectOnSuccess(float fDelta)
    {
        float t_fCurrTime = Time.time;

        if (m_bShiningEffectStarted)
        {
            float t_fDeltaTotal = t_fCurrTime - m_fShiningEffectStartTime;

            float t_fPhaseDuration = 2f;
            float t_fStopPhaseDuration = 0.3f;
            float t_fStopFactor = t_fStopPhaseDuration / t_fPhaseDuration;

            float t_fFactor = t_fDeltaTotal / t_fPhaseDuration;

            // Reset this phase
            if (t_fFactor > 1.0f)
            {
                // Restarting from the current time, not the exact cycle end, so each cycle can run
                // slightly longer than 2 seconds.
                m_fShiningEffectStartTime = t_fCurrTime;
            }
            // Before t_fStopFactor : effect back and forth
            // Otherwise : Stop effect
            else if (t_fFactor < t_fStopFactor)
            {
                Vector3 t_pos = m_sprSKillLight.transform.localPosition;

                t_pos.y = 35f + -70 * t_fFactor / t_fStopFactor;
                m_sprSKillLight.transform.localPosition = t_pos;
            }

            float t_rad = -7f;
            m_sprHighLightBright.transform.Rotate(0, 0, t_rad * fDelta);
        }
    }

    /// <summary>
    /// Drives the state machine. The phase factor is elapsed time over the phase duration, clamped
    /// to 1. A phase's update therefore always gets one final call at exactly 1 before SetNextPhase
    /// moves on, which is why end states such as the restored letter poses are reached.
    /// </summary>
    void Update()
    {
        float fCurrTime = Time.time;
        // Zero on the first frame after ResetUI, so the spin steps do not jump by the time since
        // the previous play.
        float fDeltaTime = (m_fLastUpdateTime < 0) ? 0 : fCurrTime - m_fLastUpdateTime;

        float fDeltaTotal = fCurrTime - m_fPhaseStartTime;
        float fPhaseFactor = fDeltaTotal / m_fDuration[(int)m_ePhase];

        m_fLastUpdateTime = fCurrTime;

        bool bReached100 = false;
        if (fPhaseFactor >= 1.0f)
        {
            fPhaseFactor = 1.0f;
            bReached100 = true;
        }

        switch (m_ePhase)
        {
            case E_AnimPhase.Start:
                {
                    // Nothing to do :)
                    break;
                }
            case E_AnimPhase.phase1_2CardsApproaching:
                {
                    UpdatePhase1_2CardsApproaching(fPhaseFactor);
                    break;
                }
            case E_AnimPhase.phase2_WhiteCardTurning:
                {
                    UpdatePhase2_WhiteCardTurning(fPhaseFactor);
                    break;
                }
            case E_AnimPhase.phase3_MainCardFadeIn:
                {
                    UpdatePhase3_MainCardFadeIn(fPhaseFactor, fDeltaTime);
                    break;
                }
            case E_AnimPhase.phase4_SkillImpact:
                {
                    UpdatePhase4_SkillImpact(fPhaseFactor, fDeltaTime);
                    break;
                }
            case E_AnimPhase.phase5_TextComing:
                {
                    Updatephase5_TextComing(fPhaseFactor, fDeltaTime);
                    break;
                }
            case E_AnimPhase.phase6_TextStaying:
                {
                    UpdatePhase6_TextStaying(fPhaseFactor, fDeltaTime);
                    break;
                }
            case E_AnimPhase.phase7_TextGoing:
                {
                    UpdatePhase7_TextGoing(fPhaseFactor, fDeltaTime);
                    break;
                }
            case E_AnimPhase.phase8_TextEnd:
                {
                    UpdatePhase8_TextEnd(fPhaseFactor);
                    break;
                }
        }

        // Goto next phase if progress bar reaches 100%
        if (bReached100)
        {
            SetNextPhase();
        }

        // Independent animation
        if (m_bSuccess)
        {
            Update_ShiningEffectOnSuccess(fDeltaTime);
        }
    }

    /// <summary>
    /// Starts one play of the animation. ResetUI must run before the cards are filled, because it
    /// creates them. The price shown on the retry button comes from the cash-use table for the
    /// target level: type 0 shows the cash icon, and any other type shows the other currency icon.
    /// The skill sprites come from the skill's image name plus the level number. The text object
    /// and phase are set last, after m_bSuccess is known.
    /// </summary>
    public void SetData(contentsBase.T_stPlayerInfo stOrgPlayer, contentsBase.T_stPlayerInfo stTargetPlayer, ushort indexPlayerSKill, int iTargetLevel, int iSlotIndex, bool isSuccess)
    {
        if (!m_bInitialized)
        {
            InitializeUI();
        }

        ResetUI(iSlotIndex);


        if (stOrgPlayer != null)
        {
            // The left card shows the player before growth and the right card the target player. A
            // null argument leaves that card empty.
            m_objPlayerLeft.GetComponent<CreatePlayerInfoUI>().SetData(stOrgPlayer, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);
            appLog.Log("!!!!!" + stOrgPlayer.m_stPlayerInfoBasic.m_strPlayerName + ", " + (stTargetPlayer != null ? stTargetPlayer.m_stPlayerInfoBasic.m_strPlayerName : ""));
        }


        if (stTargetPlayer != null)
        {
             m_objPlayerRight.GetComponent<CreatePlayerInfoUI>().SetData(stTargetPlayer, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);
        }

        int MoneyValue = UIDefineInfo.GetCashUse(contentsBase.eCashUseType.eCashUseType_PlayerSkill_LevelUp, iTargetLevel, 0f, 0f, 0f);
		int MoneyType = UIDefineInfo.GetIsCashUse(contentsBase.eCashUseType.eCashUseType_PlayerSkill_LevelUp, iTargetLevel, 0f, 0f, 0f);
        m_lblOneMoreCash.text = UIDefineInfo.GetUIMoney(MoneyValue, true);
        m_sprOneMoreIcon.spriteName = MoneyType == 0 ? "Results_icon_cash" : "Results_icon_rmoney";

        contentsBase.hdPlayerSkillAbility playerSkillInfo = (contentsBase.hdPlayerSkillAbility)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_PlayerSkillAbility, indexPlayerSKill);

        m_sprSkillIcon.spriteName = playerSkillInfo.m_strImg;
        // The small card icon uses the same image name with "_Card" appended, and the level
        // sprites are picked by the target level number.
        m_sprSkillIconSmall.spriteName = playerSkillInfo.m_strImg + "_Card";

        int index = iTargetLevel;

        m_sprSkillLevel.spriteName = "Icon_Skill_Text_" + index;
        appLog.Log("m_sprSkillLevel sprite Name = " + m_sprSkillLevel.spriteName); 
        m_sprSkillLevelSmall.spriteName = "Icon_Skill_Text_Card_" + index;


        m_bSuccess = isSuccess;
        SetTextType(m_bSuccess);
        SetPhase(E_AnimPhase.Start);

        // Assigned after SetPhase(Start), but only phases 5 and 7 read the type, so it is in place
        // long before it is used.
        if (m_bSuccess)
        {
            m_eAnimType = E_AnimType.Type1_Coming;
        }
        else
        {
            m_eAnimType = E_AnimType.Type2_Dropping;
        }
    }

    /// <summary>
    /// Hands control back to DetailInfoAbilitySkill, but only once phase 6 has been reached. Clicks
    /// during the earlier phases are ignored.
    /// </summary>
    public void OnClick()
    {
        if (m_bClickable)
        {
            m_objParent.OnAnimFinshedAndClicked();
        }
    }
}
