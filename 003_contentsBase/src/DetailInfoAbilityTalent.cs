/*
 * Builds a three-column grid of six talent cards from a player's data by cloning a template child.
 * Each card starts hidden unless the player's notify list already holds the matching talent entry.
 * A click on a hidden card can reach OpenHiddenTalent by name, since that is the card's default
 * method name. OpenHiddenTalent stores the chosen talent and opens a cash-use popup, handing it
 * this object and the name SendPacket_OpenHidden. SendPacket_OpenHidden sends the talent to the
 * lobby server as a notify value. RecvPacket_OpenHidden records the returned notify, reveals the
 * card found in the type dictionary, lowers the team's cash and refreshes the money display.
 */
using UnityEngine;
using contentsBase;
using appMgr;
using appCommon;
using netCommon;
using utilCommon;

public class DetailInfoAbilityTalent : MonoBehaviour
{
    public GameObject gobBasicItem;
    /// <summary>
    /// Counts the cards placed so far and drives the grid position in AddItem. It is a float, so
    /// the row index needs an int cast to drop the fraction.
    /// </summary>
    private float m_fItemCount = 0;
    /// <summary>
    /// Horizontal and vertical spacing between grid cells, in local units, measured from the
    /// template's position.
    /// </summary>
    private float m_fCellX = 220;
    private float m_fCellY = 239f;
    /// <summary>
    /// Kept so the send step can read the player serial and the receive step can append the
    /// unlocked talent to this same data.
    /// </summary>
    public T_stPlayerInfo m_pPlayerData;
    /// <summary>
    /// Written by OpenHiddenTalent and read later by SendPacket_OpenHidden, so only one pending
    /// reveal is tracked; a second click before sending replaces the first choice.
    /// </summary>
    private DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType m_sendPakcetType;

    #region List
    System.Collections.Generic.List<DetailInfoAbilityTalentItem> m_listComTalentItem = new System.Collections.Generic.List<DetailInfoAbilityTalentItem>();
    #endregion

    /// <summary>
    /// Maps each talent type to its card so a server reply can find the card to reveal.
    /// Dictionary.Add throws on a repeated key, so each type can be added once per instance.
    /// </summary>
    System.Collections.Generic.Dictionary<DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType, DetailInfoAbilityTalentItem>
        m_dicComTalentItem = new System.Collections.Generic.Dictionary<DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType, DetailInfoAbilityTalentItem>();

    /// <summary>
    /// True means hidden. SetHideData only clears these flags and nothing sets them back to true,
    /// so they move one way per instance.
    /// </summary>
    bool m_IsHiddenShow_Genius = true;
    bool m_IsHiddenShow_Hardworking = true;
    bool m_IsHiddenShow_Adaptable = true;
    bool m_IsHiddenShow_Technical = true;
    bool m_IsHiddenShow_Physical = true;
    bool m_IsHiddenShow_Mental = true;

    #region public func
    /// <summary>
    /// SetHideData must run before the AddItem calls, because each call reads the hidden flag at
    /// that moment; in the other order every card would show as hidden.
    /// </summary>
    public void SetData(T_stPlayerInfo pPlayerData)
    {
        m_pPlayerData = pPlayerData;

        SetHideData(pPlayerData);
	
        AddItem(DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Genius, pPlayerData.m_stPlayerTalent.ab_tal_Genius, m_IsHiddenShow_Genius, "$KeyString:Help_tooltip_tip_31");
        AddItem(DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Hardworking, pPlayerData.m_stPlayerTalent.ab_tal_Hardworking, m_IsHiddenShow_Hardworking, "$KeyString:Help_tooltip_tip_32");
        AddItem(DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Adaptable, pPlayerData.m_stPlayerTalent.ab_tal_Adaptable, m_IsHiddenShow_Adaptable, "$KeyString:Help_tooltip_tip_33");
        AddItem(DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Technical, pPlayerData.m_stPlayerTalent.ab_tal_Technical, m_IsHiddenShow_Technical, "$KeyString:Help_tooltip_tip_34");
        AddItem(DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Physical, pPlayerData.m_stPlayerTalent.ab_tal_Physical, m_IsHiddenShow_Physical, "$KeyString:Help_tooltip_tip_35");
        AddItem(DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Mental, pPlayerData.m_stPlayerTalent.ab_tal_Mental, m_IsHiddenShow_Mental, "$KeyString:Help_tooltip_tip_36");
            

        // The template is destroyed only after all six clones exist. AddItem both clones it and
        // reads its position, so AddItem cannot run after this point.
        DestroyImmediate(gobBasicItem);
    }

