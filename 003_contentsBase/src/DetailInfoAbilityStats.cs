/*
 * Builds and animates the ability-stat panel of a player detail view. It lays out one title item
 * per stat in a two-column grid cloned from a template, and each item has a level badge, a percent
 * label, a plus button and three stacked exp bars (basic, add, bonus). SetData loads the player's
 * ability record, reads the level cap from table data and clones the items. When TutoringMgr
 * reports a finished tutoring, the panel then runs in phases held in eOrderType: BASIC draws the
 * exp from before tutoring, ADD animates the gained exp level by level with iTween, and BONUS adds
 * the bonus exp on top. CheckNextAni leads from the tutoring animation to the perfect animation or
 * the ADD pass, the last MEN fill leads to the bonus animation, and BonusAniAfter starts the BONUS
 * pass. Each SetTypeObject call rebinds shared sprite and value fields to one title, so per-type
 * gauge fields and five-slot flag arrays (GK 0, ATK 1, DEF 2, PHY 3, MEN 4) carry what later
 * passes and tween callbacks need.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using netCommon;
using utilCommon;
using appCommon;
using contentsBase;
using dataCommon;
using appMgr;


/// <summary>
/// iTween and NGUI tween callbacks reach methods of this component by name strings given in
/// AddGaugeUpAni and BonusFinalAni, so renaming the Change*, Check* or BonusAniAfter methods breaks
/// those callbacks without a compile error.
/// </summary>
public class DetailInfoAbilityStats : MonoBehaviour
{
	/// <summary>
	/// Phases of the after-tutoring display, in the order the sequence runs them.
	/// </summary>
	public enum eORDERTYPE
	{
		BASIC		= 0,
		ADD			= 1,
		BONUS		= 2,
	}
	/// <summary>
	/// Current phase for every title. SetTypeObject uses it to choose which bar a type's tweens
	/// drive, and SetPercentLabel uses it to choose which exp value and table row give the percent.
	/// It is set before each loop over all titles, never for a single title.
	/// </summary>
	public eORDERTYPE   eOrderType;

	/// <summary>
	/// Shown only for goalkeepers, whose first grid row holds a single title.
	/// </summary>
	public GameObject	gobLogo;
	/// <summary>
	/// Template cloned for every title and origin of the grid positions. SetData destroys it after
	/// the last clone, so AddTitleItem needs it still alive.
	/// </summary>
	public GameObject	gobBasicItem;

	/// <summary>
	/// Grid slot of the next title. Even slots go to the left column and odd slots to the right,
	/// and each pair sits one row lower than the previous pair.
	/// </summary>
	private float		m_fTitleCount	= 0f;
	/// <summary>
	/// Column spacing; m_fCellY below is the row spacing.
	/// </summary>
	private float		m_fCellX		= 329f;
	private float		m_fCellY		= 245f;

	/// <summary>
	/// Full bar width after the width expansion. SetBasicGauge and SetAniGauge compute it, and
	/// SetBonusAniGauge reuses the last value without recomputing it.
	/// </summary>
	private float       fGaugeFullSize  = 0f;

	/// <summary>
	/// Goalkeeper flag copied from the open PlayerDetailInfo UI; it selects the title layout in
	/// SetData.
	/// </summary>
	private bool		bGK = false;

	private T_stPlayerInfo		PlayerData		= new T_stPlayerInfo();
	/// <summary>
	/// Ability record found by SetPlayerData. It supplies the after-tutoring stat values, exp and
	/// point counts that SetPlusBtnCheck and SetTypeObject read.
	/// </summary>
	private T_stPlayerAbilityExpand	PlayerAbility	= new T_stPlayerAbilityExpand();

	/// <summary>
	/// m_listComStatsTitle and m_listStatsType are parallel lists: index i of one belongs to index
	/// i of the other, so every pass walks both with the same index.
	/// </summary>
	public List<DetailInfoAbilityStatsTitle>				m_listComStatsTitle		= new List<DetailInfoAbilityStatsTitle>();
	public List<DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType>	m_listStatsType	= new List<DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType>();

	public DetailInfoTop	csDetailInfoTop;
	public GameObject		gobTutoringAni;
	public GameObject		gobPerfectAni;
	public GameObject		gobBonusAni;
	public GameObject       gobPerfectLabel;
	public GameObject       gobPerfectLightSpr;
	public GameObject       gobPerfectLightSpr2;
	public GameObject       gobPerfectLineMove;
	public GameObject       gobBonusLabel;
	public GameObject       gobBonusBGLightSpr;
	public GameObject       gobBonusLightSpr;
	public GameObject       gobBonusLightSpr2;
	public GameObject       gobBonusLightSpr3;
	/// <summary>
	/// Enabled when the tutoring animation starts and disabled when the ADD or BONUS sequence ends.
	/// </summary>
	public GameObject		gobBoxCollider;

	/// <summary>
	/// Source of the width expansion factor applied to GaugeFullSize.
	/// </summary>
	public AutoRelocator	csAutoRelocator;

	//ability
	private bool    isableAbility           = false;

	private int     iMaxExperienceLevel     = 0;
	private int     iMaxExp                 = 0;
	/// <summary>
	/// Level cap for ability expansion: the row count of the ability-expand table, limited to 10.
	/// Every "at max" test in this class compares against it.
	/// </summary>
	private int     iMaxLevel               = 0;

	/// <summary>
	/// Base bar width before expansion. EXP_MAX_GAUGE below mirrors the expanded width and bounds
	/// stacked bar widths in SetBonusAniGauge.
	/// </summary>
	public float    GaugeFullSize           = 226f;
	private float   EXP_MAX_GAUGE           = 226f;
	/// <summary>
	/// MaxPosition is where the level badge sits in its max style, and OriPosition is its normal
	/// place. Both are derived in SetTypeObject.
	/// </summary>
	public Vector3  MaxPosition             = new Vector3();
	public Vector3	OriPosition				= new Vector3();

	/// <summary>
	/// Levels before and after tutoring for the title bound last by SetTypeObject.
	/// </summary>
	private int     iOriAbilityLv           = 0;
	private int     iAfterAbilityLv         = 0;

	/// <summary>
	/// Exp before, exp after, bonus exp and expected exp for the bound title. All are reloaded on
	/// each SetTypeObject call.
	/// </summary>
	private float   fOriAbilityExp          = 0f;
	private float   fAfterAbilityExp        = 0f;
	private float   fBonusAbilityExp        = 0f;
	private float   fExpectAbilityExp       = 0f;

	/// <summary>
	/// Sprites of the title bound last. Each SetTypeObject call overwrites them, so they describe
	/// only one title at a time.
	/// </summary>
	private UISprite    spr_BasicGauge      = null;
	private UISprite    spr_AddGauge        = null;
	private UISprite    spr_BonusGauge      = null;
	private UISprite    spr_AbilityLv       = null;
	private UISprite    spr_AbilityLvBox    = null;
	private UISprite    spr_AbilityFontPlus = null;
	private UILabel     lbl_AbilityPercent  = null;

	/// <summary>
	/// Set in the BASIC pass when a type's original level already reached iMaxLevel. The ADD and
	/// BONUS passes then skip animating that type.
	/// </summary>
	private bool[]      isAbilityExpandMaxLevel = new bool[5]   { false,false,false,false,false };
	/// <summary>
	/// Set in the ADD pass after a level-up whose after exp does not exceed the bonus exp. The
	/// gauge then uses the after level's own row, one fewer full fill plays, and SetPercentLabel
	/// picks the same row.
	/// </summary>
	private bool[]      isGaugeError            = new bool[5]   { false,false,false,false,false };
	/// <summary>
	/// True when the type leveled up in the ADD pass. Check*BasicGauge then hides the old basic bar
	/// once the new fill has faded in.
	/// </summary>
	private bool[]      isLevelCheck            = new bool[5]   { false,false,false,false,false };

	/// <summary>
	/// Bar that each type's tweens drive. It is kept per type because the iTween callbacks run
	/// after the shared sprite fields have moved on to other titles.
	/// </summary>
	private GameObject  gobAtkAddGauge          = null;
	private GameObject  gobDefAddGauge          = null;
	private GameObject  gobGkAddGauge           = null;
	private GameObject  gobPhyAddGauge          = null;
	private GameObject  gobMenAddGauge          = null;

	/// <summary>
	/// Basic bar of each type, hidden by Check*BasicGauge after a level-up fill.
	/// </summary>
	private GameObject  gobAtkBasicGauge       = null;
	private GameObject  gobDefBasicGauge       = null;
	private GameObject  gobGkBasicGauge        = null;
	private GameObject  gobPhyBasicGauge       = null;
	private GameObject  gobMenBasicGauge       = null;

	private bool        isBonusExp              = false;

	/// <summary>
	/// Stores the player, reads the goalkeeper flag, resets the flag arrays and looks up the
	/// ability record. It tries the player table first and the transfer-market table second;
	/// isableAbility ends true only when one of them has the player's serial.
	/// </summary>
	public void SetPlayerData(T_stPlayerInfo pPlayerData)
	{
		PlayerData				= pPlayerData;

		bGK						= utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>().m_bIsGK;

		// Writes into the TutoringMgr holder that SetData replaced just before calling this
		// method.
		utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats.serialPlayer = pPlayerData.m_stPlayerInfoBasic.m_serialPlayer;

		// Fresh arrays, so flags left over from a previous player do not affect this one.
		isLevelCheck = new bool[5] { false, false, false, false, false };
		isAbilityExpandMaxLevel = new bool[5] { false, false, false, false, false };
		isGaugeError = new bool[5] { false, false, false, false, false };

		// Both tables are read at key 0. The market object may be null, which the branch below
		// checks before using it.
		appCommon.appDataPlayer _Player = (appCommon.appDataPlayer)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0L);
		appCommon.appDataTransferMarket _Market = (appCommon.appDataTransferMarket)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0L);	//캐시 유저 정보 가져오기 위함.

		// isableAbility tells all later code whether PlayerAbility holds a found record. Every
		// gauge, label and plus-button path checks it first.
		if (!_Player.DicPlayerAbilityInfo.TryGetValue(pPlayerData.m_stPlayerInfoBasic.m_serialPlayer, out PlayerAbility))
		{
			isableAbility = false;

			if (_Market != null)
			{
				//캐시 유저
				if (_Market.m_dicPlayerAbilityInfo.TryGetValue(pPlayerData.m_stPlayerInfoBasic.m_serialPlayer, out PlayerAbility))
				{
					PlayerAbility = _Market.m_dicPlayerAbilityInfo[pPlayerData.m_stPlayerInfoBasic.m_serialPlayer];
					isableAbility = true;
				}
				else
				{
					isableAbility = false;
				}
            } else {
                isableAbility = false;
            }
		}
		else
		{
			isableAbility = true;
		}
	}

	/// <summary>
	/// Entry point. It replaces the tutoring snapshot holder, loads the player and the level cap,
	/// then builds the titles. Goalkeepers get GK alone in row one and PHY, MEN in row two; field
	/// players get ATK, DEF, PHY and MEN in slots 0 to 3.
	/// </summary>
	public void SetData(T_stPlayerInfo pPlayerData)
	{
		utilSingleTon<TutoringMgr>.Instance.m_OriDetailAbilityStats = new TutoringMgr.spPlayerAbilityStats();
		// Only the type list is cleared here; titles and m_fTitleCount keep their contents.
		m_listStatsType.Clear();

		SetPlayerData(pPlayerData);
		// Must run before the titles are built, because AddTitleItem can trigger the BASIC pass,
		// which compares levels against iMaxLevel.
		SetMaxLevel();

		if (bGK == true) {
			gobLogo.SetActive(true);

			AddTitleItem(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.GK, pPlayerData);
			// Skips grid slot 1, leaving the right cell of the first row empty. AddTitleItem
			// already raised the count to 1, so after this it is 2, and PHY lands in slot 2 and
			// MEN in slot 3.
			++m_fTitleCount;

			AddTitleItem(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.PHY, pPlayerData);
			AddTitleItem(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.MEN, pPlayerData);
		} else {
			gobLogo.SetActive(false);

			AddTitleItem(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.ATK, pPlayerData);
			AddTitleItem(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.DEF, pPlayerData);
			AddTitleItem(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.PHY, pPlayerData);
			AddTitleItem(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.MEN, pPlayerData);
		}
		// The template goes only after the last clone, since every AddTitleItem copies it and
		// reads its position.
		DestroyImmediate(gobBasicItem);
	}

	/// <summary>
	/// Clones the template as a child, names it by type number, places it in the grid, fills it,
	/// sets its plus button and records it in both lists. For slot 3 with spacing 329 and 245, the
	/// offset from the template is (+329, -245).
	/// </summary>
	private void AddTitleItem(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType type, T_stPlayerInfo pPlayerData)
	{
		GameObject gobStatsTitleItem		= NGUITools.AddChild(gameObject, gobBasicItem);

		DetailInfoAbilityStatsTitle com		= gobStatsTitleItem.GetComponent<DetailInfoAbilityStatsTitle>();

		// D2 pads the type's numeric value to two digits in the object name.
		gobStatsTitleItem.name				= string.Format("gobAbilityStatType_{0:D2}", (int)type);

		Vector3 move						= gobBasicItem.transform.localPosition;
		// Slot % 2 picks the column, and the integer part of slot / 2 picks the row, which is
		// subtracted because rows go downward.
		move.x								+= (m_fCellX * (m_fTitleCount%2));
		move.y								-= (m_fCellY * (int)(m_fTitleCount/2f));

		gobStatsTitleItem.transform.localPosition = move;

		com.SetData(type, pPlayerData);
		SetPlusBtnCheck(type, com);

        m_listComStatsTitle.Add(com);
        m_listStatsType.Add(type);

        m_fTitleCount               += 1;

        // Both layouts reach a count of 4 exactly on their last title, so this runs once per build
        // with every title present. It starts the tutoring animation and draws all titles in the
        // BASIC phase.
        if (m_fTitleCount == 4 && utilSingleTon<TutoringMgr>.Instance.isTutoringAfter)
		{
			TutoringAni();

			eOrderType = eORDERTYPE.BASIC;

			for (int i = 0; i < m_listComStatsTitle.Count; ++i)
			{
				SetTypeObject(m_listStatsType[i], m_listComStatsTitle[i]);
			}
		}
	}

	/// <summary>
	/// Enables the collider and the tutoring animation and rewinds the scale and alpha tweens of
	/// the animation's first child so they play from the start.
	/// </summary>
	private void TutoringAni()
	{
		gobBoxCollider.SetActive(true);

		// Clearing the flag keeps a later build from replaying the tutoring sequence.
		if(utilSingleTon<TutoringMgr>.Instance.isTutoringAfter) utilSingleTon<TutoringMgr>.Instance.isTutoringAfter = false;

		gobTutoringAni.SetActive(true);
		GameObject gobAniChild = gobTutoringAni.transform.GetChild(0).gameObject;
		if (null != gobAniChild)
		{
			gobAniChild.GetComponent<TweenScale>().Reset();
			gobAniChild.GetComponent<TweenAlpha>().Reset();
		}
	}

	/// <summary>
	/// Ends the tutoring animation and branches. With the perfect flag set, the perfect animation
	/// plays; otherwise every title is redrawn in the ADD phase.
	/// </summary>
	private void CheckNextAni()
	{
		gobTutoringAni.SetActive(false);

		if (utilSingleTon<TutoringMgr>.Instance.isTutoringPerpect)
		{
			SetPerfectAni();
		}
		else
		{
			eOrderType = eORDERTYPE.ADD;

			for (int i = 0; i < m_listComStatsTitle.Count; ++i)
			{
				SetTypeObject(m_listStatsType[i], m_listComStatsTitle[i]);
			}
		}
	}

	/// <summary>
	/// Reads level limits from base data by counting table rows. With 12 ability-expand rows, for
	/// example, iMaxLevel ends at 10 because of the cap below.
	/// </summary>
	public void SetMaxLevel()
	{
		iMaxExperienceLevel     = 0;
		iMaxExp                 = 0;
		iMaxLevel               = 0;

		// Reset here; SetBasicGauge and SetAniGauge compute the real width later.
		fGaugeFullSize          = 0;

		dataLinkBase exp_data   = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_PlayerExp);
		IList<IBaseData> exp_linked = exp_data.GetLinked();
		// The row count of the exp table is taken as the top experience level, and iMaxExp is read
		// from the row whose index is count - 1.
		foreach (IBaseData linked in exp_linked)
		{
			iMaxExperienceLevel++;
		}

		foreach (IBaseData linked in exp_linked)
		{
			hdPlayerExp hdPlayerExpData = (hdPlayerExp)linked;
			if (linked.GetIndex() == (iMaxExperienceLevel-1))
			{
				iMaxExp = hdPlayerExpData.m_nExpValue;
			}
		}

        // Each row of the ability-expand table counts as one level.
        dataLinkBase ability_data   = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_AbilExpand);
        IList<IBaseData> ability_linked = ability_data.GetLinked();
        foreach (IBaseData linked in ability_linked)
        {
            iMaxLevel++;
        }

        if (iMaxLevel > 10) iMaxLevel = 10; //10렙까지만 나와야한다함 2018년 06월 07일
    }

	/// <summary>
	/// Sets the plus button's y to 13. The button shows bright with the s sprite only when ability
	/// data exists and the type's point field is above zero; in every other case it is dimmed to
	/// alpha 30 with the s02 sprite.
	/// </summary>
	public void SetPlusBtnCheck(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType type, DetailInfoAbilityStatsTitle com)
	{
		com.spr_Plus.transform.localPosition = new Vector3(com.spr_Plus.transform.localPosition.x, 13, com.spr_Plus.transform.localPosition.z);
		switch (type)
		{
			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.ATK:		//공격
				
				if (!isableAbility)
				{
					com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
					com.spr_Plus.color = new Color32(255, 255, 255, 30);
				}
				else
				{
					if (0 < PlayerAbility.ab_att_Point)
					{
						com.spr_Plus.color = new Color32(255, 255, 255, 255);
                        com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s";
					}
					else
					{
						com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
						com.spr_Plus.color = new Color32(255, 255, 255, 30);
					}
				}
				break;

			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.DEF:		//수비
				
				if (!isableAbility)
				{
					com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
					com.spr_Plus.color = new Color32(255, 255, 255, 30);
				}
				else
				{
					if (0 < PlayerAbility.ab_def_Point)
					{
						com.spr_Plus.color = new Color32(255, 255, 255, 255);
						com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s";
					}
					else
					{
						com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
						com.spr_Plus.color = new Color32(255, 255, 255, 30);
					}
				}
				break;

			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.GK:		//GK
				
				if (!isableAbility)
				{
					com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
					com.spr_Plus.color = new Color32(255, 255, 255, 30);
				}
				else
				{
					if (0 < PlayerAbility.ab_gk_Point)
					{
						com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s";
						com.spr_Plus.color = new Color32(255, 255, 255, 255);
					}
					else
					{
						com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
						com.spr_Plus.color = new Color32(255, 255, 255, 30);
					}
				}
				break;
			
			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.PHY:		//피지컬
				
				if (!isableAbility)
				{
					com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
					com.spr_Plus.color = new Color32(255, 255, 255, 30);
				}
				else
				{
					if (0 < PlayerAbility.ab_phy_Point)
					{
						com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s";
						com.spr_Plus.color = new Color32(255, 255, 255, 255);
					}
					else
					{
						com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
						com.spr_Plus.color = new Color32(255, 255, 255, 30);
					}
				}
				break;

			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.MEN:		//멘탈
				
				if (!isableAbility)
				{
					com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
					com.spr_Plus.color = new Color32(255, 255, 255, 30);
				}
				else
				{
					if (0 < PlayerAbility.ab_men_Point)
					{
						com.spr_Plus.color = new Color32(255, 255, 255, 255);
                        com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s";
					}
					else
					{
						com.spr_Plus.color = new Color32(255, 255, 255, 30);
						com.spr_PlusBGBtn.spriteName = "Tutoring_btnPlus_s02";
					}
				}
				break;
		}
	}

	/// <summary>
	/// Binds one title's sprites and values into the shared fields and then draws it for the
	/// current phase. It loads the before values from the TutoringMgr snapshot, the after values
	/// from PlayerAbility and the bonus from TutoringMgr, and records which bars the type's tweens
	/// will use.
	/// </summary>
	public void SetTypeObject(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType type, DetailInfoAbilityStatsTitle com)
	{
		spr_BasicGauge      = com.sprStatsTypeGauge;
		spr_AddGauge        = com.sprStatsTypeAddGauge;
		spr_BonusGauge		= com.sprStatsTypeBonusGauge;
		lbl_AbilityPercent  = com.lblAbilityPercent;
		spr_AbilityLv       = com.sprAbilityLv;
		spr_AbilityLvBox	= com.sprAbilityLvBox;
		spr_AbilityFontPlus = com.sprAbilityFontPlus;

		// OriPosition is captured from the first title bound while its x is still 0 and then
		// reused for all titles. MaxPosition is 16 left of it and 3 below it, so (100, 20) gives
		// (84, 17).
		MaxPosition = new Vector3();
		if (OriPosition.x == 0f)
		{
			OriPosition = spr_AbilityLv.transform.localPosition;
		}
		MaxPosition.x = OriPosition.x - 16f;
		MaxPosition.y = OriPosition.y - 3f;

		switch (type)
		{
			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.ATK:		//공격
				
				iOriAbilityLv   = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Atk_Lv;
				fOriAbilityExp  = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Atk_exp;

				// The after level is the sum of six sub-stat values plus the point count; for
				// example, 1+0+2+0+0+0 with 1 point gives 4.
				iAfterAbilityLv = (PlayerAbility.ab_att_Cross + PlayerAbility.ab_att_Dribble + PlayerAbility.ab_att_OffTheBall +
									PlayerAbility.ab_att_Pass + PlayerAbility.ab_att_Shoot + PlayerAbility.ab_att_Touch + PlayerAbility.ab_att_Point);

				fAfterAbilityExp= PlayerAbility.ab_att_Exp;
				fBonusAbilityExp = utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.ab_BAtk_Exp;
				fExpectAbilityExp   = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Atk_AfterExp;

				gobAtkBasicGauge   = spr_BasicGauge.gameObject;

				// ADD animates the add bar, BONUS animates the bonus bar, and BASIC points the add
				// field at the basic bar, which that phase does not animate.
				if(eOrderType == eORDERTYPE.ADD)
				{
					gobAtkAddGauge  = spr_AddGauge.gameObject;
				}
				else if(eOrderType == eORDERTYPE.BONUS)
				{
					gobAtkAddGauge  = spr_BonusGauge.gameObject;
				}
				else
				{
					// Only the BASIC pass sets this max-level flag, and the ADD and BONUS passes
					// read it. BASIC must therefore run first for the same player.
					if(iMaxLevel <= iOriAbilityLv) isAbilityExpandMaxLevel[1] = true;

					gobAtkAddGauge  = spr_BasicGauge.gameObject;
				}
				break;

			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.DEF:		//수비
				
				iOriAbilityLv   = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Def_Lv;
				fOriAbilityExp  = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Def_exp;

				iAfterAbilityLv = (PlayerAbility.ab_def_Concentration + PlayerAbility.ab_def_Intercept + PlayerAbility.ab_def_Marking +
									PlayerAbility.ab_def_Positioning + PlayerAbility.ab_def_Pressure + PlayerAbility.ab_def_Tackle + PlayerAbility.ab_def_Point);

				fAfterAbilityExp= PlayerAbility.ab_def_Exp;
				fBonusAbilityExp = utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.ab_BDef_Exp;
				fExpectAbilityExp   = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Def_AfterExp;

				gobDefBasicGauge   = spr_BasicGauge.gameObject;

				if (eOrderType == eORDERTYPE.ADD)
				{
					gobDefAddGauge  = spr_AddGauge.gameObject;
				}
				else if (eOrderType == eORDERTYPE.BONUS)
				{
					gobDefAddGauge  = spr_BonusGauge.gameObject;
				}
				else
				{
					// DEF uses slot 2; GK, PHY and MEN below use slots 0, 3 and 4 in the same way.
					if (iMaxLevel <= iOriAbilityLv) isAbilityExpandMaxLevel[2] = true;

					gobDefAddGauge  = spr_BasicGauge.gameObject;
				}
				break;

			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.GK:		//GK
				
				iOriAbilityLv   = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Gk_Lv;
				fOriAbilityExp  = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Gk_exp;
				
				iAfterAbilityLv =
                    (PlayerAbility.ab_gk_ArialAbility + PlayerAbility.ab_gk_Command + PlayerAbility.ab_gk_GoalKick + 
                     PlayerAbility.ab_gk_Handling + PlayerAbility.ab_gk_OneOnOne + PlayerAbility.ab_gk_Reflex + PlayerAbility.ab_gk_Point);

				fAfterAbilityExp= PlayerAbility.ab_gk_Exp;
				fBonusAbilityExp = utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.ab_BGk_Exp;
				fExpectAbilityExp   = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Gk_AfterExp;

				gobGkBasicGauge    = spr_BasicGauge.gameObject;

				if (eOrderType == eORDERTYPE.ADD)
				{
					gobGkAddGauge   = spr_AddGauge.gameObject;
				}
				else if (eOrderType == eORDERTYPE.BONUS)
				{
					gobGkAddGauge   = spr_BonusGauge.gameObject;
				}
				else
				{
					if (iMaxLevel <= iOriAbilityLv) isAbilityExpandMaxLevel[0] = true;

					gobGkAddGauge   = spr_BasicGauge.gameObject;
				}
				break;
			
			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.PHY:		//피지컬
				
				iOriAbilityLv   = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Phy_Lv;
				fOriAbilityExp  = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Phy_exp;
				
				iAfterAbilityLv = (PlayerAbility.ab_phy_Accel + PlayerAbility.ab_phy_Agility + PlayerAbility.ab_phy_Balance + 
                                   PlayerAbility.ab_phy_Jump + PlayerAbility.ab_phy_Speed + PlayerAbility.ab_phy_Stamina + PlayerAbility.ab_phy_Point);

				fAfterAbilityExp= PlayerAbility.ab_phy_Exp;
				fBonusAbilityExp = utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.ab_BPhy_Exp;
				fExpectAbilityExp   = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Phy_AfterExp;

				gobPhyBasicGauge   = spr_BasicGauge.gameObject;

				if (eOrderType == eORDERTYPE.ADD)
				{
					gobPhyAddGauge  = spr_AddGauge.gameObject;
				}
				else if (eOrderType == eORDERTYPE.BONUS)
				{
					gobPhyAddGauge  = spr_BonusGauge.gameObject;
				}
				else
				{
					if (iMaxLevel <= iOriAbilityLv) isAbilityExpandMaxLevel[3] = true;

					gobPhyAddGauge  = spr_BasicGauge.gameObject;
				}
				break;

			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.MEN:		//멘탈
				
				iOriAbilityLv   = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Men_Lv;
				fOriAbilityExp  = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Men_exp;

				iAfterAbilityLv = (PlayerAbility.ab_men_Aggressive + PlayerAbility.ab_men_Creativity + PlayerAbility.ab_men_Decision + 
                                   PlayerAbility.ab_men_Determination + PlayerAbility.ab_men_Influence + PlayerAbility.ab_men_Vision + PlayerAbility.ab_men_Point);

				fAfterAbilityExp= PlayerAbility.ab_men_Exp;
				fBonusAbilityExp = utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.ab_BMen_Exp;
				fExpectAbilityExp   = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Men_AfterExp;

				gobMenBasicGauge   = spr_BasicGauge.gameObject;

				if (eOrderType == eORDERTYPE.ADD)
				{
					gobMenAddGauge  = spr_AddGauge.gameObject;
				}
				else if (eOrderType == eORDERTYPE.BONUS)
				{
					gobMenAddGauge  = spr_BonusGauge.gameObject;
				}
				else
				{
					if (iMaxLevel <= iOriAbilityLv) isAbilityExpandMaxLevel[4] = true;

					gobMenAddGauge  = spr_BasicGauge.gameObject;
				}
				break;
		}

		// The phase decides between a static draw, the gained-exp animation and the bonus
		// animation.
		switch(eOrderType)
		{
			case eORDERTYPE.BASIC:
				SetBasicGauge(type);
				break;

			case eORDERTYPE.ADD:
				SetAniGauge(type);
				break;

			case eORDERTYPE.BONUS:
				SetBonusAniGauge(type);
				break;
		}
	}

	/// <summary>
	/// Draws the state before tutoring with no animation: one basic bar filled to the original exp
	/// of the next level, or a full max-style badge when the original level is already at the cap.
	/// </summary>
	private void SetBasicGauge(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType type)
	{
		float fScale = csAutoRelocator.m_fWidthExpansion;
		// A factor of 0 means no expansion. With a factor of 1.2 the bar is 226 × 1.2 = 271.2
		// wide.
		if (fScale != 0) fGaugeFullSize = (GaugeFullSize * fScale);
		else fGaugeFullSize = GaugeFullSize;

        EXP_MAX_GAUGE = fGaugeFullSize;

        // All three bars start hidden and the basic bar is moved to y 11, so only the bars shown
        // below appear.
        spr_BasicGauge.gameObject.SetActive(false);
        spr_AddGauge.gameObject.SetActive(false);
		spr_BonusGauge.gameObject.SetActive(false);
		spr_BasicGauge.transform.localPosition = new Vector3(spr_BasicGauge.transform.localPosition.x, 11, spr_BasicGauge.transform.localPosition.z);
        Vector3 barScale            = new Vector3();
        float barExp                = 0f;
        int barNeedExp              = 0;
        hdAbilExpand hdData         = new hdAbilExpand();
		float fBarRatio             = 0.0f;

		// 길이 확장

		if (!isableAbility)
		{
			// Without ability data the label method hides the bars and shows level 0.
			SetPercentLabel(type);
		}
		else
		{
			spr_BasicGauge.gameObject.SetActive(true);

			// iMaxLevel < lv + 1 means the original level is at or above the cap, so the badge
			// switches to the red max style and the label to 100%.
			if (iMaxLevel < (iOriAbilityLv + 1))
			{
				lbl_AbilityPercent.gameObject.SetActive(true);
				lbl_AbilityPercent.text = "100%";

				spr_AbilityFontPlus.gameObject.SetActive(false);
				spr_AbilityLv.spriteName            = utilSingleTon<TutoringMgr>.Instance.GetLevelSpriteName(iMaxLevel);
				spr_AbilityLvBox.spriteName		    = utilSingleTon<TutoringMgr>.Instance.GetLevelBoxSpriteName(1, iMaxLevel);
				spr_AbilityFontPlus.spriteName      = utilSingleTon<TutoringMgr>.Instance.GetPlusSpriteName(iMaxLevel); 

				spr_AbilityLv.transform.localScale      = new Vector3(34, 12, 0);
				spr_AbilityLv.color                     = new Color32(255, 0, 0, 255);
				spr_AbilityLv.transform.localPosition   = new Vector3(MaxPosition.x, MaxPosition.y, spr_AbilityLv.transform.localPosition.z);

				barScale    = spr_BasicGauge.transform.localScale;
				barScale.x  = fGaugeFullSize;
			}
			else
			{
                spr_AbilityLv.transform.localPosition   = new Vector3(OriPosition.x, OriPosition.y, spr_AbilityLv.transform.localPosition.z);

                barExp  = fOriAbilityExp;

                // The need comes from the row of the next level. With 150 exp, a need of 300 and a
                // width of 226, the bar becomes 113 wide.
                hdData = (hdAbilExpand)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)(iOriAbilityLv + 1));
                barNeedExp = hdData.m_nNeedExp;

                fBarRatio = barExp / barNeedExp;
                if (fBarRatio > 1f)
                {
                    fBarRatio = 1f;
                }

                barScale = spr_BasicGauge.transform.localScale;
				barScale.x = (fGaugeFullSize * fBarRatio);
                // A zero-width bar is hidden instead of being drawn empty.
                spr_BasicGauge.gameObject.SetActive((barScale.x > 0));
                spr_BasicGauge.transform.localScale = barScale;

                SetPercentLabel(type, iOriAbilityLv);
			}
		}
	}

	/// <summary>
	/// Clears the perfect flag so the animation plays once, then rewinds each tween before enabling
	/// it so the label and the first light play from the beginning.
	/// </summary>
	private void SetPerfectAni()
	{
		if (utilSingleTon<TutoringMgr>.Instance.isTutoringPerpect)
		{
			utilSingleTon<TutoringMgr>.Instance.isTutoringPerpect = false;
		}

		if(!gobPerfectAni.activeSelf) gobPerfectAni.SetActive(true);

		gobPerfectLabel.GetComponent<TweenAlpha>().Reset();
		gobPerfectLabel.GetComponent<TweenScale>().Reset();
		gobPerfectLabel.GetComponent<TweenRotation>().Reset();

		gobPerfectLightSpr.GetComponent<TweenAlpha>().Reset();
		gobPerfectLightSpr.GetComponent<TweenScale>().Reset();

		gobPerfectLabel.SetActive(true);
		gobPerfectLightSpr.SetActive(true);

		gobPerfectLabel.GetComponent<TweenAlpha>().enabled = true;
		gobPerfectLabel.GetComponent<TweenScale>().enabled = true;
		gobPerfectLabel.GetComponent<TweenRotation>().enabled = true;

		gobPerfectLightSpr.GetComponent<TweenAlpha>().enabled = true;
		gobPerfectLightSpr.GetComponent<TweenScale>().enabled = true;
	}

	/// <summary>
	/// Replaces the first light with the second and starts its alpha and rotation tweens from the
	/// beginning.
	/// </summary>
	private void SetPerfectLightAni()
	{
		gobPerfectLightSpr.SetActive(false);

		gobPerfectLightSpr2.GetComponent<TweenAlpha>().Reset();
		gobPerfectLightSpr2.GetComponent<TweenRotation>().Reset();

		gobPerfectLightSpr2.SetActive(true);

		gobPerfectLightSpr2.GetComponent<TweenAlpha>().enabled = true;
		gobPerfectLightSpr2.GetComponent<TweenRotation>().enabled = true;
	}

	/// <summary>
	/// Shows the line object, adds a UIDirection if it has none, sets the starting clip window and
	/// speed, and routes each update of it to PerfectFinalAniMove.
	/// </summary>
	private void PerfectFinalAni()
	{
		if(!gobPerfectLineMove.activeSelf) gobPerfectLineMove.SetActive(true);

		if(null == gobPerfectLineMove.GetComponent<UIDirection>())
		{
			gobPerfectLineMove.AddComponent<UIDirection>();
		}

		gobPerfectLineMove.GetComponent<UIPanel>().clipRange = new Vector4(120, -141.1f, 60, 200.0f);

		gobPerfectLineMove.GetComponent<UIDirection>().Speed = 2.0f;
		gobPerfectLineMove.GetComponent<UIDirection>().Reset();
		gobPerfectLineMove.GetComponent<UIDirection>().DirectionUpdate = PerfectFinalAniMove;
	}

	/// <summary>
	/// fTime is clamped to 2. Mathf.Lerp limits its t to 0..1, so the clip window's x slides from
	/// 61 to 397 during the first second (0.5 gives 229) and stays at 397 until fTime reaches 2.
	/// </summary>
	private void PerfectFinalAniMove(float fTime)
	{
		if(2.0f <= fTime) fTime = 2.0f;

		gobPerfectLineMove.GetComponent<UIPanel>().clipRange = new Vector4(Mathf.Lerp(61, 397, fTime), -141.1f, 60, 200.0f);

		// The exact comparison can succeed because fTime was clamped to 2.0 above.
		if(2.0f == fTime)
		{
			gobPerfectLineMove.GetComponent<UIPanel>().clipRange = new Vector4(397, -141.1f, 60, 200.0f);

			gobPerfectLineMove.GetComponent<UIDirection>().Speed = 2.0f;
			gobPerfectLineMove.GetComponent<UIDirection>().Clear();

			if(gobPerfectLineMove.activeSelf) gobPerfectLineMove.SetActive(false);
			gobPerfectLabel.SetActive(false);
			gobPerfectLightSpr2.SetActive(false);

			// Reads the player's current info from the player table and passes it to the top
			// panel's AddExp. If the serial is missing or the top panel is unset, nothing is
			// passed.
			if(null != csDetailInfoTop)
			{
				T_stPlayerInfo _Data;
				appDataPlayer _Player = (appDataPlayer)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
				if (_Player.DicPlayerInfo.TryGetValue(PlayerData.m_stPlayerInfoBasic.m_serialPlayer, out _Data))
				{
					csDetailInfoTop.AddExp(_Data);
				}
			}
		}
	}

	/// <summary>
	/// Animates the exp gained in tutoring for the bound title. It chooses the exp shown on the add
	/// bar from the level change and from how the after exp compares with the original and bonus
	/// exp, turns that into a width, and plays full-bar fills for each level gained followed by the
	/// partial fill.
	/// </summary>
	public void SetAniGauge(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType type)
	{
		if(spr_BonusGauge.gameObject.activeSelf) spr_BonusGauge.gameObject.SetActive(false);

		// Recomputed here because this pass is the one SetBonusAniGauge depends on for width and
		// stacking limit.
		float fScale = csAutoRelocator.m_fWidthExpansion;
        if (fScale != 0) fGaugeFullSize = (GaugeFullSize * fScale);
        else fGaugeFullSize = GaugeFullSize;

        EXP_MAX_GAUGE = fGaugeFullSize;

        Vector3 barScale            = new Vector3();
        float barExp                = 0f;
        int barNeedExp              = 0;
        hdAbilExpand hdData         = new hdAbilExpand();
        float fBarRatio             = 0.0f;

		// 길이 확장

		if (!isableAbility)
		{
			SetPercentLabel(type);
		}
		else
		{
			// Types whose original level was already at the cap keep the BASIC drawing unchanged.
			if(isAbilityExpandMaxLevel[0] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.GK)
			{
				return;
			}
			else if(isAbilityExpandMaxLevel[1] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.ATK)
			{
				return;
			}
			else if(isAbilityExpandMaxLevel[2] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.DEF)
			{
				return;
			}
			else if(isAbilityExpandMaxLevel[3] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.PHY)
			{
				return;
			}
			else if(isAbilityExpandMaxLevel[4] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.MEN)
			{
				return;
			}

			// Uses the next level's row, or the cap's row once at or above the cap. With a cap of
			// 10, after level 4 uses row 5 and after level 10 uses row 10.
			if(iMaxLevel < (iAfterAbilityLv + 1))
			{
				hdData = (hdAbilExpand)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)iMaxLevel);
			}
			else
			{
				hdData = (hdAbilExpand)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)(iAfterAbilityLv + 1));
			}


			if(iOriAbilityLv < iAfterAbilityLv)
			{
				if(iMaxLevel <= iAfterAbilityLv)
				{
					// At the cap the bar shows the cap row's need minus the bonus, leaving room
					// for the bonus bar.
					barExp = hdData.m_nNeedExp - fBonusAbilityExp;
					barNeedExp = hdData.m_nNeedExp;
				}
				else if(fAfterAbilityExp> fOriAbilityExp)
				{
					// When the after exp exceeds the bonus, the bar shows the after exp minus the
					// bonus, and the BONUS pass adds the rest.
					if(fAfterAbilityExp > fBonusAbilityExp)
					{
						barExp = fAfterAbilityExp - fBonusAbilityExp;
						barNeedExp = hdData.m_nNeedExp;
					}
					else
					{
						// Otherwise the bar falls back to the expected exp against the after
						// level's own row and flags the type. The flag trims one full fill below
						// and makes SetPercentLabel use the same row.
						hdAbilExpand hdDataOri = new hdAbilExpand();
						hdDataOri = (hdAbilExpand)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)iAfterAbilityLv);

						barExp = fExpectAbilityExp;
						barNeedExp = hdDataOri.m_nNeedExp;

						switch(type)
						{
							case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.GK:
								isGaugeError[0] = true;
								break;
							case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.ATK:
								isGaugeError[1] = true;
								break;
							case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.DEF:
								isGaugeError[2] = true;
								break;
							case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.PHY:
								isGaugeError[3] = true;
								break;
							case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.MEN:
								isGaugeError[4] = true;
								break;
						}
					}
				}
				else
				{
					if(fAfterAbilityExp> fBonusAbilityExp)
					{
						barExp = fAfterAbilityExp - fBonusAbilityExp;
						barNeedExp = hdData.m_nNeedExp;
					}
					else
					{
						hdAbilExpand hdDataOri = new hdAbilExpand();
						hdDataOri = (hdAbilExpand)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)iAfterAbilityLv);

						barExp = fExpectAbilityExp;
						barNeedExp = hdDataOri.m_nNeedExp;

						switch(type)
						{
							case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.GK:
								isGaugeError[0] = true;
								break;
							case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.ATK:
								isGaugeError[1] = true;
								break;
							case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.DEF:
								isGaugeError[2] = true;
								break;
							case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.PHY:
								isGaugeError[3] = true;
								break;
							case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.MEN:
								isGaugeError[4] = true;
								break;
						}
					}
				}
			}
			else
			{
				// Without a level-up, only the gain is drawn. For example, original 100, after 180
				// and bonus 30 give 50; against a need of 300 and a width of 226 that is about
				// 37.7.
				if(fAfterAbilityExp> fOriAbilityExp)
				{
					if(fAfterAbilityExp > fBonusAbilityExp)
					{
						barExp = fAfterAbilityExp - fOriAbilityExp - fBonusAbilityExp;
						barNeedExp = hdData.m_nNeedExp;
					}
					else
					{
						// When the after exp does not exceed the bonus, the bar is the room left
						// to the next level minus the original exp and the bonus.
						barExp = hdData.m_nNeedExp - fOriAbilityExp - fBonusAbilityExp;
						barNeedExp = hdData.m_nNeedExp;
					}
				}
				else
				{
					if(fAfterAbilityExp > fBonusAbilityExp)
					{
						barExp = fAfterAbilityExp - fBonusAbilityExp;
						barNeedExp = hdData.m_nNeedExp;
					}
					else
					{
						barExp = hdData.m_nNeedExp - fOriAbilityExp - fBonusAbilityExp;
						barNeedExp = hdData.m_nNeedExp;
					}
				}
			}

			// barExp is floored at 0 and the ratio is kept within 0..1. A need of 0 gives an empty
			// bar instead of dividing by zero.
			if (0f > barExp)
			{
				barExp = 0f;
			}

			if (0 < barNeedExp)
			{
				fBarRatio = barExp / barNeedExp;
			}
			else
			{
				fBarRatio = 0f;
			}

			if (fBarRatio > 1.0f)
			{
				fBarRatio = 1.0f;
			}

			barScale = spr_AddGauge.transform.localScale;
			barScale.x = (fGaugeFullSize * fBarRatio);

			if(iOriAbilityLv < iAfterAbilityLv)
			{
				// One full fill per level gained, minus one when the fallback row above was used
				// for this type.
				int LevelDiff = iAfterAbilityLv - iOriAbilityLv;
				if(	(isGaugeError[0] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.GK) ||
					(isGaugeError[1] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.ATK) ||
					(isGaugeError[2] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.DEF) ||
					(isGaugeError[3] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.PHY) ||
					(isGaugeError[4] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.MEN))
				{
					LevelDiff -= 1;
				}

				// The partial fill waits for all full fills, each of which takes 0.3 s.
				float fBarScale = (0.3f * LevelDiff);
				switch(type)
				{
					case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.ATK:
						isLevelCheck[1] = true;
						break;
					case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.DEF:
						isLevelCheck[2] = true;
						break;
					case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.GK:
						isLevelCheck[0] = true;
						break;
					case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.PHY:
						isLevelCheck[3] = true;
						break;
					case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.MEN:
						isLevelCheck[4] = true;
						break;    
				}

				// Each full fill starts 0.3 s after the previous one. With original 3, after 5 and
				// no flag, the fills start at 0 and 0.3 s and the partial fill to barScale.x
				// starts at 0.6 s; at the cap no partial fill follows.
				if (barScale.x > 0.0f)
				{
					if(iMaxLevel <= iAfterAbilityLv)
					{
						for (int i = 0; i < LevelDiff; ++i)
						{
							AddGaugeUpAni(type, fGaugeFullSize, 0.3f * i);
						}
					}
					else
					{
						for (int i = 0; i < LevelDiff; ++i)
						{
							AddGaugeUpAni(type, fGaugeFullSize, 0.3f * i);
						}
						AddGaugeUpAni(type, barScale.x, fBarScale);
					}
				}
				SetPercentLabel(type, iAfterAbilityLv);
			}
			else
			{
				// Without a level-up, the add bar is placed at the basic bar's x plus its width so
				// the two bars line up end to end.
				float newPosition                                                   = (spr_BasicGauge.transform.localPosition.x + spr_BasicGauge.transform.localScale.x);
				spr_AddGauge.transform.localPosition                                = new Vector3(newPosition, spr_AddGauge.transform.localPosition.y, spr_AddGauge.transform.localPosition.z);

				// Clearing the flag keeps the basic bar visible under the gain.
				switch(type)
				{
					case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.ATK:
						isLevelCheck[1] = false;
						break;
					case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.DEF:
						isLevelCheck[2] = false;
						break;
					case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.GK:
						isLevelCheck[0] = false;
						break;
					case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.PHY:
						isLevelCheck[3] = false;
						break;
					case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.MEN:
						isLevelCheck[4] = false;
						break;
				}

				if (barScale.x > 0.0f)
				{
					spr_AddGauge.gameObject.SetActive(true);
					// At the cap, the add bar is drawn from the basic bar's start to the full
					// width, unless the original exp already equals the need, in which case the
					// basic bar alone is shown.
					if(iMaxLevel < (iAfterAbilityLv + 1))
					{
						spr_AddGauge.transform.localPosition = new Vector3(spr_BasicGauge.transform.localPosition.x, spr_AddGauge.transform.localPosition.y, spr_AddGauge.transform.localPosition.z);
						if(fOriAbilityExp != barNeedExp)
						{
							AddGaugeUpAni(type, fGaugeFullSize);
						}
						else
						{
							spr_BasicGauge.gameObject.SetActive(true);
							spr_AddGauge.gameObject.SetActive(false);
						}
					}
					else
					{
						AddGaugeUpAni(type, barScale.x);
					}
				}
				// The label follows the after level whether or not a bar was animated.
				SetPercentLabel(type, iAfterAbilityLv);
			}
		}
	}

	/// <summary>
	/// Tweens a type's bar width from 0 to fToValue over 0.3 s after fDelayTime, calling
	/// Change*ExpPercent on this object at each step. It also fades the bar to full alpha and calls
	/// Check*BasicGauge at the end. A value of 0 leaves the bar hidden.
	/// </summary>
	private void AddGaugeUpAni(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType type, float fToValue, float fDelayTime = 0)
	{
		switch (type)
		{
			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.ATK:
				gobAtkAddGauge.gameObject.SetActive(0 < fToValue);
				iTween.ValueTo(gobAtkAddGauge, iTween.Hash("from", 0, "to", fToValue, "isLocal", true, "delay", fDelayTime, "time", 0.3f, "easeType", iTween.EaseType.linear, "onUpdate", "ChangeAtkExpPercent", "onUpdatetarget", gameObject));
				iTween.FadeTo(gobAtkAddGauge, iTween.Hash("alpha", 1, "delay", fDelayTime, "time", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "CheckAtkBasicGauge", "onCompletetarget", gameObject));
				break;

			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.DEF:
				gobDefAddGauge.gameObject.SetActive(0 < fToValue);
				iTween.ValueTo(gobDefAddGauge, iTween.Hash("from", 0, "to", fToValue, "isLocal", true, "delay", fDelayTime, "time", 0.3f, "easeType", iTween.EaseType.linear, "onUpdate", "ChangeDefExpPercent", "onUpdatetarget", gameObject));
				iTween.FadeTo(gobDefAddGauge, iTween.Hash("alpha", 1, "delay", fDelayTime, "time", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "CheckDefBasicGauge", "onCompletetarget", gameObject));
				break;

			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.GK:
				gobGkAddGauge.gameObject.SetActive(0 < fToValue);
				iTween.ValueTo(gobGkAddGauge, iTween.Hash("from", 0, "to", fToValue, "isLocal", true, "delay", fDelayTime, "time", 0.3f, "easeType", iTween.EaseType.linear, "onUpdate", "ChangeGkExpPercent", "onUpdatetarget", gameObject));
				iTween.FadeTo(gobGkAddGauge, iTween.Hash("alpha", 1, "delay", fDelayTime, "time", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "CheckGkBasicGauge", "onCompletetarget", gameObject));
				break;
			
			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.PHY:
				gobPhyAddGauge.gameObject.SetActive(0 < fToValue);
				iTween.ValueTo(gobPhyAddGauge, iTween.Hash("from", 0, "to", fToValue, "isLocal", true, "delay", fDelayTime, "time", 0.3f, "easeType", iTween.EaseType.linear, "onUpdate", "ChangePhyExpPercent", "onUpdatetarget", gameObject));
				iTween.FadeTo(gobPhyAddGauge, iTween.Hash("alpha", 1, "delay", fDelayTime, "time", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "CheckPhyBasicGauge", "onCompletetarget", gameObject));
				break;

			case DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.MEN:
				gobMenAddGauge.gameObject.SetActive(0 < fToValue);
				// Only the MEN fill chains CheckBonusGauge, because MEN is the last title in both
				// layouts. Each MEN fill calls it, so a MEN gain of several levels reaches it
				// several times.
				iTween.ValueTo(gobMenAddGauge, iTween.Hash("from", 0, "to", fToValue, "isLocal", true, "delay", fDelayTime, "time", 0.3f, "easeType", iTween.EaseType.linear, "onUpdate", "ChangeMenExpPercent", "onUpdatetarget", gameObject, "oncomplete", "CheckBonusGauge", "onCompletetarget", gameObject));
				iTween.FadeTo(gobMenAddGauge, iTween.Hash("alpha", 1, "delay", fDelayTime, "time", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "CheckMenBasicGauge", "onCompletetarget", gameObject));
				break;
		}
	}

	/// <summary>
	/// iTween update target. It sets the ATK bar's x scale to the tweened width and keeps y and z;
	/// the DEF, GK, PHY and MEN versions below do the same for their bars.
	/// </summary>
	public void ChangeAtkExpPercent(float fValue)
	{
		Vector3 barScale    = new Vector3(0, gobAtkAddGauge.transform.localScale.y, gobAtkAddGauge.transform.localScale.z);
		barScale.x          = fValue;
		gobAtkAddGauge.transform.localScale = barScale;
	}

	public void ChangeDefExpPercent(float fValue)
	{
		Vector3 barScale    = new Vector3(0, gobDefAddGauge.transform.localScale.y, gobDefAddGauge.transform.localScale.z);
		barScale.x          = fValue;
		gobDefAddGauge.transform.localScale = barScale;
	}

	public void ChangeGkExpPercent(float fValue)
	{
		Vector3 barScale    = new Vector3(0, gobGkAddGauge.transform.localScale.y, gobGkAddGauge.transform.localScale.z);
		barScale.x          = fValue;
		gobGkAddGauge.transform.localScale = barScale;
	}

	public void ChangePhyExpPercent(float fValue)
	{
		Vector3 barScale    = new Vector3(0, gobPhyAddGauge.transform.localScale.y, gobPhyAddGauge.transform.localScale.z);
		barScale.x          = fValue;
		gobPhyAddGauge.transform.localScale = barScale;
	}

	public void ChangeMenExpPercent(float fValue)
	{
		Vector3 barScale    = new Vector3(0, gobMenAddGauge.transform.localScale.y, gobMenAddGauge.transform.localScale.z);
		barScale.x          = fValue;
		gobMenAddGauge.transform.localScale = barScale;
	}

    /// <summary>
    /// Fade-complete target. After a level-up fill, it hides the old ATK basic bar so that only the
    /// new fill shows; the versions below do this for their own types.
    /// </summary>
    public void CheckAtkBasicGauge()
	{
		if(isLevelCheck[1] && gobAtkBasicGauge.activeSelf) gobAtkBasicGauge.SetActive(false);
	}

	public void CheckDefBasicGauge()
	{
		if(isLevelCheck[2] && gobDefBasicGauge.activeSelf) gobDefBasicGauge.SetActive(false);
	}

	public void CheckGkBasicGauge()
	{
		if(isLevelCheck[0] && gobGkBasicGauge.activeSelf) gobGkBasicGauge.SetActive(false);
	}

	public void CheckPhyBasicGauge()
	{
		if(isLevelCheck[3] && gobPhyBasicGauge.activeSelf) gobPhyBasicGauge.SetActive(false);
	}

	public void CheckMenBasicGauge()
	{
		if(isLevelCheck[4] && gobMenBasicGauge.activeSelf) gobMenBasicGauge.SetActive(false);
	}

	/// <summary>
	/// In the BONUS phase this call ends the sequence and only disables the collider. Otherwise it
	/// starts the bonus animation when TutoringMgr offers a bonus and the animation is not running
	/// yet, which keeps repeated MEN fills from restarting it; with no bonus it disables the
	/// collider.
	/// </summary>
	private void CheckBonusGauge()
	{
		if(eOrderType == eORDERTYPE.BONUS)
		{
			gobBoxCollider.SetActive(false);
			return;
		}

		if(utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.isableBonus && !gobBonusAni.activeSelf)
		{
			if (!gobBoxCollider.activeSelf)
			{
				gobBoxCollider.SetActive(true);
			}

			SetBonusAni();
		}
		else
		{
			gobBoxCollider.SetActive(false);
		}
	}

	/// <summary>
	/// Activates the bonus animation and rewinds each tween before enabling it. The label's alpha
	/// is set to fade in from 0 to 1 because BonusFinalAni reverses it.
	/// </summary>
	private void SetBonusAni()
	{
		if (!gobBonusAni.activeSelf) gobBonusAni.SetActive(true);

		gobBonusLabel.GetComponent<TweenAlpha>().Reset();
		gobBonusLabel.GetComponent<TweenScale>().Reset();
		gobBonusLabel.GetComponent<TweenRotation>().Reset();

		gobBonusBGLightSpr.GetComponent<TweenAlpha>().Reset();
		gobBonusLightSpr.GetComponent<TweenAlpha>().Reset();
		gobBonusLightSpr2.GetComponent<TweenAlpha>().Reset();
		gobBonusLightSpr3.GetComponent<TweenAlpha>().Reset();

		// from and to are set here because BonusFinalAni leaves them reversed.
		gobBonusLabel.GetComponent<TweenAlpha>().from = 0.0f;
		gobBonusLabel.GetComponent<TweenAlpha>().to = 1.0f;

		gobBonusLabel.SetActive(true);
		gobBonusBGLightSpr.SetActive(true);
		gobBonusLightSpr.SetActive(true);
		gobBonusLightSpr2.SetActive(true);
		gobBonusLightSpr3.SetActive(true);

		gobBonusLabel.GetComponent<TweenAlpha>().enabled = true;
		gobBonusLabel.GetComponent<TweenScale>().enabled = true;
		gobBonusLabel.GetComponent<TweenRotation>().enabled = true;

		gobBonusBGLightSpr.GetComponent<TweenAlpha>().enabled = true;
		gobBonusLightSpr.GetComponent<TweenAlpha>().enabled = true;
		gobBonusLightSpr2.GetComponent<TweenAlpha>().enabled = true;
		gobBonusLightSpr3.GetComponent<TweenAlpha>().enabled = true;
	}

	/// <summary>
	/// Hides the lights and fades the label out. When that fade finishes, the tween calls
	/// BonusAniAfter by name on this object.
	/// </summary>
	private void BonusFinalAni()
	{
		gobBonusBGLightSpr.SetActive(false);
		gobBonusLightSpr.SetActive(false);
		gobBonusLightSpr2.SetActive(false);
		gobBonusLightSpr3.SetActive(false);

		gobBonusLabel.GetComponent<TweenAlpha>().from = 1.0f;
		gobBonusLabel.GetComponent<TweenAlpha>().to = 0.0f;
		gobBonusLabel.GetComponent<TweenAlpha>().enabled = true;
		gobBonusLabel.GetComponent<TweenAlpha>().eventReceiver = gameObject;
		gobBonusLabel.GetComponent<TweenAlpha>().callWhenFinished = "BonusAniAfter";
	}

	/// <summary>
	/// Hides the label and clears the bonus flag so CheckBonusGauge will not start the bonus
	/// animation again. It then switches to BONUS and redraws every title.
	/// </summary>
	private void BonusAniAfter()
	{
		gobBonusLabel.SetActive(false);

		if(utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.isableBonus) utilSingleTon<TutoringMgr>.Instance.m_TutoringBonusExp.isableBonus = false;

		eOrderType = eORDERTYPE.BONUS;

		for (int i = 0; i < m_listComStatsTitle.Count; ++i)
		{
			SetTypeObject(m_listStatsType[i], m_listComStatsTitle[i]);
		}
	}

	/// <summary>
	/// Draws the bonus exp as a third bar stacked after the add bar. It relies on fGaugeFullSize
	/// and EXP_MAX_GAUGE from the ADD pass and on the basic and add bars' current sizes and
	/// visibility.
	/// </summary>
	private void SetBonusAniGauge(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType type)
	{
		Vector3 barScale    = new Vector3();
		float barExp        = 0f;
		int barNeedExp      = 0;
        hdAbilExpand hdData = new hdAbilExpand();
        float fBarRatio = 0.0f;

		// 길이 확장
		if (!isableAbility)
		{
			SetPercentLabel(type);
		}
		else
		{
			// The label is updated before the early returns, so types already at the cap still
			// show their after level.
			SetPercentLabel(type, iAfterAbilityLv);

			if(isAbilityExpandMaxLevel[0] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.GK)
			{
				return;
			}
			else if(isAbilityExpandMaxLevel[1] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.ATK)
			{
				return;
			}
			else if(isAbilityExpandMaxLevel[2] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.DEF)
			{
				return;
			}
			else if(isAbilityExpandMaxLevel[3] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.PHY)
			{
				return;
			}
			else if(isAbilityExpandMaxLevel[4] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.MEN)
			{
				return;
			}

			if(iMaxLevel < (iAfterAbilityLv + 1))
			{
				hdData = (hdAbilExpand)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)iMaxLevel);
			}
			else
			{
				hdData = (hdAbilExpand)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)(iAfterAbilityLv + 1));
			}

			// The whole bonus is measured against the next level's need, or the cap row's need at
			// the cap.
			barNeedExp = hdData.m_nNeedExp;
			barExp = fBonusAbilityExp;

			// The bonus is used up here; SetTypeObject reloads it from TutoringMgr for the next
			// title.
			fBonusAbilityExp = 0; 

			if (0f > barExp)
			{
				barExp = 0f;
			}

			if (0 < barNeedExp)
			{
				fBarRatio = barExp / barNeedExp;
			}
			else
			{
				fBarRatio = 0f;
			}

			if (fBarRatio > 1.0f)
			{
				fBarRatio = 1.0f;
			}

			barScale = spr_BonusGauge.transform.localScale;
			barScale.x = (fGaugeFullSize * fBarRatio);

            if (barScale.x > 0.0f)
			{
				// End of the add bar, where the bonus bar goes when it fits.
				float newPosition = (spr_AddGauge.transform.localPosition.x + spr_AddGauge.transform.localScale.x);
				if(spr_BasicGauge.gameObject.activeSelf)
				{
					float fNewSize = spr_BasicGauge.transform.localScale.x + spr_AddGauge.transform.localScale.x;

					// If the basic, add and bonus widths together exceed the full width, the bonus
					// bar replaces both at the basic bar's start. For example, 100 + 80 + 60 = 240
					// > 226.
					if ((EXP_MAX_GAUGE < (fNewSize + barScale.x)))
					{
						if(spr_BasicGauge.gameObject.activeSelf) spr_BasicGauge.gameObject.SetActive(false);
						if(spr_AddGauge.gameObject.activeSelf) spr_AddGauge.gameObject.SetActive(false);
						spr_BonusGauge.transform.localPosition = new Vector3(spr_BasicGauge.transform.localPosition.x, spr_BonusGauge.transform.localPosition.y, spr_BonusGauge.transform.localPosition.z);
					}
					else
					{
						spr_BonusGauge.transform.localPosition = new Vector3(newPosition, spr_BonusGauge.transform.localPosition.y, spr_BonusGauge.transform.localPosition.z);
					}

					AddGaugeUpAni(type, barScale.x);
				}
				else
				{
					// The basic bar is already hidden here, which follows a level-up. At the cap,
					// a bonus that does not fit is not drawn at all.
					if(iMaxLevel <= iAfterAbilityLv)
					{
						if (EXP_MAX_GAUGE < ((spr_AddGauge.transform.localScale.x + barScale.x)))
						{
							return;
						}

						spr_BonusGauge.transform.localPosition = new Vector3(newPosition, spr_BonusGauge.transform.localPosition.y, spr_BonusGauge.transform.localPosition.z);
						AddGaugeUpAni(type, barScale.x);
					}
					else
					{
						// Below the cap, a bonus that does not fit hides the add bar and starts at
						// the basic bar's x.
						if (EXP_MAX_GAUGE < ((spr_AddGauge.transform.localScale.x + barScale.x)))
						{
							if(spr_AddGauge.gameObject.activeSelf) spr_AddGauge.gameObject.SetActive(false);
							spr_BonusGauge.transform.localPosition = new Vector3(spr_BasicGauge.transform.localPosition.x, spr_BonusGauge.transform.localPosition.y, spr_BonusGauge.transform.localPosition.z);
						}
						else
						{
							spr_BonusGauge.transform.localPosition = new Vector3(newPosition, spr_BonusGauge.transform.localPosition.y, spr_BonusGauge.transform.localPosition.z);
						}
						AddGaugeUpAni(type, barScale.x);
					}
				}
			}
		}
	}

	/// <summary>
	/// Updates the bound title's badge and percent. Without ability data it hides all bars and the
	/// label and shows level 0. At or above the cap it shows 100% in the red max style. Otherwise
	/// the percent is barExp / need × 100, truncated and capped at 100, so 150 of 400 shows 37%.
	/// </summary>
	private void SetPercentLabel(DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType type, int AbilityLv = 0)
	{
		float barExp            = 0f;
		hdAbilExpand hdData     = new hdAbilExpand();
        float barNeedExp        = 0;
        float fPercentExp       = 0;

		if (!isableAbility)
		{
			spr_BasicGauge.gameObject.SetActive(false);
			spr_AddGauge.gameObject.SetActive(false);
			spr_BonusGauge.gameObject.SetActive(false);
			spr_AbilityLv.spriteName                = utilSingleTon<TutoringMgr>.Instance.GetLevelSpriteName(0);
			spr_AbilityLvBox.spriteName             = utilSingleTon<TutoringMgr>.Instance.GetLevelBoxSpriteName(1, 0);
			spr_AbilityFontPlus.spriteName          = utilSingleTon<TutoringMgr>.Instance.GetPlusSpriteName(0);

			lbl_AbilityPercent.gameObject.SetActive(false);
		}
		else
		{
			spr_AbilityLv.spriteName                = utilSingleTon<TutoringMgr>.Instance.GetLevelSpriteName(AbilityLv);
			spr_AbilityLvBox.spriteName		        = utilSingleTon<TutoringMgr>.Instance.GetLevelBoxSpriteName(1, AbilityLv);
			spr_AbilityFontPlus.spriteName          = utilSingleTon<TutoringMgr>.Instance.GetPlusSpriteName(AbilityLv);

			if (iMaxLevel <= AbilityLv)
			{
				lbl_AbilityPercent.gameObject.SetActive(true);
				lbl_AbilityPercent.text = "100%";

				spr_AbilityFontPlus.gameObject.SetActive(false);

				spr_AbilityLv.transform.localScale = new Vector3(34, 12, 0);
				spr_AbilityLv.color = new Color32(255, 0, 0, 255);
				spr_AbilityLv.transform.localPosition = new Vector3(MaxPosition.x, MaxPosition.y, spr_AbilityLv.transform.localPosition.z);
			}
			else
			{
                spr_AbilityLv.transform.localPosition = new Vector3(OriPosition.x, OriPosition.y, spr_AbilityLv.transform.localPosition.z);

				// The exp value and table row depend on the phase and match what that phase's bar
				// shows.
				switch(eOrderType)
				{
					case eORDERTYPE.BASIC:
						barExp     = fOriAbilityExp;
                        hdData = (hdAbilExpand)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)(AbilityLv + 1));
                        break;

					case eORDERTYPE.ADD:
						// In ADD, a differing expected exp is shown. The row is the level's own
						// row for a type flagged by the SetAniGauge fallback and the next level's
						// row otherwise.
						if(fExpectAbilityExp	!= fAfterAbilityExp)
						{
							if(	(isGaugeError[0] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.GK) ||
								(isGaugeError[1] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.ATK) ||
								(isGaugeError[2] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.DEF) ||
								(isGaugeError[3] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.PHY) ||
								(isGaugeError[4] && type == DetailInfoAbilityStatsTitle.eDetailInfoAbilityStatsType.MEN))
							{
								hdData = (hdAbilExpand)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)AbilityLv);
							}
							else
							{
								hdData = (hdAbilExpand)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)(AbilityLv + 1));
							}
							barExp = fExpectAbilityExp;
						}
						else
						{
							// This test checks the flags of all five types, not only the flag of
							// this type.
							if(	isGaugeError[0] || isGaugeError[1] || isGaugeError[2] || isGaugeError[3] || isGaugeError[4])
							{
								barExp = fExpectAbilityExp;
								hdData = (hdAbilExpand)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)AbilityLv);
							}
							else
							{
								barExp = fAfterAbilityExp;
								hdData = (hdAbilExpand)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)(AbilityLv + 1));
							}
						}
						break;

					case eORDERTYPE.BONUS:
						barExp = fAfterAbilityExp;
                        hdData = (hdAbilExpand)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_AbilExpand, (ushort)(AbilityLv + 1));
                        break;
				}

				barNeedExp = hdData.m_nNeedExp;

				if (0f > barExp)
				{
					fPercentExp = 0f;
				}

				// A need of 0 gives 0% instead of dividing by zero.
				if (0f < barNeedExp)
				{
					fPercentExp = ((barExp / barNeedExp) * 100f);
				}
				else
				{
					fPercentExp = 0f;
				}

				if (fPercentExp > 100.0f)
				{
					fPercentExp = 100.0f;
				}

				lbl_AbilityPercent.gameObject.SetActive(true);
				// The cast truncates toward zero, so 99.9% shows as 99%.
				lbl_AbilityPercent.text = ((int)fPercentExp).ToString() + "%";
			}
		}
	}
}
