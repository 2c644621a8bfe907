/*
 * Fills a small player card widget from a player record: name, portrait and frame, average grade,
 * best-position label and color, stamina bar, a position-warning icon and at most one status
 * badge. Callers pass a full player record, a card record (expanded into a record whose abilities
 * all equal its average), or a serial looked up in the player table, and every path ends in
 * SetData(T_stPlayerInfo), which keeps the record in m_pPlayerInfo for later redraws and clicks.
 * Display options live in the nested Flag object; the warning level must be set there before
 * SetData draws. InitializeUI caches the stamina bar's full width once, and OnClick uses the
 * stored record to request the player's details from the lobby server once the packet flag is on.
 */
using UnityEngine;
using contentsBase;

public class PlayerInfoSmall : MonoBehaviour
{
	public GameObject			gobPlayer;
	public GameObject			gobEmptyNotice;				// 비었음.
	public UILabel				comEmptyLabel;				// 비었음 메세지

	public UILabel				comPlayerName;
	public TextureFromBundle 	comPlayerImg;
	public UISprite				comPlayerImgFrame;

	public TotalAverage			comTotalAverage;
	public UILabel				comPositionName;
	public UISprite 			comPositionBG;

	public UISprite				comStamina;

	public UISprite				comWarning;

	public GameObject			gobRedcard;
	public GameObject			gobInjury;
	public GameObject			gobContract;
	public GameObject			gobYellowcard;

	// flag 묶음
	public Flag	m_flg = new Flag();
	/// <summary>
	/// Per-widget display options. A new instance has location -1, no warning, no captain mark,
	/// injury linked, not training and packet sending off. Within this file only the warning level
	/// (drawn by SetData) and the packet flag (checked by OnClick) are read back.
	/// </summary>
	public class Flag
	{
		private int					m_iLocation;			// 포지션
		private UIDefineInfo.E_WaringType		m_eWarning;				// 경고 단계.
		private bool					m_bCaptain;				// 주장 마크  보여줄지
		private bool					m_bInjury;				// 부상 연동 하는지 안하는지
		private bool					m_bTraining;			// 훈련 중인지
		/// <summary>
		/// Starts false, so clicks do nothing until SetPacket(true) is called.
		/// </summary>
		private bool					m_bPlayerInfoPacket = false;	// PlayerInfo Packet 보낼지 말지 bool값
		
		public Flag()		
		{ 
			m_iLocation = -1; 
			m_eWarning = UIDefineInfo.E_WaringType.None;
			m_bCaptain = false;
			m_bInjury = true;
			m_bTraining = false;
		}	

		/// <summary>
		/// Overwrites four options at once, so omitted arguments revert to their defaults:
		/// SetFlag(3) also clears the captain mark and resets the warning. iWarning is cast
		/// straight to E_WaringType with no range check. Training and packet flags are left as they
		/// are.
		/// </summary>
		public void SetFlag(
			int iLocation = -1,
			int iWarning = -1,
			bool bCaptain = false,	// 주장 마크  보여줄지
			bool bInjury = true)		// 부상 연동 하는지 안하는지
		{ 
			m_iLocation = iLocation; 
			m_eWarning = (UIDefineInfo.E_WaringType)iWarning; 
			m_bCaptain = bCaptain; 
			m_bInjury = bInjury;
		}

		public void SetWarning(UIDefineInfo.E_WaringType eWarning)		{ m_eWarning = eWarning; }
		public UIDefineInfo.E_WaringType GetWarning()					{ return m_eWarning; }

		public void SetLocation(int iLocation)		{ m_iLocation = iLocation; }
		public int GetLocation()					{ return m_iLocation; }

		public void SetCaption(bool bCaptain)		{ m_bCaptain = bCaptain; }
		public bool GetCaption()					{ return m_bCaptain; }

		public void SetInjury(bool bInjury)			{ m_bInjury = bInjury; }
		public bool GetInjury()						{ return m_bInjury; }

		public void SetTraining(bool bTraining)		{ m_bTraining = bTraining; }
		public bool GetTraining()					{ return m_bTraining; }

