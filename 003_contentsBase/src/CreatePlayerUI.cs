/*
 * Fills a player card prefab from a T_stPlayerInfo and lets the card request full player details
 * when it is clicked. Callers set display flags on the nested Flag object first and then call
 * SetData or one of the UpdateUI overloads. SetData reads those flags while it toggles the
 * warning, captain, state, contract and injury widgets, so a flag changed afterwards only shows
 * after the next UpdateUI. The last player passed to SetData is kept in m_pPlayerInfo, which
 * UpdateUI and OnClick reuse. Card-only data is first widened into a T_stPlayerInfo and drawn by
 * the same path, and an invalid player in normal status turns the card into an empty lineup slot.
 */
using UnityEngine;
using contentsBase;

/**
 * @class	CreatePlayerUI
 * @brief	선수 정보에 대한 UI를 담당합니다.
 *          선수에 대한 UI들을 구성 해 놓았으며
 *          선수 포지션, 선수 총합, 평균, T.A, 선수의 등급에 대한 정보들을 UI 프리펩에 연결하여
 *          지속적으로 사용 할 수 있도록 조정해 두었습니다.
 */
public class CreatePlayerUI : MonoBehaviour 
{
    /** @enum   E_PlayerInfoUIType
     *  @brief  UI에 들어가는 요소들을 Enum으로 관리해서 해당 요소들을
     *          스크립트에서 한번에 관리 할 수 있도록 정리해 두었습니다.
     */

    public enum E_PlayerInfoUIType 
    {
        /// <summary>
        /// Each value is an index into PlayerInfoObject, so the inspector array must list its
        /// objects in exactly this order; Max, equal to End, is the element count after Contract.
        /// </summary>
        BG, Img, Name, Position, Stamina, TotalAverage, PositionName,	States, Warning, Captain, Injury, StatesName, Red, Contract, Max, End = Max
    }

    /// <summary>
    /// Basic draws only from the player data and the flags already set; TeamLineup_Formation also
    /// recomputes the position warning before drawing.
    /// </summary>
    public enum eCreatePlayerType
    {
        Basic,
        TeamLineup_Formation
    }

    /// <summary>
    /// Indexed by E_PlayerInfoUIType; SetData expects a UISprite on BG, Position, Stamina, States
    /// and Warning, a UILabel on Name, PositionName and StatesName, and a TotalAverage component on
    /// TotalAverage.
    /// </summary>
    public GameObject[] PlayerInfoObject;                       //!< E_PlayerInfoUIType의 처리를 위한 오브젝트 배열
    /// <summary>
    /// Last player drawn; UpdateUI redraws from it and OnClick takes its serial for the request.
    /// </summary>
    public T_stPlayerInfo m_pPlayerInfo;                        //!< 선수 정보 구조체
    public GameObject MemberItemLink;                           //!< 아이템 링크의 구분을 위한 오브젝트

    public GameObject gobPlayer = null;                         //!< スツーのオブジェクト
    /// <summary>
    /// Shown instead of gobPlayer for an empty slot; SetEmpty stops with an error log when this is
    /// null.
    /// </summary>
    public GameObject gobEmptyNotice = null;

    /// <summary>
    /// Shows the lineup position name of an empty slot.
    /// </summary>
    public UILabel comEmptyLabel = null;

    /** @class  Flag
	 *  @brief  UI에 들어가는 요소들에 대한 구분 및 추가 요소를 처리하기 위한 Class
	 */
    public class Flag
    {
        int m_iLocation;                                        //!< 라인업에서의 선수 위치 정보 ( 이 정보는 콤마에서 정의 되어 있습니다 )
        UIDefineInfo.E_WaringType m_eWarning;                   //!< 선수의 포지션과 재설정 수치에 대한 포지션을 비교해서 경고 정보 계산
        bool m_bCaptain;                                        //!< 라인업에서 선수의 위치 정보가 주장인경우에 표시
        bool m_bInjury;                                         //!< 선수가 부상인 경우에 표시
        bool m_bTraining;                                       //!< 정보 갱신을 하는 경우에만 표시 (1군 2군 표시)
        /// <summary>
        /// Gates OnClick: a click sends a player info request only while this is true.
        /// </summary>
        bool m_bPlayerInfoPacket = false;

        /// <summary>
        /// The defaults describe a card outside any lineup: location -1 hides the state icon, no
        /// warning, no captain, and injury display switched on.
        /// </summary>
        public Flag()
        {
            m_iLocation = -1;
            m_eWarning = UIDefineInfo.E_WaringType.None;
            m_bCaptain = false;
            m_bInjury = true;
            m_bTraining = false;
            m_bPlayerInfoPacket = false;
        }

