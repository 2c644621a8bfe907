/*
 * Builds one row of a coach-friend list. SetData stores the friend record, the row type and the
 * GameObject that receives row events, then fills the labels and sets each button's visibility and
 * text by type. The two button handlers read login data, notify the receiver through SendMessage
 * using m_strMethodName, and send a friend packet to the lobby server after adding a loading page.
 * SetData must run before either button is clicked, since both handlers use the record and the
 * receiver it stores.
 */
using UnityEngine;

public class CoachFriendSettingListItem : MonoBehaviour
{
    /// <summary>
    /// ���� ����â�� ����Ʈ Ÿ��
    /// </summary>
    public enum eItemType
    {
        /// <summary>
        /// None matches no case in SetData or AcceptButtonClick and falls to the default branch,
        /// which only logs an error.
        /// </summary>
        None = 0,
        Offer_Send,
        Offer_Recv,
        Search,
        Invite
    }

    public eItemType ItemType;

    /// <summary>
    /// ����â�� ���� ������Ʈ
    /// </summary>
    public UISprite comPic;
    public UILabel comCoachLv;
    public UILabel comCoachName;
    public UILabel comTime;
    public UISprite comNation;
    public UISprite comEmblem;
    public UILabel comTeamName;
    public UISprite comCoachTypeIcon;
    public UILabel comCoachTypeName;
    public UISprite comCoachTypeBG;
    //�ź� ��ư
    public GameObject gobRefuslButton;
    public UILabel comRefuslButtonLabel;
    //������ư
    public GameObject gobAcceptButton;
    public UILabel comAcceptButtonLabel;

    public UILabel comNotice; // �г����� �������� ������ ��������� ����
    /// <summary>
    /// The friend record set by SetData; its team serial is the target in every packet this row
    /// sends.
    /// </summary>
    public appCommon.CCoachFriend m_pCoachFriendData;
    /// <summary>
    /// The receiver of the SendMessage calls from both buttons; it stays null until SetData runs.
    /// </summary>
    private GameObject m_gobRecvEvent;
    /// <summary>
    /// The method SendMessage calls on m_gobRecvEvent; DontRequireReceiver keeps the call silent
    /// when no component has that method.
    /// </summary>
    string m_strMethodName = "SendPacketAccept";


    /// <summary>
    /// Sends an accept packet for the row's team with the Invalid join type, where
    /// AcceptButtonClick sends Normal. The receiver is notified only after the send.
    /// </summary>
    public void RefusalButtonClick()
    {
        appLog.Log("RefuslButtonClick");

        appCommon.appDataLogin pLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);

        if (null == pLogin)
        {
            appLog.LogError("appDataLogin�� �����ü� �����ϴ�.");
            return;
        }

        contentsBase.CPT_FRIEND_UB_RQ_ACCEPT Packet = new contentsBase.CPT_FRIEND_UB_RQ_ACCEPT();
        Packet.m_keyRoute = pLogin.m_serialUser;
        Packet.m_serialTeam = pLogin.m_serialTeam;
        Packet.m_serialTeamTarget = m_pCoachFriendData.m_infoFriend.m_serialTeam;
        Packet.m_eFriendJoinType = contentsBase.eFriendJoinType.eFriendJoinType_Invalid;

        UIDefineInfo.AddLoadingPage(5.0f);