    #endregion


    void SetHideData(T_stPlayerInfo pPlayerData)
    {
        appLog.Log(("pPlayerData.m_ePlayerInformationNotify.Length() : " + pPlayerData.m_ePlayerInformationNotify.Length()));
        // Every notify entry is checked; an empty list leaves all six talents hidden.
        for (int i = 0; i < pPlayerData.m_ePlayerInformationNotify.Length(); i++)
        {

            // Each raw entry is cast to the notify enum; entries that are not talent notifies fall
            // to the default branch, are logged and change nothing.
            ePlayerInformationNotify ePlayerInformationNotify = (ePlayerInformationNotify)pPlayerData.m_ePlayerInformationNotify[i];
            
            switch(ePlayerInformationNotify)
            {
                case ePlayerInformationNotify.ePlayerInformationNotify_Talent_Genius:
                    m_IsHiddenShow_Genius = false;
                    break;
                case ePlayerInformationNotify.ePlayerInformationNotify_Talent_Hardworking:
                    m_IsHiddenShow_Hardworking = false;
                    break;
                case ePlayerInformationNotify.ePlayerInformationNotify_Talent_Adaptability:
                    m_IsHiddenShow_Adaptable = false;
                    break;
                case ePlayerInformationNotify.ePlayerInformationNotify_Talent_Technical:
                    m_IsHiddenShow_Technical = false;
                    break;
                case ePlayerInformationNotify.ePlayerInformationNotify_Talent_Physical:
                    m_IsHiddenShow_Physical = false;
                    break;
                case ePlayerInformationNotify.ePlayerInformationNotify_Talent_Mental:
                    m_IsHiddenShow_Mental = false;
                    break;

                default:
                    appLog.Log("ePlayerInformationNotify에 넘김 : " + ePlayerInformationNotify);
                    break;
            }
         }
    }

    /// <summary>
    /// Places a clone of the template in a three-wide grid. For example, with a count of 4: x moves
    /// by 220 * (4 % 3) = 220 and y drops by 239 * (int)(4 / 3) = 239, which gives the second
    /// column of the second row.
    /// </summary>
    void AddItem(DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType type, byte val, bool IsHide = false, string strTooltip = "")
    {
        // NGUITools.AddChild instantiates the template as a child of this object, so every card
        // shares the panel's parent and layer.
        var gobItem = NGUITools.AddChild(gameObject, gobBasicItem);
        DetailInfoAbilityTalentItem comAbityTalentItem = gobItem.GetComponent<DetailInfoAbilityTalentItem>();

        Vector3 vecPos = gobBasicItem.transform.localPosition;
		vecPos.x += m_fCellX*(m_fItemCount%3);
		vecPos.y -= m_fCellY*(int)(m_fItemCount/3);
        comAbityTalentItem.gameObject.transform.localPosition = vecPos;

        comAbityTalentItem.SetData(type, val, IsHide);

        // The tooltip goes on the card's title label object, so hovering over the title shows the
        // help text given in strTooltip.
        UIToolTip pToolTip = comAbityTalentItem.comTitle.gameObject.AddComponent<UIToolTip>();
        pToolTip.m_Pivot = UIWidget.Pivot.Bottom;
        pToolTip.m_strToolTipText = strTooltip;
        pToolTip.m_bUseZPosition = true;
        pToolTip.m_fZPosition = -400;
        pToolTip.m_fMaxwidth = 500;

        // Registered by type so RecvPacket_OpenHidden can find this card from the server's reply.
        m_dicComTalentItem.Add(type, comAbityTalentItem);
        m_fItemCount ++;
    }



