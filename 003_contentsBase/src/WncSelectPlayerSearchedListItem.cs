/*
 * One row in the searched player list. SetData fills in the name, grade stars, best positions and
 * age from a search entry, and puts the select button into one of three states through SetButton.
 * Clicking the row opens player details in one of two ways. For a normal entry it sends an info
 * request to the lobby server. For a license entry it builds a full player info locally from base
 * data and hands it to the searched list's ShowPlayerInfo. Clicking the select button passes this
 * row and its serial to WncMgr.AddSelectPlayer.
 */
using UnityEngine;
using netCommon;
using appMgr;
using contentsBase;
using utilCommon;
using appCommon;

[AddComponentMenu("Scripts/WndContents/Worldcup/WncSelectPlayerSearchedListItem")]
public class WncSelectPlayerSearchedListItem : MonoBehaviour {

        /// <summary>
        /// Set by SetData. OnClick uses it as the key into the searched list's m_mpSearchedInfo,
        /// and the select button uses it as the serial passed to AddSelectPlayer.
        /// </summary>
        public long m_lSerialPlayer;
        public long m_lOriginalSerialPlayer;
        public TotalAverageStar10 m_pTotalAverageStar10;
        public UILabel m_ulName;
        public UILabel m_ulPosition;

        public UILabel m_ulAge;

        public GameObject m_pSelectBtn;
        public UILabel m_ulSelectBtn;
        public BoxCollider m_BoxCollider;
        public UIImageButton m_UIImageBtn;
        public UISprite m_spSelectBtnSprite;

        /// <summary>
        /// Only the select button gets its handler here. The row itself gets clicks through the
        /// NGUI OnClick message below, which reaches this component when its collider is clicked.
        /// </summary>
        private void Start()
        {
                AddButtonFunc();
        }