        /// <summary>
        /// Sets four flags at once and leaves the training and packet flags unchanged; iWarning is
        /// cast straight to E_WaringType, so the default -1 is stored as that raw value.
        /// </summary>
        public void SetFlag(int iLocation = -1, int iWarning = -1, bool bCaptain = false, bool bInjury = true)
        {
            m_iLocation = iLocation;
            m_eWarning = (UIDefineInfo.E_WaringType)iWarning;
            m_bCaptain = bCaptain;
            m_bInjury = bInjury;
        }

        public void SetWarning(UIDefineInfo.E_WaringType eWarning)
        {
            m_eWarning = eWarning;
        }

        public UIDefineInfo.E_WaringType GetWarning()
        {
            return m_eWarning;
        } 

        public void SetLocation(int iLocation)
        {
            m_iLocation = iLocation;
        }   

        public int GetLocation()
        {
            return m_iLocation;
        }

        public void SetCaption(bool bCaptain)
        {
            m_bCaptain = bCaptain;
        }
        
        public bool GetCaption()
        {
            return m_bCaptain;
        }

        public void SetInjury(bool bInjury)
        {
            m_bInjury = bInjury;
        }
        
        public bool GetInjury()
        {
            return m_bInjury;
        }

        public void SetTraining(bool bTraining)
        {
            m_bTraining = bTraining;
        }

        public bool GetTraining()
        {
            return m_bTraining;
        }

        public void SetPacket(bool bPacket)
        {
            m_bPlayerInfoPacket = bPacket;
        }

        public bool GetPacket()
        {
            return m_bPlayerInfoPacket;
        }
    }

    /// <summary>
    /// Shared by every SetFlag wrapper below and read by SetData on each draw.
    /// </summary>
    public Flag m_flg = new Flag();                             //!< 플래그 처리 

	#region Set Flags
    /**
     * @brief   UI에 들어가는 정보들의 갱신 여부를 체크하기 위한 목적으로 사용
     *          UpdateUI가 호출되면 새로 갱신하기 때문에 갱신 여부를 체크 하기 위해 사용하여
     *          일반적인 정보일 경우 UI에 들어가는 플래그 값들의 관련 된 정보를 모두 사용하는 것이 아니라
     *          유연하게 관리 할 수 있도록 코딩 하였습니다.
     */
    public void SetFlag(int iLocation = -1, int iWarning = -1, bool bCaptain = false, bool bInjury = true)
    {
        // The wrappers only store values; nothing on screen changes until SetData or UpdateUI
        // runs.
        m_flg.SetFlag(iLocation, iWarning, bCaptain, bInjury);
    }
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
    public void SetFlagPacket(bool bPacket)
    {
        m_flg.SetPacket(bPacket);
    }
    #endregion

    /** @fn     UpdateUI(void)
     *  @brief  UI를 갱신합니다. ( 재조합 등을 위해 사용 )
     */
    public void UpdateUI()
    {
        // Reuses the flags as they are, so no warning is recomputed.
        SetData(m_pPlayerInfo);
    }

    /** @fn     UpdateUI(eCreatePlayerType eCreatePlayerType)
     *  @brief  UI를 갱신합니다.
     */
    public void UpdateUI(eCreatePlayerType eCreatePlayerType)
    {
        // With TeamLineup_Formation the warning flag is recomputed from the stored player's
        // tactics location.
        SetData(m_pPlayerInfo, eCreatePlayerType);
    }

    /** @fn     UpdateUI(long n64PlayerSerial, eCreatePlayerType eCreatePlayerType)
	 *  @brief  n64PlayerSerial을 통해 UI를 갱신합니다.      선수정보에 대한 시리얼 키 값을 넘겨 주어
	 *          선수에 대한 정보을 갱신 할 수 있습니다.
	 */
    public void UpdateUI(long n64PlayerSerial, eCreatePlayerType eCreatePlayerType)
    {
        netCommon.theManagerThirdParty pTheManager = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance;
        // Reads the player table from the shared data house; the player must already be in
        // DicPlayerInfo under this serial.
        appCommon.appDataPlayer DataPlayer = (appCommon.appDataPlayer)pTheManager.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);

        m_pPlayerInfo = DataPlayer.DicPlayerInfo[n64PlayerSerial];