        public void SetPacket(bool bPacket) { m_bPlayerInfoPacket = bPacket; }
        public bool GetPacket() { return m_bPlayerInfoPacket; }
	}

	/// <summary>
	/// Same reset semantics as Flag.SetFlag; training and packet flags keep their values.
	/// </summary>
	public void SetFlag(
				int iLocation = -1,
				int iWarning = -1,
				bool bCaptain = false,	// 주장 마크  보여줄지
				bool bInjury = true	)	// 부상 연동 하는지 안하는지
	{
		m_flg.SetFlag(iLocation, iWarning, bCaptain, bInjury);
	}

	/// <summary>
	/// Takes an int so callers can pass a cast enum value; SetData(info, type) stores the result of
	/// its position comparison through here.
	/// </summary>
	public void SetFlagWarning(int iWarning) 
	{
		m_flg.SetWarning((UIDefineInfo.E_WaringType)iWarning);
	}

	public void SetFlagLocation(int iLocation) 
	{
		m_flg.SetLocation(iLocation);
	}

	public void SetFlagCaption(bool bCaptain) 
	{
        m_flg.SetCaption(bCaptain);   
	}
	public void SetFlagInjury(bool bInjury) 
	{
		m_flg.SetInjury(bInjury);
	}
	public void SetFlagTraining(bool bTraining) 
	{
		m_flg.SetTraining(bTraining);
	}
	/// <summary>
	/// Must be called with true for OnClick to send any request.
	/// </summary>
	public void SetFlagPacket(bool bPacket)
	{
		m_flg.SetPacket(bPacket);
	}

	/// <summary>
	/// The record last drawn. The parameterless UpdateUI overloads redraw from it and OnClick reads
	/// the player serial from it; SetData only replaces it with a non-null record.
	/// </summary>
	public T_stPlayerInfo		m_pPlayerInfo;		// 선수.

	/// <summary>
	/// Stays Basic (the enum's zero value) until a SetData call with TeamLineup_Formation. Later
	/// Basic calls do not reset it, because SetData(info, type) assigns it only in the formation
	/// branch.
	/// </summary>
	ePlayerInfoSmallType	m_ePlayerSmallType;

	/// <summary>
	/// The stamina bar's x scale at 100 stamina, read once from the prefab; SetStamina scales
	/// relative to it.
	/// </summary>
	float				m_fStaminaFullSize;

	bool m_bInitialized = false;

	public delegate void ShowOnClickEvent(MonoBehaviour Scripte);

	/// <summary>
	/// Formation mode adds the position-warning computation and skips the yellow-card badge.
	/// </summary>
	public enum ePlayerInfoSmallType
	{
		Basic = 0,
		TeamLineup_Formation = 1,
	}


	/// <summary>
	/// Guarded by m_bInitialized so the width is read only once, before SetStamina has shrunk the
	/// bar. Reading it after a draw would cache a reduced scale. Every SetData overload calls this,
	/// so the width is ready even if data arrives before Awake has run.
	/// </summary>
	private void InitializeUI()
	{
		appLog.Log("PlayerInfoSmall InitializeUI");

		if (m_bInitialized)
			return;

		m_fStaminaFullSize = comStamina.transform.localScale.x;

		m_bInitialized = true;
	}
		
	private void Awake()
	{
		InitializeUI();
	}

	public void UpdateUI()
	{
		SetData(m_pPlayerInfo);
	}

	public void UpdateUI(ePlayerInfoSmallType type)
	{
		SetData(m_pPlayerInfo, type);
	}

	/// <summary>
	/// Fetches the record for the serial from the player table in the data house singleton, then
	/// redraws with the given type. The serial must be present in DicPlayerInfo.
	/// </summary>
	public void UpdateUI(long n64PlayerSerial, ePlayerInfoSmallType type)
	{
		appCommon.appDataPlayer pData = (appCommon.appDataPlayer)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);
		
