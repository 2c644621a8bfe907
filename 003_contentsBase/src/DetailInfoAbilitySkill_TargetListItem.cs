/*
 * Fills one row of a target-player list with the player's year and name, a star grade, up to two
 * skill slots and a small player card built from a prefab. SetData is the entry point: on its
 * first call it runs InitializeUI, then fills each slot through SetSkillInfo or SetEmptySlot. A
 * slot's clickability comes either from the skills the caller's own player already has or from one
 * required skill index. Only ResetUI destroys the card, so a second SetData on the same row adds
 * another card and keeps a reference to the newest one only. ResetUI also clears the cached
 * skills.
 */
using UnityEngine;
using utilCommon;
using contentsBase;
using appCommon;
using appMgr;
using netCommon;

public class DetailInfoAbilitySkill_TargetListItem : MonoBehaviour
{
	public UILabel m_lblYearName;
	public UILabel[] m_lblSkillNameLevel = new UILabel[2];
	public UILabel[] m_lblSkillText = new UILabel[2];
	public UISprite[] m_sprCheck = new UISprite[2];
	public UISprite[] m_sprLogo = new UISprite[2];	// empty slot background
	public UISprite[] m_sprSkillIcon = new UISprite[2];
	public UISprite[] m_sprBG = new UISprite[2];	// normal & clicked BG
	public UISprite[] m_sprSKillLevel = new UISprite[2];
	public GameObject[] m_objSkillInfo = new GameObject[2];
	public GameObject m_objTotalAverage;
	/// <summary>
	/// Fetched in InitializeUI from m_objTotalAverage, so it stays null until SetData has run once.
	/// </summary>
	private TotalAverageStar10 m_scriptStars;

	private bool m_bInitialized = false;
	[HideInInspector]	public T_stPlayerInfo m_stPlayerInfo;
	private GameObject m_objPlayerInfo;

	/// <summary>
	/// Holds the skill shown in each slot, by slot index. SetSkillInfo writes it and ResetUI clears
	/// it.
	/// </summary>
	[HideInInspector]	public T_stPlayerSkill[] m_arrPlayerSkill = new T_stPlayerSkill[2];


	void Update()
	{
	}

	/// <summary>
	/// Shows the shared widgets and hides every per-slot widget, so each slot starts blank until
	/// SetSkillInfo or SetEmptySlot turns its parts back on. It also removes the child named
	/// obj_PlayerInfoSample, so the only card under the row is the one SetData creates.
	/// </summary>
	private void InitializeUI()
	{
		// Set common UI
		m_lblYearName.gameObject.SetActive(true);
		m_objTotalAverage.SetActive(true);
		m_scriptStars = m_objTotalAverage.GetComponent<TotalAverageStar10>();

		// Set skill slots

		for (int i = 0; i < 2; i++)
		{
			m_lblSkillNameLevel[i].gameObject.SetActive(false);
			m_lblSkillText[i].gameObject.SetActive(false);
			m_sprCheck[i].gameObject.SetActive(false);
			m_sprLogo[i].gameObject.SetActive(false);
			m_sprSkillIcon[i].gameObject.SetActive(false);
			m_sprSKillLevel[i].gameObject.SetActive(false);
			// The slot container stays active; its visible contents are switched one by one later.
			m_objSkillInfo[i].SetActive(true);
		}

		m_bInitialized = true;



		Transform trSample = transform.FindChild("obj_PlayerInfoSample");
		if (trSample != null)
			GameObject.DestroyObject(trSample.gameObject);
	}	

	// clear upon popping up
	public void ResetUI()
	{
		if (m_objPlayerInfo != null)
			GameObject.DestroyObject(m_objPlayerInfo);
		m_objPlayerInfo = null;

		for (int i = 0; i < m_arrPlayerSkill.Length; i++)
			m_arrPlayerSkill[i] = null;
	}

	/// <summary>
	/// Only shows or hides the check mark, and iInfoIndex must be 0 or 1. SetSkillInfo and
	/// SetEmptySlot both turn the mark off again.
	/// </summary>
	public void SetClicked(int iInfoIndex, bool bClicked)
	{
		m_sprCheck[iInfoIndex].gameObject.SetActive(bClicked);
	}

