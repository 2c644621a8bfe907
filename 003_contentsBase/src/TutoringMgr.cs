/// <summary>
/// Holds the shared tutoring-screen state as a singleton. That state covers candidate card lists
/// built from the player data table, the chosen target card, before and after ability and
/// experience snapshots, and flags. Each of the three Make…List methods clears its list, walks
/// appDataPlayer.DicPlayerInfo, skips cards with Switch status or an expired contract, applies its
/// own location rule and sorts higher grade first. The sprite and color helpers share one banding
/// rule: a level of 0, a level between 0 and the capped AbilExpand row count, and a level at or
/// above that count each get their own look. CheckFullAbilityExpand reads per-player ability data
/// to test whether every category a position needs is at its cap.
/// </summary>
public class TutoringMgr : utilCommon.utilSingleTon<TutoringMgr>
{	
	/// <summary>
	/// Filled by MakeTargetPlayersList with every contracted, non-Switch card, whatever its
	/// location.
	/// </summary>
	public System.Collections.Generic.List<contentsBase.T_stPlayerInfo>	m_TargetListPlayers = new System.Collections.Generic.List<contentsBase.T_stPlayerInfo> ();
	/// <summary>
	/// Filled by MakeMaterialPlayersList; holds only cards whose location is LOC_NONE.
	/// </summary>
	public System.Collections.Generic.List<contentsBase.T_stPlayerInfo>	m_MaterialListPlayers = new System.Collections.Generic.List<contentsBase.T_stPlayerInfo> ();
	/// <summary>
	/// CheckInTargetCard reports true only while this list holds at least one entry.
	/// </summary>
	public System.Collections.Generic.List<contentsBase.T_stPlayerInfo>	m_listTutoringList = new System.Collections.Generic.List<contentsBase.T_stPlayerInfo> ();
	/// <summary>
	/// Compared by serial in TutoringPosition.SetPosition to keep the target out of the shown list,
	/// and read by GetTargetOriginalIndex; both readers check it for null first.
	/// </summary>
	public contentsBase.T_stPlayerInfo									m_TargetCardInfo = new contentsBase.T_stPlayerInfo ();
	/// <summary>
	/// Source list that TutoringPosition.SetPosition filters by position tab before handing it to
	/// the bottom list.
	/// </summary>
	public System.Collections.Generic.List<contentsBase.T_stPlayerInfo>	m_listCurList = new System.Collections.Generic.List<contentsBase.T_stPlayerInfo> ();
	public spPlayerSavePercent											m_listBeforeTutoring = new spPlayerSavePercent ();


	/// <summary>
	/// CheckSameDetailAbilityStats compares only the five *_Point totals of this snapshot and
	/// m_ChangeDetailAbilityStats; the per-skill bytes play no part in it.
	/// </summary>
	public spPlayerAbilityStats											m_OriDetailAbilityStats = new spPlayerAbilityStats ();
	public spPlayerAbilityStats											m_ChangeDetailAbilityStats = new spPlayerAbilityStats ();
	public contentsBase.T_stPlayerInfo									m_DetailCardInfo = new contentsBase.T_stPlayerInfo ();	
	public bool															isTutoringAfter = false;
	public bool															isTutoringPerpect = false;
	public bool															isTutoringAfterDetail = false;
	public bool															isTutoringPacketRcv = false;
	public spPlayerExp													m_OriTargetCardExp = new spPlayerExp();
	public spPlayerBonusExp												m_TutoringBonusExp = new spPlayerBonusExp();
	/// <summary>
	/// Filled by MakeBestPlayersList with cards whose location is anything but LOC_NONE.
	/// </summary>
	public System.Collections.Generic.List<contentsBase.T_stPlayerInfo>	m_listBestPlayers = new System.Collections.Generic.List<contentsBase.T_stPlayerInfo> ();

	/// <summary>
	/// Per-category experience values and levels, one pair for each of five categories.
	/// </summary>
	public struct spPlayerSavePercent
	{
		public float fATK_Exp;
		public float fDEF_Exp;
		public float fPHY_Exp;
		public float fMEN_Exp;
		public float fGK_Exp;
	