		m_pPlayerInfo = pData.DicPlayerInfo[n64PlayerSerial];
		UpdateUI(type);
	}

	/// <summary>
	/// In formation mode, the position of the player's tactics slot is compared with the best-three
	/// position list from m_stPosition, and the resulting warning is stored in the flag for SetData
	/// to draw. In Basic mode the warning already in the flag is used unchanged.
	/// </summary>
	public void SetData(T_stPlayerInfo pPlayerInfo, ePlayerInfoSmallType type)
	{
		InitializeUI();

		if (type == ePlayerInfoSmallType.TeamLineup_Formation)
		{
			m_ePlayerSmallType = type;

			eLocationPlayer eLocation = UIDefineInfo.GetPlayerTacticsLocation(pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
			UIDefineInfo.PositionType location = UIDefineInfo.GetPositionType(eLocation);
			System.Collections.Generic.List<UIDefineInfo.PositionType> best3Position = 
								UIDefineInfo.ConvertBest3Position(pPlayerInfo.m_stPosition);

			UIDefineInfo.E_WaringType warning = UIDefineInfo.ComparePosition(location, best3Position);

			SetFlagWarning((int)warning);
        }

		SetData(pPlayerInfo);
	}

	public void SetData(T_stPlayerInfo pPlayerInfo)
	{
		appLog.Log("SetData : " + (null != pPlayerInfo ? pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName : "null"));
		
        InitializeUI();

		// A null record is logged and ignored: the widget keeps its previous contents and
		// m_pPlayerInfo is not replaced.
		if (null == pPlayerInfo)
		{
			appLog.LogError("pPlayerInfo is null");
			return;
		}
		m_pPlayerInfo = pPlayerInfo;

		// A record with Invalid status, kind 1 and both-footed together marks an empty slot. The
		// empty notice then shows the name of the tactics location for that serial instead of
		// player details.
		if (null == pPlayerInfo ||
			(pPlayerInfo.m_eStatusPlayer == eStatusPlayer.eStatusPlayer_Invalid &&
			 pPlayerInfo.m_ePlayerKind == ePlayerKind.ePlayerKind_1 &&
			 pPlayerInfo.m_eFoot == ePlayerFoot.ePlayerFoot_Both))
		{
			SetEmpty(true);

			eLocationPlayer eLocation = UIDefineInfo.GetPlayerTacticsLocation(pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
			comEmptyLabel.text = UIDefineInfo.ConvertToStringPosition(eLocation);
			return;
		}
		SetEmpty(false);

		// Default frame by player type; for license players it may be replaced below by a
		// card-grade frame.
		comPlayerImgFrame.spriteName = UIDefineInfo.GetPlayerFrameSpriteName(m_pPlayerInfo.m_stPlayerInfoBasic.m_ePlayerType, false);

		// Non-virtual players take their portrait from license-player base data keyed by
		// m_indexLicensePlayer; virtual players get the placeholder texture.
		if (m_pPlayerInfo.m_stPlayerInfoBasic.m_ePlayerType != ePlayerType.ePlayerType_Virtual)
		{
			hdLicensePlayer pLicensePlayer = (hdLicensePlayer)(utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_LicensePlayer, System.Convert.ToUInt16(m_pPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer)));

			// Returning here leaves the name, grade, stamina and badges from any earlier draw on
			// screen.
			if( null == pLicensePlayer )
			{
				appLog.LogError("hdLicensePlayer hmd를 불러올 수 없습니다.");
				return;
			}

			FindImg(pLicensePlayer.m_strSmallImg);
			
			// The default portrait child is looked up under this transform only once and cached,
			// then activated whatever FindImg did.
			if( null == m_pDefaultObj )
			{
				Transform pTF = transform.Find( "tex_PlayerImgDefault" );
				if( null != pTF)
				{
					m_pDefaultObj = pTF.gameObject;
				}
			}

			
			if(null != m_pDefaultObj)
			{
				m_pDefaultObj.SetActive(true);
			}
			else
			{
				appLog.LogWarning("null == m_pDefaultObj");
			}

			// Three card grades swap the frame sprite; any other grade keeps the frame chosen from
			// the player type.
			UIDefineInfo.LicensePlayerCardGrade eGrade = (UIDefineInfo.LicensePlayerCardGrade)pLicensePlayer.m_ePlayerType;
			switch(eGrade)
			{
			case UIDefineInfo.LicensePlayerCardGrade.WorldNationCup:
				comPlayerImgFrame.spriteName = "Card_Small_Frame_WNC";
				break;
			case UIDefineInfo.LicensePlayerCardGrade.Promotion:
				comPlayerImgFrame.spriteName = "Card_Small_Frame_Promotion";
				break;
			// POTY부문->BestPlayer로 변경
			case UIDefineInfo.LicensePlayerCardGrade.LiveHotIssue:
				comPlayerImgFrame.spriteName = "Card_Small_Frame_BestPlayer";
				break;

			}
		}
		else
		{
			comPlayerImg.SetTextureRuntime("player_small_imagine_ing");
		}

		// 이름
		comPlayerName.text = m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName;

		// 포지션
		UIDefineInfo.PositionType ePos = UIDefineInfo.ConvertBestPosition(m_pPlayerInfo);

		// 특정 루틴으로 레벨캡 산정중에 들어온 경우 레벨캡은 있지만 평균능력치 값이 없을 수 있으니까
		// 평균능력치값이 없는경우 계산하여 보여주는 루틴입니다.
		if ( 0 == m_pPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility)
		{
			// The computed average is written back into the stored record, so a later redraw skips
			// this unless the result was also 0. The GK check picks the goalkeeper variant of the
			// average.
			m_pPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility = UIDefineInfo.GetAverageAbility(
				m_pPlayerInfo.m_stAbility, ePos == UIDefineInfo.PositionType.GK);
		}

		// 평균
		comTotalAverage.SetTotalAverage(PlayerFunction.GetPlayerGrade(m_pPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility), false);
		
		// Label and background color both come from the same best position, ePos.
		comPositionName.text = UIDefineInfo.ConvertToStringPosition(ePos);

		comPositionBG.color = UIDefineInfo.ConvertToColorPosition(ePos);

		// Depends on m_pPlayerInfo already holding the new record.
		SetStamina();

		UIDefineInfo.E_WaringType warning = m_flg.GetWarning();
		if (warning != UIDefineInfo.E_WaringType.None)
        {
			// Hard uses the first alert sprite and every other non-None level the second; None
			// hides the icon.
			comWarning.spriteName = (warning == UIDefineInfo.E_WaringType.Hard ? "player_small_icon_alret_01" : "player_small_icon_alret_02");
		}
		comWarning.gameObject.SetActive((UIDefineInfo.E_WaringType.None != warning));

		
		// Badge priority is contract (any non-Normal status), then injury, then red card, then
		// yellow card. A setter that shows its badge hides the others and returns true, ending the
		// chain. In formation mode with no other status, the yellow badge is not touched and keeps
		// its previous state.
		bool bExistState = false;

		bExistState = SetPlayerStatus_Contract();
		
		if(false == bExistState)
		{
			bExistState = SetPlayerStatus_Injury();

			if (false == bExistState)
			{
				bExistState = SetPlayerStatus_RedCard();

				if (ePlayerInfoSmallType.TeamLineup_Formation != m_ePlayerSmallType && false == bExistState )
				{
					SetPlayerStatus_YellowCard();
				}
			}
		}
	}

    /// <summary>
    /// Reruns the same badge chain against the current m_pPlayerInfo, leaving the name, portrait,
    /// grade and stamina bar untouched.
    /// </summary>
    public void SetState()
    {
        bool bExistState = false;

        bExistState = SetPlayerStatus_Contract();

        if (false == bExistState)
        {
            bExistState = SetPlayerStatus_Injury();

            if (false == bExistState)
            {
                bExistState = SetPlayerStatus_RedCard();

                if (ePlayerInfoSmallType.TeamLineup_Formation != m_ePlayerSmallType && false == bExistState)
                {
                    SetPlayerStatus_YellowCard();
                }
            }
        }
    }
	public void SetStamina()
	{
		appLog.Log("m_fStaminaFullSize : " + m_fStaminaFullSize);

		// Width grows linearly with stamina. For example, a full size of 2 gives 0.02 per point,
		// so stamina 60 yields an x scale of 1.2; stamina 100 restores the full width.
		float fRate = m_fStaminaFullSize / 100;

		byte nStamina = UIDefineInfo.GetPlayerStamina(m_pPlayerInfo);

		comStamina.gameObject.SetActive(true);
		comStamina.transform.localScale =  
			new Vector3(fRate * nStamina, comStamina.transform.localScale.y, comStamina.transform.localScale.z);
		comStamina.color = UIDefineInfo.GetStaminaColor(nStamina);

		// A zero-stamina bar is hidden rather than drawn with zero width.
		if (0 >= comStamina.transform.localScale.x)
		{
			comStamina.gameObject.SetActive(false);	
		}
	}

	/// <summary>
	/// Tries the named texture and falls back to the placeholder if it fails to load. If it loads
	/// but has no material, a default portrait under comPlayerImg's parent is activated. When no
	/// such child exists, or it has no UITexture, a new one is created with the default small
	/// image.
	/// </summary>
	private void FindImg(string strImgName)
	{
		if (false == comPlayerImg.SetTextureRuntime(strImgName))
		{	
			comPlayerImg.SetTextureRuntime("player_small_imagine_ing");
		}
		else
		{
			if (null == comPlayerImg.m_uiTexture.material)
			{
				Transform defaultTransform = comPlayerImg.transform.parent.FindChild("tex_PlayerImgDefault");
				if (null == defaultTransform || null == defaultTransform.gameObject.GetComponent<UITexture>())
				{
					GameObject goClone = NGUITools.AddChild(comPlayerImg.transform.parent.gameObject);
					goClone.name = "tex_PlayerImgDefault";

					Vector3 vecPos = comPlayerImg.transform.localPosition;
					// The clone copies the portrait's position and scale, offset by one unit along
					// z.
					vecPos.z = vecPos.z + 1;

					UITexture DefaultTex = goClone.AddComponent<UITexture>();
					UIDefineInfo.SetTexture(ref DefaultTex, "Image/PlayerInfo/Default_S");
					goClone.transform.localPosition = vecPos;
					goClone.transform.localScale = comPlayerImg.transform.localScale;
				}
				else
				{
					defaultTransform.gameObject.SetActive(true);
				}
			}
			else
			{
				//유니크 선수가 있는경우 
			}
		}
		
	}

	/// <summary>
	/// Builds a new record from a card: Normal status, the card's basic info, and every ability set
	/// to the average truncated to a byte (72.9 becomes 72). The position table comes from the
	/// card's best position. Because the status is Normal, this record never counts as an empty
	/// slot and the contract badge stays hidden. The new record becomes m_pPlayerInfo.
	/// </summary>
	public void SetData( T_stPlayerCardInfo pCardInfo)
	{
		InitializeUI();

		T_stPlayerInfo pPlayerInfo = new T_stPlayerInfo();
		pPlayerInfo.m_stPlayerInfoBasic	= pCardInfo.m_stPlayerInfoBasic;
		pPlayerInfo.m_eStatusPlayer			= eStatusPlayer.eStatusPlayer_Normal;

		pPlayerInfo.m_stAbility.ab_att_Cross		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_att_Dribble		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_att_OffTheBall	= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_att_Pass			= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_att_Shoot		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_att_Touch		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;

		pPlayerInfo.m_stAbility.ab_def_Concentration= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_def_Intercept	= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_def_Marking		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_def_Positioning	= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_def_Pressure		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_def_Tackle		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;

		pPlayerInfo.m_stAbility.ab_gk_ArialAbility	= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_gk_Command		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_gk_GoalKick		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_gk_Handling		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_gk_OneOnOne		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_gk_Reflex		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;

		pPlayerInfo.m_stAbility.ab_men_Aggressive	= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_men_Creativity	= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_men_Decision		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_men_Determination= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_men_Influence	= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_men_Vision		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;


		pPlayerInfo.m_stAbility.ab_phy_Accel		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_phy_Agility		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_phy_Balance		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_phy_Jump			= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_phy_Speed		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
		pPlayerInfo.m_stAbility.ab_phy_Stamina		= (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;

		pPlayerInfo.m_stPosition					= UIDefineInfo.GetPlayerPosition(pCardInfo.m_stPlayerInfoBasic.m_eBestPosition);
		SetData(pPlayerInfo);
	}

	/// <summary>
	/// Any status other than Normal shows the contract badge and hides all three others.
	/// </summary>
	bool SetPlayerStatus_Contract()
	{
		if (m_pPlayerInfo.m_eStatusPlayer != eStatusPlayer.eStatusPlayer_Normal)
		{
			gobContract.SetActive(true);
			gobInjury.SetActive(false);
			gobRedcard.SetActive(false);
			gobYellowcard.SetActive(false);

			return true;
		}
		gobContract.SetActive(false);

		return false;
	}

	/// <summary>
	/// Injury shows only when the injury index is nonzero and the end date is later than the server
	/// date from GetServerMinidate. An expired injury hides the badge and returns false, so the red
	/// and yellow checks still run. If main data is missing it returns false without touching the
	/// badge. The formation and basic branches set the same badges and differ only in logging.
	/// </summary>
	bool SetPlayerStatus_Injury()
	{
		if (m_pPlayerInfo.m_indexProtoInjury != 0)
		{
			appCommon.appDataMain pMainData = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);
			if (null == pMainData)
			{
				appLog.LogError("appDataMain 정보가 없습니다.");
				return false;
			}
			if ( m_pPlayerInfo.m_stInjuryEndDate <= pMainData.GetServerMinidate() )
			{
				appLog.LogWarning("NO 부상 1 m_indexProtoInjury : " + m_pPlayerInfo.m_indexProtoInjury + " m_stInjuryEndDate : " + m_pPlayerInfo.m_stInjuryEndDate.AsString() + " GetServerMinidate : " + pMainData.GetServerMinidate().AsString());
				gobInjury.SetActive(false);
				return false;
			}
			appLog.LogWarning("m_ePlayerSmallType : " + m_ePlayerSmallType);

			if (ePlayerInfoSmallType.TeamLineup_Formation == m_ePlayerSmallType)
			{
				appLog.LogWarning("부상 여부 1 m_indexProtoInjury : " + m_pPlayerInfo.m_indexProtoInjury + " m_stInjuryEndDate : " + m_pPlayerInfo.m_stInjuryEndDate.AsString() + " GetServerMinidate : " + pMainData.GetServerMinidate().AsString());
				gobInjury.SetActive(true);
				gobContract.SetActive(false);
				gobRedcard.SetActive(false);
				gobYellowcard.SetActive(false);

				return true;
			}

			appLog.LogWarning("부상 여부 1 m_indexProtoInjury : " + m_pPlayerInfo.m_indexProtoInjury + " m_stInjuryEndDate : " + m_pPlayerInfo.m_stInjuryEndDate.AsString());
			gobInjury.SetActive(true);
			gobContract.SetActive(false);
			gobRedcard.SetActive(false);
			gobYellowcard.SetActive(false);

			return true;
		}
		gobInjury.SetActive(false);

		return false;
	}

	/// <summary>
	/// Any nonzero suspension count shows the red card and hides every other badge.
	/// </summary>
	bool SetPlayerStatus_RedCard()
	{
		if (m_pPlayerInfo.m_byMatchSuspensionCount != 0)
		{
			gobRedcard.SetActive(true);
			gobContract.SetActive(false);
			gobInjury.SetActive(false);
			gobYellowcard.SetActive(false);

			return true;
		}
		gobRedcard.SetActive(false);

		return false;
	}

	/// <summary>
	/// Does not touch the red badge; the chain reaches this only after the red-card check returned
	/// false.
	/// </summary>
	bool SetPlayerStatus_YellowCard()
	{
		if (m_pPlayerInfo.m_byYellowCardCount != 0)
		{
			gobYellowcard.SetActive(true);
			gobContract.SetActive(false);
			gobInjury.SetActive(false);
		
			return true;
		}
		gobYellowcard.SetActive(false);

		return false;
	}

	/// <summary>
	/// Swaps the empty notice and the player group, and turns short clicks on an attached ItemEvent
	/// off while empty. If gobEmptyNotice is unassigned, nothing is toggled.
	/// </summary>
	void SetEmpty(bool IsEmpty)
	{
		if (null == gobEmptyNotice)
		{
			appLog.LogError("gobEmptyNotice 정보를 찾을 수 없습니다.");
			return;
		}

		gobEmptyNotice.SetActive(IsEmpty);
		gobPlayer.SetActive(!IsEmpty);
		
		ItemEvent pItemEvent = gameObject.GetComponent<ItemEvent>();
		if (null != pItemEvent)
			pItemEvent.IsShortClickActive = !IsEmpty;
	}

	void OnClick()
	{
		appLog.Log("OnCllick");
		// 패널에 정수 정보가 Data셋 되었는지 판단 후
		// 정보 셋되었다면 패킷 송신.
		if (false == m_flg.GetPacket())
		{
			// 안되었다고 하면 Return
			return;
		}
		// 되었다면 조건별로 패킷 보내는 부분.
		GameObject goTeamInfoOther = GameObject.Find("pfb_RenewalTeamInfoOther(Clone)");
		appLog.Log("goTeamInfoOther : " + goTeamInfoOther);

		// The World Tour check comes first, so the other-team window is looked at only outside
		// World Tour. There the card request takes the first team in the received tour team list
		// whose serial is not the logged-in user's team. If all match, m_serialTeam keeps its
		// default.
		if (utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.WorldTour))	// WorldTour에서 들어온 패킷.
		{
			appLog.Log("m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer : " + m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
			
			CPT_PLAYER_UB_RQ_INFO_CARD sendPacket = new CPT_PLAYER_UB_RQ_INFO_CARD();
			sendPacket.m_keyRoute			= utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
			sendPacket.m_serialPlayer		= m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
			for (int i=0; i<utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket.m_vecTeamInfoDetail.Length(); ++i)
			{
				T_stTeamInfoDetail stTeamInfoDetail = 
					(T_stTeamInfoDetail)utilCommon.utilSingleTon<WorldTourDataMgr>.Instance.m_recvTourTeamInfoPacket.m_vecTeamInfoDetail[i];
				if (stTeamInfoDetail.m_stTeamInfoBasic.m_serialTeam != utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialTeam)
				{
					sendPacket.m_serialTeam = stTeamInfoDetail.m_stTeamInfoBasic.m_serialTeam;
					break;
				}
			}
			
			utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
			
			appLog.Log("CPT_PLAYER_UB_RQ_INFO_CARD 보냄..      sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialPlayer : " + sendPacket.m_serialPlayer + ", sendPacket.m_serialTeam : "+sendPacket.m_serialTeam);
		}
		else if (null == goTeamInfoOther)
		{
			// With no other-team window open, the plain info request is sent with tactic index 1
			// and the network loading indicator is shown.
			CPT_PLAYER_UB_RQ_INFO sendPacket = new CPT_PLAYER_UB_RQ_INFO();

			sendPacket.m_keyRoute			= utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
			sendPacket.m_serialPlayer		= m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
			sendPacket.m_nTacticIdx			= 1;

			utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);

			appLog.LogError("OnClick() " + m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);

			utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
		
		}
		else
		{
			appLog.Log("TargetSerialTeam : " + goTeamInfoOther.GetComponent<RenewalTeamInfoOtherUI>().GetTargetSerialTeam());
			appLog.Log("m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer : " + m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);

			// With the other-team window open, the card request targets that window's team serial.
			CPT_PLAYER_UB_RQ_INFO_CARD sendPacket = new CPT_PLAYER_UB_RQ_INFO_CARD();

			sendPacket.m_keyRoute			= utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
			sendPacket.m_serialPlayer		= m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
			sendPacket.m_serialTeam = goTeamInfoOther.GetComponent<RenewalTeamInfoOtherUI>().GetTargetSerialTeam();
		
			utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);

			appLog.Log("CPT_PLAYER_UB_RQ_INFO_CARD 보냄..      sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + ", sendPacket.m_serialPlayer : " + sendPacket.m_serialPlayer + ", sendPacket.m_serialTeam : "+sendPacket.m_serialTeam);
		}
	}


	/// <summary>
	/// May be assigned in the inspector; otherwise SetData looks for a child named
	/// tex_PlayerImgDefault on the first license-player draw and caches it here.
	/// </summary>
	public GameObject	m_pDefaultObj;
}