        // The looked-up player is stored first, so later plain UpdateUI calls keep showing it.
        UpdateUI(eCreatePlayerType);        
    }

	#region Set Data

     /** @fn     SetData(T_stPlayerInfo pPlayerInfo, eCreatePlayerType eCreatePlayerType)
	  *  @brief  선수 정보에 대한 정보를 UI에 전달하며 eCreateType에 대한 정보로 플래그가 발생시 플래그의 정보도 갱신하는 작업을 수행합니다.
      *          이 정보는 UI 프리팹을 통해 들어오는 정보를 처리한 후에 원하는 정보를 UI에 출력 할 수 있도록 조정 할 수 있었습니다.
      */
    public void SetData(T_stPlayerInfo pPlayerInfo, eCreatePlayerType eCreatePlayerType)
    {
        // Compares the position type of the player's slot in the current tactics with the player's
        // best three positions; ComparePosition yields the level that the Warning icon shows.
        if (eCreatePlayerType == eCreatePlayerType.TeamLineup_Formation)
        {
            eLocationPlayer location = UIDefineInfo.GetPlayerTacticsLocation(pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);
            UIDefineInfo.PositionType eLineUpPositionType = UIDefineInfo.GetPositionType(location);
            System.Collections.Generic.List<UIDefineInfo.PositionType> bestPosition = UIDefineInfo.ConvertBest3Position(pPlayerInfo.m_stPosition);
            UIDefineInfo.E_WaringType eWarningType = UIDefineInfo.ComparePosition(eLineUpPositionType, bestPosition);

            // Stored in the flag so that SetData below and later plain UpdateUI calls both show
            // it; with Basic the previously stored warning stays.
            SetFlagWarning((int)eWarningType);
        }

        SetData(pPlayerInfo);
    }

    /** @fn     SetData(T_stPlayerInfo pPlayerInfo)
     *  @brief  선수 정보를 연결합니다.
     */
    public void SetData(T_stPlayerInfo pPlayerInfo)
    {
        // Stored before the empty check, so UpdateUI and OnClick also see an empty-slot player.
        m_pPlayerInfo = pPlayerInfo;
        // An invalid player type in normal status marks a vacant lineup slot; an invalid type with
        // any other status still goes through the full drawing path.
        if (ePlayerType.ePlayerType_Invalid == pPlayerInfo.m_stPlayerInfoBasic.m_ePlayerType
            && eStatusPlayer.eStatusPlayer_Normal == pPlayerInfo.m_eStatusPlayer)
        {
            // The slot's tactics location, found from the serial, supplies the position label
            // text.
            SetEmpty(true);
            eLocationPlayer eLocation = UIDefineInfo.GetPlayerTacticsLocation(pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);

            appLog.Log(eLocation + " : " + pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer + " : " + gameObject.name);

            comEmptyLabel.text = UIDefineInfo.ConvertToStringPosition(eLocation);
            
            // Returns before any other widget is set, so the hidden player objects keep whatever
            // they last showed.
            return;
        }
        else
        {
            // Restores the player object and short-click handling for a filled card.
            SetEmpty(false);
        }

        // 선수 등급별 이미지 처리 부
		if (pPlayerInfo.m_stPlayerInfoBasic.m_ePlayerType == contentsBase.ePlayerType.ePlayerType_License)
		{
			// License players get the real background sprite; every other player type gets the
			// imagine sprite.
			this.PlayerInfoObject[ (int)E_PlayerInfoUIType.BG ].GetComponent< UISprite >().spriteName = "player_small_real";
		}
		else
		{
			this.PlayerInfoObject[ (int)E_PlayerInfoUIType.BG ].GetComponent< UISprite >().spriteName = "player_small_imagine";
		}
        
        // The stored name passes through GetLocalString before display.
        PlayerInfoObject[(int)E_PlayerInfoUIType.Name].GetComponent<UILabel>().text = UIDefineInfo.GetLocalString(pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName);


        // The single best position drives both the position icon and its name label; SetPosition
        // writes both through the ref parameters.
        int iPosition = (int)UIDefineInfo.ConvertBestPosition(pPlayerInfo.m_stPosition);


        UISprite sprite = PlayerInfoObject[(int)E_PlayerInfoUIType.Position].GetComponent<UISprite>();
        UILabel label = PlayerInfoObject[(int)E_PlayerInfoUIType.PositionName].GetComponent<UILabel>();
        UIDefineInfo.SetPosition((contentsBase.ePositionPlayer)iPosition, ref sprite, ref label);

        // 선수 체력 처리 부분
        UISprite staminaSprite = PlayerInfoObject[(int)E_PlayerInfoUIType.Stamina].GetComponent<UISprite>();

		// Width factor per stamina point: stamina 50 gives an x scale of 28.5, while stamina 0
		// gives 0 and hides the bar.
		float fBarWidth = 0.57f;

        // The main table is fetched here for the server date used by the injury check at the end.
        appCommon.appDataMain DataMain = (appCommon.appDataMain)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0);

        byte byStamina = UIDefineInfo.GetPlayerStamina(pPlayerInfo);
      
        // At 20 or below the bar uses the low-stamina sprite, so 20 shows it and 21 shows the full
        // sprite.
        staminaSprite.spriteName = byStamina <= 20 ? "player_stamina_20under" : "player_stamina_full";

		float fBarScale = fBarWidth * byStamina;

        staminaSprite.gameObject.SetActive((fBarScale > 0));

        if (fBarScale > 0)
        {
            // Only the x scale changes; y and z keep the prefab's values.
            staminaSprite.transform.localScale = new UnityEngine.Vector3( fBarScale, staminaSprite.transform.localScale.y, staminaSprite.transform.localScale.z );
        }

        // 선수 평가치
        bool bUnlimitLevel = false;

        // When the best position is GK, ConvertLevel is called with bUnlimitLevel true; every
        // other best position passes false.
        if (UIDefineInfo.ConvertBestPosition(pPlayerInfo.m_stPosition) == UIDefineInfo.PositionType.GK)
        {
            bUnlimitLevel = true;
        }

        PlayerInfoObject[(int)E_PlayerInfoUIType.TotalAverage].GetComponent<TotalAverage>().SetTotalAverage(
            UIDefineInfo.ConvertLevel(pPlayerInfo.m_stAbility, bUnlimitLevel),
            false
        );

        // 상태 정보
        if (m_flg.GetTraining())
        {
            // With the training flag on, a player for whom GetUnlimitLevel is false shows the EXP
            // icon and label; otherwise the icon reflects the lineup location.
            if(!UIDefineInfo.GetUnlimitLevel(pPlayerInfo))
            {
                PlayerInfoObject[(int)E_PlayerInfoUIType.States].GetComponent<UISprite>().spriteName = "player_small_icon_exp";
                PlayerInfoObject[(int)E_PlayerInfoUIType.StatesName].GetComponent<UILabel>().text = "EXP";

                PlayerInfoObject[(int)E_PlayerInfoUIType.States].SetActive(true);
                PlayerInfoObject[(int)E_PlayerInfoUIType.StatesName].SetActive(true);
            }
            else
            {
                int iLocation = m_flg.GetLocation();
                // A location at or above eLocationPlayer.SUB_1 counts as a substitute, and a negative
                // location hides the state icon and label.
                if (iLocation > -1)
                {
                    // For example, a location one below SUB_1 shows the starting icon and SUB_1
                    // itself shows the sub icon.
                    PlayerInfoObject[(int)E_PlayerInfoUIType.States].GetComponent<UISprite>().spriteName = (int)eLocationPlayer.SUB_1 > iLocation ? "player_small_icon_starting" : "player_small_icon_sub";
                }

                // The label text is set even for a negative location, and the lines below then
                // hide it.
                PlayerInfoObject[(int)E_PlayerInfoUIType.StatesName].GetComponent<UILabel>().text = (int)eLocationPlayer.SUB_1 > iLocation ? "STA" : "SUB";

                PlayerInfoObject[(int)E_PlayerInfoUIType.States].SetActive(iLocation > -1);
                PlayerInfoObject[(int)E_PlayerInfoUIType.StatesName].SetActive(iLocation > -1);
            }
        }
        else
        {
            PlayerInfoObject[(int)E_PlayerInfoUIType.States].SetActive(false);
        }

        // 플래그 검사
        // 포지션 정보
        UIDefineInfo.E_WaringType eWarning = m_flg.GetWarning();
        if (eWarning != UIDefineInfo.E_WaringType.None)
        {
            // Hard uses the first alert sprite, and every other level except None uses the second.
            PlayerInfoObject[(int)E_PlayerInfoUIType.Warning].GetComponent<UISprite>().spriteName = eWarning == UIDefineInfo.E_WaringType.Hard ? "player_small_icon_alret_01" : "player_small_icon_alret_02";
        }

        // The sprite name is only set when the icon is shown, so a hidden Warning keeps its old
        // sprite.
        PlayerInfoObject[(int)E_PlayerInfoUIType.Warning].SetActive(eWarning != UIDefineInfo.E_WaringType.None);

        // 주장
        PlayerInfoObject[(int)E_PlayerInfoUIType.Captain].SetActive(m_flg.GetCaption());

        // Any status other than normal shows the Contract marker; the injury marker is only
        // evaluated for normal status.
        if (pPlayerInfo.m_eStatusPlayer != eStatusPlayer.eStatusPlayer_Normal)
        {
            PlayerInfoObject[(int)E_PlayerInfoUIType.Contract].SetActive(true);
        }
        else
        {
            PlayerInfoObject[(int)E_PlayerInfoUIType.Contract].SetActive(false);

            if (m_flg.GetInjury())
            {
                // Injury shows only when the player has an injury index above 0 and an injury end
                // date later than the server date from the main table; an end date equal to the
                // server date hides it.
                PlayerInfoObject[(int)E_PlayerInfoUIType.Injury].SetActive(pPlayerInfo.m_indexProtoInjury > 0 && pPlayerInfo.m_stInjuryEndDate > DataMain.GetServerMinidate());
            }
            else
            {
                PlayerInfoObject[(int)E_PlayerInfoUIType.Injury].SetActive(false);
            }


        }
    }

    /// <summary>
    /// Builds a full player record from card-only data: every ability field gets the card's average
    /// ability cast to byte, so 72.8 becomes 72, and the position set comes from the card's best
    /// position.
    /// </summary>
    public void SetData(T_stPlayerCardInfo pCardInfo)
    {
        T_stPlayerInfo stPlayerInfo = new T_stPlayerInfo();

        stPlayerInfo.m_stPlayerInfoBasic = pCardInfo.m_stPlayerInfoBasic;
        // Normal status keeps the card off the Contract marker path; an invalid player type would
        // still make it an empty slot.
        stPlayerInfo.m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal;
        stPlayerInfo.m_stAbility.ab_att_Cross = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_att_Dribble = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_att_OffTheBall = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_att_Pass = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_att_Shoot = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_att_Touch = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_def_Concentration = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_def_Intercept = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_def_Marking = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_def_Positioning = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_def_Pressure = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_def_Tackle = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_gk_ArialAbility = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_gk_Command = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_gk_GoalKick = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_gk_Handling = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_gk_OneOnOne = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_gk_Reflex = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_men_Aggressive = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_men_Creativity = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_men_Decision = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_men_Determination = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_men_Influence = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_men_Vision = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_phy_Accel = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_phy_Agility = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_phy_Balance = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_phy_Jump = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_phy_Speed = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;
        stPlayerInfo.m_stAbility.ab_phy_Stamina = (byte)pCardInfo.m_stPlayerInfoBasic.m_fAvgAbility;

        // GetPlayerPosition turns the single best position into the position set that
        // ConvertBestPosition later reads back.
        stPlayerInfo.m_stPosition = UIDefineInfo.GetPlayerPosition(pCardInfo.m_stPlayerInfoBasic.m_eBestPosition);

        // Drawn with the current flags; no warning is recomputed for card data.
        SetData(stPlayerInfo);        
    }
    #endregion

     /** @fn     SetEmpty(bool IsEmpty)
      *  @brief  선수 정보가 없는 경우를 대비해서 다른 오브젝트를 화면에 보이게 하는 처리를 합니다.
      */
    private void SetEmpty(bool IsEmpty)
    {
        // Without the notice object nothing is toggled, not even gobPlayer or the click state.
        if (null == gobEmptyNotice)
        {
            appLog.LogError("gobEmptyNotice 변수를 찾을 수 없습니다.");
            return;
        }



        gobEmptyNotice.SetActive(IsEmpty);
        gobPlayer.SetActive(!IsEmpty);

        // Short clicks on the item are turned off while the slot is empty and on again when it is
        // filled, if the object has an ItemEvent.
        ItemEvent pEvent = gameObject.GetComponent<ItemEvent>();
        if(null != pEvent)
        {
            pEvent.IsShortClickActive = !IsEmpty;
        }
    }

    #region Process Sprite

    /** @fn     GetPositionName( int iPosNum, bool bIsBig )
	 *  @brief  int형의 숫자를 스프라이트의 레이블로 바인딩합니다.
	 */
    static public string GetPositionName( int iPosNum, bool bIsBig )
    {
        // Casts the number to PositionType and returns the large cp_f sprite when bIsBig, else the
        // small cs_pi sprite; a number outside the listed positions returns string.Empty.
        switch((UIDefineInfo.PositionType)iPosNum)
        {
            case UIDefineInfo.PositionType.GK : return bIsBig ? "cp_f_gk" : "cs_pi_gk";
            case UIDefineInfo.PositionType.DL : return bIsBig ? "cp_f_dl" : "cs_pi_dl";
            case UIDefineInfo.PositionType.DC : return bIsBig ? "cp_f_dc" : "cs_pi_dc";
            case UIDefineInfo.PositionType.DR : return bIsBig ? "cp_f_dr" : "cs_pi_dr";
            case UIDefineInfo.PositionType.WBL: return bIsBig ? "cp_f_wbl": "cs_pi_wbl";
            case UIDefineInfo.PositionType.DM : return bIsBig ? "cp_f_dm" : "cs_pi_dm";
            case UIDefineInfo.PositionType.WBR: return bIsBig ? "cp_f_wbr": "cs_pi_wbr";
            case UIDefineInfo.PositionType.ML : return bIsBig ? "cp_f_ml" : "cs_pi_ml";
            case UIDefineInfo.PositionType.MC : return bIsBig ? "cp_f_mc" : "cs_pi_mc";
            case UIDefineInfo.PositionType.MR : return bIsBig ? "cp_f_mr" : "cs_pi_mr";
            case UIDefineInfo.PositionType.AML: return bIsBig ? "cp_f_aml": "cs_pi_aml";
            case UIDefineInfo.PositionType.AMC: return bIsBig ? "cp_f_amc": "cs_pi_amc";
            case UIDefineInfo.PositionType.AMR: return bIsBig ? "cp_f_amr": "cs_pi_amr";
            case UIDefineInfo.PositionType.LWF: return bIsBig ? "cp_f_lwf": "cs_pi_lwf";
            case UIDefineInfo.PositionType.RWF: return bIsBig ? "cp_f_rwf": "cs_pi_rwf";
            case UIDefineInfo.PositionType.ST : return bIsBig ? "cp_f_st" : "cs_pi_st";
        }

        return string.Empty;
    }

	/** @fn     SetLevelByStarImage(UISprite[] arrStarSprite, int iLevel)
     *  @brief  선수의 레벨을 별의 수로 표시합니다.
     */
    static public void SetLevelByStarImage( UISprite[] arrStarSprite, int iLevel )
    {
        // Every 5 levels make one big star and the remainder small stars: level 13 gives 2 star_m,
        // 3 star_s and every further sprite disabled. The array must hold at least iLevel / 5
        // sprites, while small stars stop at the array end.
        int iBigStarCount = iLevel / 5;
        int iSmallStarCount = iLevel % 5;

        int iSpriteCount = 0;
        for (; iSpriteCount < iBigStarCount; iSpriteCount++)
        {
            arrStarSprite[iSpriteCount].spriteName = "star_m";
            arrStarSprite[iSpriteCount].enabled = true;
        }

        for( ; iSpriteCount < iBigStarCount + iSmallStarCount && iSpriteCount < arrStarSprite.Length; iSpriteCount++ )
        {
            arrStarSprite[iSpriteCount].spriteName = "star_s";
            arrStarSprite[iSpriteCount].enabled = true;
        }

        for( ; iSpriteCount < arrStarSprite.Length; iSpriteCount++ )
        {
            arrStarSprite[iSpriteCount].enabled = false;
        }
    }
    #endregion

    #region NGUI Event

    public delegate void ShowOnClickEvent(MonoBehaviour Scripte);

    /// <summary>
    /// NGUI sends OnClick to this component; the request goes out only when the packet flag is set.
    /// </summary>
    void OnClick()
    {
        if (!m_flg.GetPacket())
        {
            return;
        }

        
        // Asks for the drawn player's info, routed by the logged-in user's serial, with tactic
        // index 1.
        CPT_PLAYER_UB_RQ_INFO packet = new CPT_PLAYER_UB_RQ_INFO();
        packet.m_keyRoute = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;
        packet.m_serialPlayer = m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
        packet.m_nTacticIdx = 1;

        // The network loading indicator is switched on before the packet is sent to the lobby
        // server.
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);

        appLog.LogError("OnClick() " + m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);

        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(packet, netCommon.SERVER_TYPE.SERVER_Lobby);
    }

    #endregion
}