		public int    	iAtk_Lv;
		public int		iDef_Lv;
		public int 		iGk_Lv;
		public int		iPhy_Lv;
		public int		iMen_Lv;
	}

	/// <summary>
	/// Six byte skill values per category across five categories, plus an int point total per
	/// category, tied to a player by serialPlayer.
	/// </summary>
	public struct	spPlayerAbilityStats     
	{
		public long serialPlayer;

		public byte     ab_att_Pass;
		public byte     ab_att_Cross;			
		public byte     ab_att_Shoot;         
		public byte     ab_att_OffTheBall;   
		public byte     ab_att_Dribble;      
		public byte     ab_att_Touch;         
		public byte     ab_def_Pressure; 	 
		public byte     ab_def_Marking;			
		public byte     ab_def_Positioning;     
		public byte     ab_def_Tackle;
		public byte     ab_def_Intercept;        
		public byte     ab_def_Concentration;
		public byte     ab_phy_Speed;
		public byte     ab_phy_Accel;
		public byte     ab_phy_Agility;
		public byte     ab_phy_Balance;        
		public byte     ab_phy_Stamina;          
		public byte     ab_phy_Jump;              
		public byte     ab_men_Creativity;       
		public byte     ab_men_Vision;         
		public byte     ab_men_Determination;           
		public byte     ab_men_Decision;               
		public byte     ab_men_Aggressive;       
		public byte     ab_men_Influence;		
		public byte     ab_gk_Reflex;		    
		public byte     ab_gk_Command;           
		public byte     ab_gk_GoalKick;          
		public byte     ab_gk_OneOnOne;         
		public byte     ab_gk_Handling;         
		public byte     ab_gk_ArialAbility;

		public int 		ab_att_Point;
		public int		ab_def_Point;
		public int 		ab_phy_Point;
		public int		ab_men_Point;
		public int 		ab_gk_Point;
	}

	/// <summary>
	/// Five categories have both a current and an after experience value plus a level; the overall
	/// experience has only a current value and a level.
	/// </summary>
	public struct spPlayerExp
	{
		public float ab_Experience_exp;
		public float ab_Atk_exp;
		public float ab_Def_exp;
		public float ab_Gk_exp;
		public float ab_Phy_exp;
		public float ab_Men_exp;

		public float ab_Atk_AfterExp;
		public float ab_Def_AfterExp;
		public float ab_Gk_AfterExp;
		public float ab_Phy_AfterExp;
		public float ab_Men_AfterExp;
		
		public int	 ab_Experience_Lv;
		public int   ab_Atk_Lv;
		public int	 ab_Def_Lv;
		public int	 ab_Gk_Lv;
		public int	 ab_Phy_Lv;
		public int	 ab_Men_Lv;
	}

	/// <summary>
	/// Five per-category bonus experience amounts together with an on/off flag.
	/// </summary>
	public struct spPlayerBonusExp
	{
		public bool isableBonus;
		public float ab_BAtk_Exp;
		public float ab_BDef_Exp;
		public float ab_BGk_Exp;
		public float ab_BPhy_Exp;
		public float ab_BMen_Exp;
	}