        private void OnClick()
        {

                // The dictionary indexer throws KeyNotFoundException if this serial is missing, so
                // SetData must have used an entry that is still in the searched list's dictionary.
                WncSelectPlayerSearchedInfo pSearchedInfo = utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.m_mpSearchedInfo[m_lSerialPlayer];
                // A false flag sends a server request and changes no UI in this method. A true
                // flag takes the license branch, which builds and shows the info at once.
                if (pSearchedInfo.m_flagHMD == false)
                {
                        CPT_PLAYER_UB_RQ_INFO sendPacket = new CPT_PLAYER_UB_RQ_INFO();
                        sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;
                        sendPacket.m_serialPlayer = m_lSerialPlayer;
                        sendPacket.m_serialTeam = pSearchedInfo.m_serialTeam;
                        sendPacket.m_nTacticIdx = 1; // 이건 그냥 참조를 해줘야 한다고 해서 해줬어요 

                        appLog.Log("CPT_PLAYER_UB_RQ_INFO 보냄 sendPacket.m_keyRoute : " + sendPacket.m_keyRoute + " sendPacket.m_serialPlayer : " + sendPacket.m_serialPlayer
                        + " sendPacket.m_serialTeam : " + sendPacket.m_serialTeam + " sendPacket.m_nTacticIdx : " + sendPacket.m_nTacticIdx);

                        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
                }
                else // 라이센스 명단
                {
                        // The serial is narrowed to ushort for the base-data lookup, so only its
                        // low 16 bits pick the record. For example, 65537 looks up index 1. If no
                        // record is found, the click does nothing.
                        hdLicensePlayer pLicensePlayer = (hdLicensePlayer)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_LicensePlayer, (ushort)pSearchedInfo.m_serialPlayer);
                        if (pLicensePlayer != null)
                        {
                                T_stPlayerInfo pPlayerInfo = new T_stPlayerInfo();

                                pPlayerInfo.m_stPosition = pLicensePlayer.m_stPosition;

                                // The nation comes from the manager's own worldcup nation, not
                                // from the license record.
                                pPlayerInfo.m_nProtoNation = utilSingleTon<WncMgr>.Instance.m_wMyWncNation;
                                pPlayerInfo.m_eFoot = (ePlayerFoot)pLicensePlayer.m_nFoot;
                                pPlayerInfo.m_wYear = pLicensePlayer.m_wYear;

                                // The main table supplies the current season. Without it the
                                // method returns before anything is shown.
                                appDataMain pDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
                                if (pDataMain == null)
                                {
                                        appLog.LogError("appDataMain 정보가 없습니다.");
                                        return;
                                }

                                pPlayerInfo.m_stPlayerInfoBasic.m_nSerialSeason = pDataMain.GetSerialSeason();
                                pPlayerInfo.m_stPlayerInfoBasic.m_byAge = pLicensePlayer.m_byAge;
                                // Stamina is fixed at 100 and satisfaction, further down, at 50;
                                // neither comes from the license record.
                                pPlayerInfo.m_stPlayerInfoBasic.m_byStamina = 100;
                                pPlayerInfo.m_stPlayerInfoBasic.m_eBestPosition = pLicensePlayer.m_eBestPosition;
                                pPlayerInfo.m_stPlayerInfoBasic.m_ePlayerType = ePlayerType.ePlayerType_License;
                                pPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility = pLicensePlayer.m_fAvgAbility;
                                // The license index is cast to byte here, keeping only its low 8
                                // bits, while the serial just below keeps the full index.
                                pPlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer = (byte)pLicensePlayer.GetIndex();
                                pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer = pLicensePlayer.GetIndex();
                                pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName = pLicensePlayer.m_strPlayerName;
                                
                                pPlayerInfo.m_stAbility = pLicensePlayer.m_stAbility;
                                // Talent starts as a fresh, empty value because the license record
                                // supplies none.
                                pPlayerInfo.m_stPlayerTalent = new T_stPlayerTalent();
                               
                                pPlayerInfo.m_byWeight = pLicensePlayer.m_byWeight;
                                pPlayerInfo.m_byHeight = pLicensePlayer.m_byHeight;
                                pPlayerInfo.m_eFoot = (ePlayerFoot)pLicensePlayer.m_nFoot;
                                pPlayerInfo.m_nProtoClub = pLicensePlayer.m_indexClub;
                                pPlayerInfo.m_nFanCount = pLicensePlayer.m_nFanCount;
                                pPlayerInfo.m_bySatisfaction = 50;

                                // Price is computed last because GetPlayerPrice reads the
                                // pPlayerInfo filled in above. Moving it earlier would price a
                                // partly filled player.
                                pPlayerInfo.m_nPrice = PlayerFunction.GetPlayerPrice(pPlayerInfo);

                                utilSingleTon<WncMgr>.Instance.m_pWncSelectPlayer.m_pSearchedList.ShowPlayerInfo(pPlayerInfo);

                                appLog.LogWarning("m_indexOriginalPlayer : "+pLicensePlayer.m_indexOriginalPlayer + " GetIndex : " + pLicensePlayer.GetIndex());
                        }
                }
        }

        /// <summary>
        /// The handler is assigned, not added, so calling this again replaces any delegate already
        /// on the button.
        /// </summary>
        private void AddButtonFunc()
        {
                UIEventListener.Get(m_pSelectBtn).onClick = OnClickButton;
        }

        private void OnClickButton(GameObject pGO)
        {
                appLog.Log(this + " OnClickButton : " + pGO.name);

                // The guard ensures only the select button adds the player, even if this delegate
                // ends up on another object.
                if (pGO == m_pSelectBtn)
                {
                        // The row itself is passed along with the serial, so the manager can reach
                        // this row.
                        utilSingleTon<WncMgr>.Instance.AddSelectPlayer(m_lSerialPlayer, this);
                }
        }

        /// <summary>
        /// The selected flag is checked before the able-to-select flag, so an already selected
        /// player always gets state 0 whatever the other flag says.
        /// </summary>
        public void SetData(WncSelectPlayerSearchedInfo pSearchedPlayerInfo)
        {
                m_lSerialPlayer = pSearchedPlayerInfo.m_serialPlayer;
                // The grade shown comes from the current average ability, converted by
                // PlayerFunction.GetPlayerGrade.
                m_pTotalAverageStar10.SetTotalAverage(PlayerFunction.GetPlayerGrade(pSearchedPlayerInfo.m_fCurrentAvgAbility), false);
                m_ulName.text = pSearchedPlayerInfo.m_stgrPlayerName;
                m_ulPosition.text = UIDefineInfo.ConvertBest3PositionToString(UIDefineInfo.PositionType.NONE, pSearchedPlayerInfo.m_stPlayerPosition);
                m_ulAge.text = pSearchedPlayerInfo.m_byCurrentPlayerAge.ToString();

                if (pSearchedPlayerInfo.m_flagSelected == true) // 이미 선택된 선수 
                {
                        SetButton(0);
                }
                else // 선택된 선수가 아님
                {
                    // The label is set here for both unselected states. State 1 sets the same key
                    // again, and state 2 hides the button, so the label matters only when it is
                    // visible.
                    m_ulSelectBtn.text = "$KeyString:UI_World_menu_24";
                        if (pSearchedPlayerInfo.m_flagAbleSelect == true) // 선택할 수 있는 사람
                        {
                                SetButton(1);
                        }
                        else // 선택할 수 없는사람 
                        {
                                SetButton(2);
                        }
                }



        }

        /// <summary>
        /// Three states: 0 shows the button grey and disabled with the other label key, 1 shows it
        /// white, enabled and clickable, and 2 hides it and disables it. Any other value changes
        /// nothing. Only m_pSelectBtn is null-checked, so every other referenced field must be
        /// assigned in the prefab.
        /// </summary>
        public void SetButton(byte byType)
        {
                switch (byType)
                {
                        case 0: // 이미 선택된 선수
                                {
                                        if(m_pSelectBtn != null)
                                        {
                                                m_pSelectBtn.SetActive(true);

                                                m_spSelectBtnSprite.color = Color.gray;
                                                // All four UIImageButton state colours get the same
                                                // value, so hovering or pressing does not change the
                                                // look.
                                                m_UIImageBtn.target.color = Color.gray;
                                                m_UIImageBtn.mColorNormal = Color.gray;
                                                m_UIImageBtn.mColorHover = Color.gray;
                                                m_UIImageBtn.mColorPressed = Color.gray;
                                                m_UIImageBtn.mColorDisabled = Color.gray;

                                                m_ulSelectBtn.text = "$KeyString:UI_World_menu_25";
                                                m_UIImageBtn.isEnabled = false;
                                                // Turning off both isEnabled and the collider stops
                                                // clicks from reaching the button while it stays
                                                // visible.
                                                m_BoxCollider.enabled = false;;
                                        }
                                        break;
                                }
                        case 1: //선택할 수 있는 사람
                                {
                                        if (m_pSelectBtn != null)
                                        {
                                                m_pSelectBtn.SetActive(true);

                                                m_spSelectBtnSprite.color = Color.white;
                                                m_UIImageBtn.target.color = Color.white;
                                                m_UIImageBtn.mColorNormal = Color.white;
                                                m_UIImageBtn.mColorHover = Color.white;
                                                m_UIImageBtn.mColorPressed = Color.white;
                                                m_UIImageBtn.mColorDisabled = Color.white;

                                                m_ulSelectBtn.text = "$KeyString:UI_World_menu_24";
                                                m_UIImageBtn.isEnabled = true;
                                                m_BoxCollider.enabled = true;
                                        }
                                        break;
                                }
                        case 2: // 선택할 수 없는사람 
                                {
                                        if (m_pSelectBtn != null)
                                        {
                                                // The button is hidden, but its colours and collider
                                                // are still set to the disabled look used in state
                                                // 0.
                                                m_pSelectBtn.SetActive(false);
                                                m_spSelectBtnSprite.color = Color.gray;
                                                m_UIImageBtn.target.color = Color.gray;
                                                m_UIImageBtn.mColorNormal = Color.gray;
                                                m_UIImageBtn.mColorHover = Color.gray;
                                                m_UIImageBtn.mColorPressed = Color.gray;
                                                m_UIImageBtn.mColorDisabled = Color.gray;
                                                m_UIImageBtn.isEnabled = false;
                                                m_BoxCollider.enabled = false;
                                        }

                                        break;
                                }
                }
        }

}