    /// <summary>
    /// Remembers the talent for the later send and picks that talent's popup title key. For an
    /// unknown type it logs an error, but the popup still opens with an empty title.
    /// </summary>
    void OpenHiddenTalent(DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType type)
    {
        appLog.Log("OpenHiddenTalent");
        m_sendPakcetType = type;
        string strText = string.Empty;
        switch(type)
        {
            //지능
            case DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Genius:
                strText = "$KeyString:RealEvent_Title_43";
                break;
            //성실
            case DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Hardworking:
                strText = "$KeyString:RealEvent_Title_44";
                break;
            //적응력
            case DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Adaptable:
                strText = "$KeyString:RealEvent_Title_45";
                break;
            //기술
            case DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Technical:
                strText = "$KeyString:RealEvent_Title_46";
                break;
            //신체
            case DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Physical:
                strText = "$KeyString:RealEvent_Title_47";
                break;
            //정신
            case DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Mental:
                strText = "$KeyString:RealEvent_Title_48";
                break;

            default:
                appLog.LogError(("eDetailInfoAbilityTalentType이 이상 : " + type));
                break;
        }

        // The price comes from the cash-use table for talent viewing, not from the talent type, so
        // every talent costs the same to reveal.
        int nUseCash = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_Talent_View);
        utilSingleTon<appUIMgr>.Instance.AttachPopupCashUI(null, string.Empty, strText, "$KeyString:UI_TEXT_pop_83", nUseCash, gameObject, "SendPacket_OpenHidden");
    }

    public void SendPacket_OpenHidden()
    {
        // The login entry provides the user serial used as the route key; without it no request is
        // sent.
        appDataLogin pAppDataLogin = (appDataLogin)(utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0));
        if (null == pAppDataLogin)
        {
            appLog.LogError("appDataLogin이 가져올수 없습니다.");
            return;
        }

        CPT_CASH_UB_RQ_USE_COMM packetSend = new CPT_CASH_UB_RQ_USE_COMM();
        packetSend.m_keyRoute = pAppDataLogin.m_serialUser;
        
        packetSend.m_eCashUseType = eCashUseType.eCashUseType_Talent_View;
        // The talent is sent as its notify enum value, the same value RecvPacket_OpenHidden casts
        // back from m_fResultParam and maps back to a card.
        packetSend.m_fParam = (int)TransTalentToNotify(m_sendPakcetType);
        // The player serial comes from the data stored by SetData, so SetData must have run before
        // this send.
        packetSend.m_serialPlayer = m_pPlayerData.m_stPlayerInfoBasic.m_serialPlayer;

        appLog.Log("CPT_CASH_UB_RQ_USE_COMM 수출");
        appLog.Log("m_eCashUseType : " + packetSend.m_eCashUseType + "  m_fParam : " + packetSend.m_fParam + "  sr : " + m_pPlayerData.m_stPlayerInfoBasic.m_serialPlayer);

        utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(packetSend, SERVER_TYPE.SERVER_Lobby, 0);
    }

    public void RecvPacket_OpenHidden(CPT_CASH_UB_RS_USE_COMM packetRecv)
    {
        appLog.Log("DetailInfoAbilityTalent::RecvPacket_OpenHidden()");
        appLog.LogWarning("들어온 권한 :: m_eCashUseType : " + packetRecv.m_eCashUseType + "   m_fResultParam : " + packetRecv.m_fResultParam + "   m_keyRoute : " + packetRecv.m_keyRoute + "   m_nUseCash : " + packetRecv.m_nUseCash);

        // The result parameter is narrowed to int and then cast to the notify enum; the talent
        // mapping below depends on that value.
        ePlayerInformationNotify noti = (ePlayerInformationNotify)(int)packetRecv.m_fResultParam;
        // Appending the notify means that a later SetHideData over this same player data would
        // treat the talent as revealed.
        m_pPlayerData.m_ePlayerInformationNotify.Add(noti);

        // An unrecognized notify maps to None. None is never added to the dictionary, so the
        // lookup below fails and the method returns before any cash is deducted.
        DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType type = TransNotifyToTalent(noti);

        appLog.Log("type : " + type + " noti : " + noti);

        DetailInfoAbilityTalentItem abilityTalentItem;
        if (false == m_dicComTalentItem.TryGetValue(type, out abilityTalentItem))
        {
            appLog.LogError("받은 아이템을 찾을 수 없습니다 : " + type);
            return;
        }

        // UpdateUI(false) redraws the card with its stored type and value, replacing the hidden
        // grade sprite with the real grade.
        abilityTalentItem.UpdateUI(false);


        appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)(utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0));
        // If team data is missing, the card stays revealed but the local cash and money display
        // are left unchanged.
        if (null == pDataTeamBasic)
        {
            appLog.LogError("appDataTeamBasic 가져! 없습니다");
            return;
        }

        // Lowers the locally held cash by the amount the server reports, then refreshes the money
        // widget in the detail view's bottom menu so the change shows.
        pDataTeamBasic.m_stTeamBasic.m_n64Cash -= packetRecv.m_nUseCash;
        utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>().comBottomMenu.comAbility.comAbility_Money.UpdateUI();
    }

    /// <summary>
    /// The inverse of TransTalentToNotify; any notify that is not one of the six talents logs an
    /// error and yields None.
    /// </summary>
    DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType TransNotifyToTalent(ePlayerInformationNotify typePlayerInformationNotify)
    {
        switch (typePlayerInformationNotify)
        {
            //지능
            case ePlayerInformationNotify.ePlayerInformationNotify_Talent_Genius:
                return DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Genius;
            //성실
            case ePlayerInformationNotify.ePlayerInformationNotify_Talent_Hardworking:
                return DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Hardworking;
            //적응력
            case ePlayerInformationNotify.ePlayerInformationNotify_Talent_Adaptability:
                return DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Adaptable;
            //기술
            case ePlayerInformationNotify.ePlayerInformationNotify_Talent_Technical:
                return DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Technical;
            //신체
            case ePlayerInformationNotify.ePlayerInformationNotify_Talent_Physical:
                return DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Physical;
            //정신
            case ePlayerInformationNotify.ePlayerInformationNotify_Talent_Mental:
                return DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Mental;
        
            default:
                appLog.LogError(("ePlayerInformationNotify이 이상 : " + typePlayerInformationNotify));
                return DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.None;
        }
    }

    /// <summary>
    /// The inverse of TransNotifyToTalent; None or any other value logs an error and yields the
    /// invalid notify.
    /// </summary>
    ePlayerInformationNotify TransTalentToNotify(DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType typeTalent)
    {
        switch (typeTalent)
        {
            //지능
            case DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Genius:
                return ePlayerInformationNotify.ePlayerInformationNotify_Talent_Genius;
            //성실
            case DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Hardworking:
                return ePlayerInformationNotify.ePlayerInformationNotify_Talent_Hardworking;
            //적응력
            case DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Adaptable:
                return ePlayerInformationNotify.ePlayerInformationNotify_Talent_Adaptability;
            //기술
            case DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Technical:
                return ePlayerInformationNotify.ePlayerInformationNotify_Talent_Technical;
            //신체
            case DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Physical:
                return ePlayerInformationNotify.ePlayerInformationNotify_Talent_Physical;
            //정신
            case DetailInfoAbilityTalentItem.eDetailInfoAbilityTalentType.Mental:
                return ePlayerInformationNotify.ePlayerInformationNotify_Talent_Mental;

            default:
                appLog.LogError(("eDetailInfoAbilityTalentType이 이상 : " + typeTalent));
                return ePlayerInformationNotify.ePlayerInformationNotify_Invalid;
        }
    }
}