        appLog.Log("CPT_FRIEND_UB_RQ_ACCEPT ����");
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(Packet, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
        m_gobRecvEvent.SendMessage(m_strMethodName, this.gameObject, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// The receiver is notified before the switch, so it is notified even for Invite and None,
    /// which send nothing. Offer_Send cancels the offer already sent, Offer_Recv accepts with the
    /// Normal join type, and Search sends a new offer.
    /// </summary>
    public void AcceptButtonClick()
    {
        appLog.Log("AcceptButtonClick");

        appCommon.appDataLogin pLogin = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);

        if (null == pLogin)
        {
            appLog.LogError("appDataLogin�� �����ü� �����ϴ�.");
            return;
        }

        m_gobRecvEvent.SendMessage(m_strMethodName, this.gameObject, SendMessageOptions.DontRequireReceiver);

        switch (ItemType)
        {
            case eItemType.Offer_Send:
                appLog.Log("Offer_Send");
                contentsBase.CPT_FRIEND_UB_RQ_OFFER_CALCEL cancelPacket = new contentsBase.CPT_FRIEND_UB_RQ_OFFER_CALCEL();
                cancelPacket.m_keyRoute = pLogin.m_serialUser;
                cancelPacket.m_serialTeam = pLogin.m_serialTeam;
                cancelPacket.m_serialTeamTarget = m_pCoachFriendData.m_infoFriend.m_serialTeam;

                UIDefineInfo.AddLoadingPage(5.0f);

                appLog.Log("CPT_FRIEND_UB_RQ_OFFER_CALCEL ����");
                utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(cancelPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);

                break;
            case eItemType.Offer_Recv:
                appLog.Log("Offer_Recv");
                contentsBase.CPT_FRIEND_UB_RQ_ACCEPT acceptPacket = new contentsBase.CPT_FRIEND_UB_RQ_ACCEPT();
                acceptPacket.m_keyRoute = pLogin.m_serialUser;
                acceptPacket.m_serialTeam = pLogin.m_serialTeam;
                acceptPacket.m_serialTeamTarget = m_pCoachFriendData.m_infoFriend.m_serialTeam;
                acceptPacket.m_eFriendJoinType = contentsBase.eFriendJoinType.eFriendJoinType_Normal;

                UIDefineInfo.AddLoadingPage(5.0f);

                appLog.Log("CPT_FRIEND_UB_RQ_ACCEPT ����");
                utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(acceptPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);

                break;
            case eItemType.Search:
                appLog.Log("Search");
                contentsBase.CPT_FRIEND_UB_RQ_OFFER offerPacket = new contentsBase.CPT_FRIEND_UB_RQ_OFFER();
                offerPacket.m_keyRoute = pLogin.m_serialUser;
                offerPacket.m_serialTeam = pLogin.m_serialTeam;
                // The offer packet names its target field m_serialTargetTeam, not
                // m_serialTeamTarget as in the other two packets.
                offerPacket.m_serialTargetTeam = m_pCoachFriendData.m_infoFriend.m_serialTeam;

                UIDefineInfo.AddLoadingPage(5.0f);

                appLog.Log("CPT_FRIEND_UB_RQ_OFFER ����");
                utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(offerPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);

                break;
            case eItemType.Invite:
                appLog.Log("Invite");
                break;
            default:
                appLog.LogError("eItemType�� ���� �߸� �����ϴ�. : " + ItemType);
                break;
        }
    }

    /// <summary>
    /// Stores the three arguments before filling the row, because both button handlers rely on
    /// them.
    /// </summary>
    public void SetData(appCommon.CCoachFriend pData,
                        CoachFriendSettingListItem.eItemType type,
                        GameObject gobRecvEvent)
    {
        m_gobRecvEvent = gobRecvEvent;
        m_pCoachFriendData = pData;
        ItemType = type;
        comCoachLv.text = string.Format("Lv.{0}", pData.m_infoFriend.m_byTeamLevel);
        // Shows the creation time as hour:minute day-month, each part zero-padded to two digits,
        // for example 09:05 03-11.
        comTime.text = string.Format("{0}:{1} {2}-{3}", pData.m_infoFriend.m_dateCreated.GetnHour().ToString("00"), pData.m_infoFriend.m_dateCreated.GetnMinute().ToString("00"), pData.m_infoFriend.m_dateCreated.GetnDay().ToString("00"), pData.m_infoFriend.m_dateCreated.GetnMonth().ToString("00"));
        comNation.spriteName = UIDefineInfo.GetNation(pData.m_infoFriend.m_indexNation);
        comEmblem.spriteName = UIDefineInfo.GetEmblemImage(pData.m_infoFriend.m_indexEmblem);
        comTeamName.text = pData.m_infoFriend.m_strTeamName;

        // A record with an empty manager name shows the team name followed by 's MANAGER instead.
        if (string.Empty == pData.m_infoFriend.m_strManagerName)
            comCoachName.text = string.Format("{0}{1}", pData.m_infoFriend.m_strTeamName, "\'s MANAGER");
        else
            comCoachName.text = pData.m_infoFriend.m_strManagerName;

        // The coach type comes from the manager attribute linked to the first skill. With no
        // skills it falls back to m_indexManagerAttribute looked up in base data, and with neither
        // the icon, name and background are hidden.
        if (pData.m_listSkill.Count != 0)
        {
            contentsBase.hdSkillManagerAttribute pManagerAttribute = (contentsBase.hdSkillManagerAttribute)pData.m_listSkill[0].m_phdSkill.m_linkManagerAttribute.GetFirstData();
            comCoachTypeIcon.spriteName = UIDefineInfo.GetParsingString(pManagerAttribute.m_strIcon, '/', 0);
            comCoachTypeName.text = pManagerAttribute.m_strAttributeName;
        }
        else if (pData.m_indexManagerAttribute != 0)
        {
            contentsBase.hdSkillManagerAttribute pManagerAttribute = (contentsBase.hdSkillManagerAttribute)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Skill_Manager_Attribute, System.Convert.ToUInt16(pData.m_indexManagerAttribute));
            comCoachTypeIcon.spriteName = UIDefineInfo.GetParsingString(pManagerAttribute.m_strIcon, '/', 0);
            comCoachTypeName.text = pManagerAttribute.m_strAttributeName;
        }
        else
        {
            // Nothing in SetData shows these objects again, so a row hidden here stays hidden on
            // later calls.
            comCoachTypeIcon.gameObject.SetActive(false);
            comCoachTypeName.gameObject.SetActive(false);
            comCoachTypeBG.gameObject.SetActive(false);
        }

        // Cases that don't set a button's visibility leave it as the scene or an earlier call left
        // it. For example, Offer_Send and Invite never re-enable the accept button.
        switch (type)
        {
            case CoachFriendSettingListItem.eItemType.Offer_Send:
                gobRefuslButton.gameObject.SetActive(false);
                comAcceptButtonLabel.text = "½ÅÃ» Ãë¼Ò";
                break;
            case CoachFriendSettingListItem.eItemType.Offer_Recv:
                gobRefuslButton.gameObject.SetActive(true);
                comRefuslButtonLabel.text = "°ÅÀý";
                gobAcceptButton.gameObject.SetActive(true);
                comAcceptButtonLabel.text = "¼ö¶ô";

                break;
            case CoachFriendSettingListItem.eItemType.Search:
                comTime.gameObject.SetActive(false);
                gobRefuslButton.gameObject.SetActive(false);

                // The Accept and Offer join types both hide the accept button and show the notice
                // label, so this row offers no request button for that team.
                if (pData.m_infoFriend.m_eFriendJoinType == contentsBase.eFriendJoinType.eFriendJoinType_Accept)
                {
                    gobAcceptButton.gameObject.SetActive(false);
                    comNotice.gameObject.SetActive(true);
                    comNotice.text = "";
                }
                else if (pData.m_infoFriend.m_eFriendJoinType == contentsBase.eFriendJoinType.eFriendJoinType_Offer)
                {
                    gobAcceptButton.gameObject.SetActive(false);
                    comNotice.gameObject.SetActive(true);
                    comNotice.text = "";
                }
                else
                {
                    comAcceptButtonLabel.text = "Ä£±¸½ÅÃ»";
                }

                break;
            case CoachFriendSettingListItem.eItemType.Invite:
                gobRefuslButton.gameObject.SetActive(false);
                comAcceptButtonLabel.text = "Ä£±¸ÃÊ´ë";
                break;
            default:
                appLog.LogError("eItemType�� ���� �߸� �����ϴ�. : " + type);
                break;
        }
    }
}