	/// <summary>
	/// Rebuilds the list from scratch on each call, so repeated calls never duplicate entries.
	/// Unlike the material and best lists, it applies no location filter.
	/// </summary>
	public void	MakeTargetPlayersList()
	{
		m_TargetListPlayers.Clear ();

		// Both tables come from the shared DataHouse at index 0; the season serial is read again
		// for each player.
		appCommon.appDataPlayer appPlayerData = (appCommon.appDataPlayer)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject ((int)appCommon.eTableData.eTable_Player, 0);
		appCommon.appDataMain appMainData = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject ((int)appCommon.eTableData.eTable_Main, 0);

		foreach (contentsBase.T_stPlayerInfo player in appPlayerData.DicPlayerInfo.Values)
		{
			if( player.m_eStatusPlayer == contentsBase.eStatusPlayer.eStatusPlayer_Switch )
				continue;
		
			// A contract ending in the current season still qualifies; only one ending earlier is
			// skipped. For example, end season 5 against current season 5 stays, and end season 4
			// is dropped.
			if( player.m_nContractEndSeason < appMainData.GetSerialSeason () )
				continue;
			
			m_TargetListPlayers.Add (player);
		}

		appLog.Log ("m_AllListPlayers.Count : " + m_TargetListPlayers.Count);

		// Orders by the grade derived from average ability, higher grade first; List.Sort is not
		// stable, so cards of equal grade may come out in any order.
		m_TargetListPlayers.Sort (delegate(contentsBase.T_stPlayerInfo objA, contentsBase.T_stPlayerInfo objB) {
			
			if( contentsBase.PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility ) > contentsBase.PlayerFunction.GetPlayerGrade (objB.m_stPlayerInfoBasic.m_fAvgAbility) )
				return -1;
			else if( contentsBase.PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility ) < contentsBase.PlayerFunction.GetPlayerGrade (objB.m_stPlayerInfoBasic.m_fAvgAbility) )
				return 1;
			else
				return 0;
		});
	}
	
	/// <summary>
	/// Same build as MakeTargetPlayersList with one more filter: the location must be LOC_NONE, so
	/// built from the same data this list is a subset of the target list.
	/// </summary>
	public void MakeMaterialPlayersList()
	{
		m_MaterialListPlayers.Clear ();
			
		appCommon.appDataPlayer appPlayerData = (appCommon.appDataPlayer)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject ((int)appCommon.eTableData.eTable_Player, 0);
		appCommon.appDataMain appMainData = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject ((int)appCommon.eTableData.eTable_Main, 0);

		foreach (contentsBase.T_stPlayerInfo player in appPlayerData.DicPlayerInfo.Values)
		{
			if( player.m_stPlayerInfoBasic.m_eLocationPlayer != contentsBase.eLocationPlayer.LOC_NONE )
				continue;

			if( player.m_eStatusPlayer == contentsBase.eStatusPlayer.eStatusPlayer_Switch )
				continue;

			if( player.m_nContractEndSeason < appMainData.GetSerialSeason () )
				continue;

			m_MaterialListPlayers.Add (player);
		}
		
		appLog.Log ("m_MaterialListPlayers.Count : " + m_MaterialListPlayers.Count);

		m_MaterialListPlayers.Sort (delegate(contentsBase.T_stPlayerInfo objA, contentsBase.T_stPlayerInfo objB) {

			if( contentsBase.PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility ) > contentsBase.PlayerFunction.GetPlayerGrade (objB.m_stPlayerInfoBasic.m_fAvgAbility) )
				return -1;
			else if( contentsBase.PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility ) < contentsBase.PlayerFunction.GetPlayerGrade (objB.m_stPlayerInfoBasic.m_fAvgAbility) )
				return 1;
			else
				return 0;
		});
	}

	/// <summary>
	/// Complements the material list: identical filters except that the location must not be
	/// LOC_NONE, so a card from the same data lands in exactly one of the two lists.
	/// </summary>
	public void MakeBestPlayersList()
	{
		m_listBestPlayers.Clear ();
		
		appCommon.appDataPlayer appPlayerData = (appCommon.appDataPlayer)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject ((int)appCommon.eTableData.eTable_Player, 0);
		appCommon.appDataMain appMainData = (appCommon.appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject ((int)appCommon.eTableData.eTable_Main, 0);
		
		foreach (contentsBase.T_stPlayerInfo player in appPlayerData.DicPlayerInfo.Values)
		{
			if( player.m_eStatusPlayer == contentsBase.eStatusPlayer.eStatusPlayer_Switch )
				continue;
			
			if( player.m_nContractEndSeason < appMainData.GetSerialSeason () )
				continue;

			if( player.m_stPlayerInfoBasic.m_eLocationPlayer == contentsBase.eLocationPlayer.LOC_NONE )
				continue;

			m_listBestPlayers.Add (player);
		}

		appLog.Log ("m_listBestPlayers.Count : " + m_listBestPlayers.Count);

		m_listBestPlayers.Sort (delegate(contentsBase.T_stPlayerInfo objA, contentsBase.T_stPlayerInfo objB) {

			if( contentsBase.PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility ) > contentsBase.PlayerFunction.GetPlayerGrade (objB.m_stPlayerInfoBasic.m_fAvgAbility) )
				return -1;
			else if( contentsBase.PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility ) < contentsBase.PlayerFunction.GetPlayerGrade (objB.m_stPlayerInfoBasic.m_fAvgAbility) )
				return 1;
			else
				return 0;
		});
	}

	/// <summary>
	/// Tests m_listTutoringList, not m_TargetCardInfo: one or more entries gives true, an empty
	/// list gives false.
	/// </summary>
	public bool CheckInTargetCard()
	{
		if ( 0 < m_listTutoringList.Count ) 
			return true;
		
		return false;
	}
	/// <summary>
	/// Resolves the target's license entry to its original player index. Returns 0 when there is no
	/// target or the license lookup yields nothing, so callers cannot tell those cases from a real
	/// index of 0.
	/// </summary>
	public long	GetTargetOriginalIndex()
	{	
		if (m_TargetCardInfo == null) return 0;

		contentsBase.hdLicensePlayer playerLicenseData = (contentsBase.hdLicensePlayer)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData (contentsBase.TTYPE.eData_LicensePlayer, m_TargetCardInfo.m_stPlayerInfoBasic.m_indexLicensePlayer);
		if (playerLicenseData != null) 
			return playerLicenseData.m_indexOriginalPlayer;
		
		return 0;
	}	

	/// <summary>
	/// Counts the AbilExpand table's linked rows by enumeration and caps the count at 10 to get the
	/// max level. Example with 12 rows (max 10) and iType 1: iLv 0 gives the m02 box, iLv 4 the
	/// plain m box, and iLv 10 or more the m03 box. A negative iLv, or an iType outside 0 to 2,
	/// matches no case and returns an empty string.
	/// </summary>
	public string	GetLevelBoxSpriteName(int iType ,int iLv)
	{
		string sName = string.Empty;
		int iMaxLevel = 0;
		
		dataCommon.dataLinkBase	baseData = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData (contentsBase.TTYPE.eData_AbilExpand);
		System.Collections.Generic.List<dataCommon.IBaseData> linked = baseData.GetLinked ();
		
		foreach( dataCommon.IBaseData expand in linked )
		{
			iMaxLevel++;
		}
		
		// The same cap of 10 is applied in GetLevelSpriteColor and GetPlusSpriteName, so all three
		// agree on which band a level falls in.
		if (iMaxLevel > 10)
			iMaxLevel = 10;
		
		if( iLv == 0 )
		{
			switch(iType)
			{            
			case 0:  sName = "Tutoring_Consolidation_box_s02"; break;
			case 1:  sName = "Tutoring_Consolidation_box_m02"; break;
			case 2:  sName = "Tutoring_Consolidation_box_b02"; break;
			}
		}
		else if( 0 < iLv && iMaxLevel > iLv )
		{
			switch(iType)
			{            
			case 0:  sName = "Tutoring_Consolidation_box_s"; break;
			case 1:  sName = "Tutoring_Consolidation_box_m"; break;
			case 2:  sName = "Tutoring_Consolidation_box_b"; break;
			}
		}
		else if( iMaxLevel <= iLv )
		{
			switch(iType)
			{            
			case 0:  sName = "Tutoring_Consolidation_box_s03"; break;
			case 1:  sName = "Tutoring_Consolidation_box_m03"; break;
			case 2:  sName = "Tutoring_Consolidation_box_b03"; break;
			}
		}
		
		return sName;
	}
	/// <summary>
	/// Maps 0 to 9 to their digit sprites; 10 and every other value, negatives included, get the
	/// max sprite. It does not read the AbilExpand count, so the max sprite appears only from 10
	/// upward whatever the table size.
	/// </summary>
	public string	GetLevelSpriteName(int iLv)
	{
		string sName = string.Empty;
		
		switch(iLv)
		{            
		case 0:  sName = "Tutoring_Consolidation_font_0"; break;
		case 1:  sName = "Tutoring_Consolidation_font_1"; break;
		case 2:  sName = "Tutoring_Consolidation_font_2"; break;
		case 3:  sName = "Tutoring_Consolidation_font_3"; break;
		
		case 4:  sName = "Tutoring_Consolidation_font_4"; break;
		case 5:  sName = "Tutoring_Consolidation_font_5"; break;
		case 6:  sName = "Tutoring_Consolidation_font_6"; break;
		case 7:  sName = "Tutoring_Consolidation_font_7"; break;
		case 8:  sName = "Tutoring_Consolidation_font_8"; break;
		case 9:  sName = "Tutoring_Consolidation_font_9"; break;
		case 10: sName = "Tutoring_Consolidation_font_max"; break;
		default: sName = "Tutoring_Consolidation_font_max"; break;
		}

		return sName ;
	}
	/// <summary>
	/// Uses the same three bands as GetLevelBoxSpriteName: level 0, levels between 0 and the capped
	/// row count, and levels at or above it, each with its own RGBA value. A negative level matches
	/// no band and returns the default-constructed Color32.
	/// </summary>
	public UnityEngine.Color32	GetLevelSpriteColor(int iLv)
	{
		UnityEngine.Color32 color32;
		color32 = new UnityEngine.Color32 ();

		int iMaxLevel = 0;
		dataCommon.dataLinkBase	baseData = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData (contentsBase.TTYPE.eData_AbilExpand);
		System.Collections.Generic.List<dataCommon.IBaseData> linked = baseData.GetLinked ();
		
		foreach( dataCommon.IBaseData expand in linked )
		{
			iMaxLevel++;
		}
		
		if (iMaxLevel > 10)
			iMaxLevel = 10;


		if( iLv == 0 )
			color32 = new UnityEngine.Color32 ( 127, 127, 127, 255 );
		else if( 0 < iLv && iMaxLevel > iLv )
			color32 = new UnityEngine.Color32 ( 250, 250, 123, 255 );
		else if( iMaxLevel <= iLv )
			color32 = new UnityEngine.Color32 ( 220, 0, 0, 255 );

		return color32;
	}
	
	/// <summary>
	/// Same banding again, picking one of three plus sprites; a negative level matches no band and
	/// returns an empty string.
	/// </summary>
	public string	GetPlusSpriteName(int iLv)
	{
		string sName = string.Empty;

		int iMaxLevel = 0;
		dataCommon.dataLinkBase	baseData = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData (contentsBase.TTYPE.eData_AbilExpand);
		System.Collections.Generic.List<dataCommon.IBaseData> linked = baseData.GetLinked ();
		
		foreach( dataCommon.IBaseData expand in linked )
		{
			iMaxLevel++;
		}
		
		if (iMaxLevel > 10)
			iMaxLevel = 10;

		if ( iLv == 0 )
			sName = "Tutoring_Consolidation_font_Plus_b";
		else if ( 0 < iLv && iMaxLevel > iLv )
			sName = "Tutoring_Consolidation_font_Plus_b02";
		else if ( iMaxLevel <= iLv )
			sName = "Tutoring_Consolidation_font_Plus_b03";

		return sName;
	}

	/// <summary>
	/// True only when all five category point totals match between the original and changed
	/// snapshots; any single difference, such as ab_att_Point 3 against 4, returns false.
	/// </summary>
	public bool CheckSameDetailAbilityStats()
	{
		if( m_OriDetailAbilityStats.ab_gk_Point != m_ChangeDetailAbilityStats.ab_gk_Point ||
		    m_OriDetailAbilityStats.ab_att_Point != m_ChangeDetailAbilityStats.ab_att_Point ||
		    m_OriDetailAbilityStats.ab_def_Point != m_ChangeDetailAbilityStats.ab_def_Point ||
		    m_OriDetailAbilityStats.ab_phy_Point != m_ChangeDetailAbilityStats.ab_phy_Point ||
		    m_OriDetailAbilityStats.ab_men_Point != m_ChangeDetailAbilityStats.ab_men_Point )
		{
			return false;
		}
		    
		return true;
	}

	/// <summary>
	/// Sums each category's six skill values with its point total, caps each sum at 10, then checks
	/// the categories that fit the position. Because each capped sum is at most 10, a field player
	/// passes only when attack, defense, physical and mental are all at 10. A goalkeeper needs
	/// goalkeeping, physical and mental at 10, and attack and defense are ignored. Example: field
	/// sums 12, 10, 9, 10 cap to 10, 10, 9, 10, total 39, result false.
	/// </summary>
	public bool CheckFullAbilityExpand( contentsBase.T_stPlayerInfo playerInfo )
	{
		bool isGK = false;
		contentsBase.T_stPlayerAbilityExpand player_ability = new contentsBase.T_stPlayerAbilityExpand();

		appCommon.appDataPlayer	pAppPlayerData = (appCommon.appDataPlayer)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject ((int)appCommon.eTableData.eTable_Player, 0);
		if (pAppPlayerData == null) {
			appLog.LogError ("pAppPlayerData == null");
		}

		// Goalkeeper status comes from the best position computed from m_stPosition.
		if (UIDefineInfo.ConvertBestPosition (playerInfo.m_stPosition) == UIDefineInfo.PositionType.GK)
		{
			isGK = true;
		}

		// A card with no ability entry for its serial counts as not full.
		if (!pAppPlayerData.DicPlayerAbilityInfo.TryGetValue (playerInfo.m_stPlayerInfoBasic.m_serialPlayer, out player_ability)) {
			return false;
		}

		// The byte fields are promoted to int in these sums, so a total cannot wrap before the cap
		// is applied.
		int ab_att_Sum = player_ability.ab_att_Cross + player_ability.ab_att_Dribble + player_ability.ab_att_OffTheBall + player_ability.ab_att_Pass + player_ability.ab_att_Shoot + player_ability.ab_att_Touch + player_ability.ab_att_Point;
		int ab_def_Sum = player_ability.ab_def_Concentration + player_ability.ab_def_Intercept + player_ability.ab_def_Marking + player_ability.ab_def_Positioning + player_ability.ab_def_Pressure + player_ability.ab_def_Tackle + player_ability.ab_def_Point;
		int ab_phy_Sum = player_ability.ab_phy_Accel + player_ability.ab_phy_Agility + player_ability.ab_phy_Balance + player_ability.ab_phy_Jump + player_ability.ab_phy_Speed + player_ability.ab_phy_Stamina + player_ability.ab_phy_Point;
		int ab_men_Sum = player_ability.ab_men_Aggressive + player_ability.ab_men_Creativity + player_ability.ab_men_Decision + player_ability.ab_men_Determination + player_ability.ab_men_Influence + player_ability.ab_men_Vision + player_ability.ab_men_Point; 
		int ab_gk_Sum = player_ability.ab_gk_ArialAbility + player_ability.ab_gk_Command + player_ability.ab_gk_GoalKick + player_ability.ab_gk_Handling + player_ability.ab_gk_OneOnOne + player_ability.ab_gk_Reflex + player_ability.ab_gk_Point;

		if( 10 < ab_att_Sum ) ab_att_Sum = 10;
		if( 10 < ab_def_Sum ) ab_def_Sum = 10;
		if( 10 < ab_phy_Sum ) ab_phy_Sum = 10;
		if( 10 < ab_men_Sum ) ab_men_Sum = 10;
		if( 10 < ab_gk_Sum ) ab_gk_Sum = 10;

		if (!isGK) 
		{
			if (ab_att_Sum + ab_def_Sum + ab_phy_Sum + ab_men_Sum >= 40)
			{
				return true;
			}
		} 
		else 
		{
			if (ab_gk_Sum + ab_phy_Sum + ab_men_Sum >= 30)
			{
				return true;
			}
		}
		
		return false;
	}
}