	/// <summary>
	/// Callers pass the slot's clickability as isBGDown_Normal. A clickable slot keeps depth 0 and
	/// z 1; a slot that can't be clicked raises its background to depth 5 at z -60.
	/// </summary>
	private void SetBGUpDown(int iInfoIndex, bool isBGDown_Normal)
	{
		Vector3 vUpDate = m_sprBG[iInfoIndex].transform.localPosition;
		if (isBGDown_Normal == false)
		{
			m_sprBG[iInfoIndex].depth = 5;
			vUpDate.z = -60f;
		}
		else
		{
			m_sprBG[iInfoIndex].depth = 0;
			vUpDate.z = 1f;
		}
		m_sprBG[iInfoIndex].transform.localPosition = vUpDate;
	}

	/// <summary>
	/// If the slot has no BoxCollider, it logs the index and returns, and the slot's click state
	/// stays unchanged.
	/// </summary>
	private void SetInfoClickable(int iInfoIndex, bool bClickable)
	{
		BoxCollider BoxColider = m_objSkillInfo[iInfoIndex].GetComponent<BoxCollider>();
		if (BoxColider == null)
		{
			appLog.LogError("SetInfoClickable : NO BOX COLLIDER at index " + iInfoIndex);
			return;
		}
		BoxColider.enabled = bClickable;
	}

	private void SetSkillInfo(T_stPlayerSkill stSkill, int iInfoIndex, bool bClickable)
	{
		// 스킬 인덱스에 따른 스킬 데이터 추출
		hdPlayerSkillAbility stSkillBaseData = (hdPlayerSkillAbility)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_PlayerSkillAbility, stSkill.m_indexPlayerSkill);
		// With no table record for the index, the slot keeps whatever it showed before and its
		// cache entry is not updated.
		if (stSkillBaseData == null)
		{
			appLog.LogError("SetSkillInfo : no skill data for index " + stSkill.m_indexPlayerSkill);
			return;
		}

		// 스킬 정보 입력
		m_lblSkillNameLevel[iInfoIndex].text = "Lv." + stSkill.m_bySkillLevel + " " + stSkillBaseData.m_strSkillName;
		m_lblSkillText[iInfoIndex].text = stSkillBaseData.m_strDesc;
		m_sprSkillIcon[iInfoIndex].spriteName = stSkillBaseData.m_strImg;
		m_sprSKillLevel[iInfoIndex].spriteName = "Icon_Skill_Text_" + stSkill.m_bySkillLevel;

		// 스킬 정보 활성화
		m_lblSkillNameLevel[iInfoIndex].gameObject.SetActive(true);
		m_lblSkillText[iInfoIndex].gameObject.SetActive(true);
		m_sprSkillIcon[iInfoIndex].gameObject.SetActive(true);
		m_sprSKillLevel[iInfoIndex].gameObject.SetActive(true);

		// 체크표시, 빈 슬롯 이미지 끄기
		m_sprCheck[iInfoIndex].gameObject.SetActive(false);
		m_sprLogo[iInfoIndex].gameObject.SetActive(false);

		// BG 토글, 스킬 정보 토글 활성화
		SetBGUpDown(iInfoIndex, bClickable);
		SetInfoClickable(iInfoIndex, bClickable);

		// 스킬 레벨 cache
		m_arrPlayerSkill[iInfoIndex] = stSkill;
	}

	private void SetEmptySlot(int iInfoIndex)
	{	
		// 스킬 정보 비활성화
		m_lblSkillNameLevel[iInfoIndex].gameObject.SetActive(false);
		m_lblSkillText[iInfoIndex].gameObject.SetActive(false);
		m_sprSkillIcon[iInfoIndex].gameObject.SetActive(false);

		// 체크표시 끄기, 빈 슬롯 이미지 켜기
		m_sprCheck[iInfoIndex].gameObject.SetActive(false);
		m_sprLogo[iInfoIndex].gameObject.SetActive(true);

		// BG 토글, 스킬 정보 토글 비활성화
		SetBGUpDown(iInfoIndex, true);
		SetInfoClickable(iInfoIndex, false);
	}

	/// <summary>
	/// Fills slots from the first two entries of the target's skill vector. With one entry, slot 1
	/// falls through to the trailing loop and is shown empty; entries past the second are ignored.
	/// A skill index of 0 marks an empty entry.
	/// </summary>
	public void SetData(T_stPlayerInfo stMyPlayerInfo, T_stPlayerInfo stTargetPlayerInfo, int iSpecificSkillOnly)
	{
		if (!m_bInitialized)
			InitializeUI();

		int iMaxSlot = 2;
		{
			int ii = 0;
			for (; ii < stTargetPlayerInfo.m_vecPlayerSkill.Length() && ii < iMaxSlot; ii++)
			{
				T_stPlayerSkill stSkill = (T_stPlayerSkill)stTargetPlayerInfo.m_vecPlayerSkill[ii];

				if (stSkill.m_indexPlayerSkill == 0)
					SetEmptySlot(ii);			// 빈 슬롯인 경우 빈 슬롯 표시
				else
				{
					// 내가 소유하지 않은 스킬인 경우 클릭 불가
					bool bClickable = true;
					// With iSpecificSkillOnly at 0, a slot is clickable only when the caller's
					// player lacks that skill index. Otherwise only the matching index is
					// clickable: with 7 required and target skills {7, 12}, slot 0 is clickable
					// and slot 1 is not.
					if (iSpecificSkillOnly == 0)
					{
						for (int si = 0; si < stMyPlayerInfo.m_vecPlayerSkill.Length(); si++)
						{
							T_stPlayerSkill stMyPlayerSkill = (T_stPlayerSkill)stMyPlayerInfo.m_vecPlayerSkill[si];

							if (stMyPlayerSkill.m_indexPlayerSkill == stSkill.m_indexPlayerSkill)
							{
								bClickable = false;
								break;
							}
						}
					}
					else	// skill mix
					{
						if (stSkill.m_indexPlayerSkill != iSpecificSkillOnly)
							bClickable = false;
					}

					SetSkillInfo(stSkill, ii, bClickable);		// 스킬정보 표시
				}
			}

			for (; ii < iMaxSlot; ii++)
				SetEmptySlot(ii);
		}

		// The year comes first, followed by an apostrophe and a space: year 98 gives "98' " and
		// then the player name.
		m_lblYearName.text = stTargetPlayerInfo.m_wYear + "\' " +
							 stTargetPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName;
		
		m_scriptStars.SetTotalAverage(PlayerFunction.GetPlayerGrade(stTargetPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility), false);

		// 선수 정보 창 생성
		GameObject objPfb = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("obj_PlayerInfo", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		// The prefab is added as a child of this row, so it moves with the row and is destroyed in
		// ResetUI.
		m_objPlayerInfo = NGUITools.AddChild(gameObject, objPfb);

		m_objPlayerInfo.transform.localPosition = new Vector3(20f, -16f, -10f);	// 원하는 모습으로 초기화
		m_objPlayerInfo.transform.localScale = new Vector3(
			0.4f
			, 0.4f
			, 1f);	// 원하는 사이즈로 초기화

		CreatePlayerInfoUI scriptInfo = m_objPlayerInfo.GetComponent<CreatePlayerInfoUI>();
		scriptInfo.SetData(stTargetPlayerInfo, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);

		AutoRelocator scriptRelocator = m_objPlayerInfo.AddComponent<AutoRelocator>();
		scriptRelocator.m_eRelocateType = AutoRelocator.E_RelocateType.FixedSizeChildCenter;

		// Disabling the card's collider stops clicks from reaching the card itself.
		BoxCollider boxCollider = m_objPlayerInfo.GetComponent<BoxCollider>();
		if (boxCollider != null)
			boxCollider.enabled = false;				// clicking ability off

		m_stPlayerInfo = stTargetPlayerInfo;
	}
}
