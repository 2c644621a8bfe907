/*
 * Shows one player card in a training list and decides what a tap on it does. SetData fills the
 * card and stores the player record that OnClick later reads. The click handler gets the Training
 * component from m_goSendObject, whose selection mode and training type choose the path. If the
 * card is marked untrainable, or the mode is STANDBY, the tap opens a player-info popup and
 * registers this item on Training for recovery. In PALYER mode, the position and free-slot checks
 * must pass before the player record is sent to m_sSendFunction.
 */
using UnityEngine;

public class TrainingItem : MonoBehaviour
{
    /// <summary>
    /// 선수 카드
    /// </summary>
    public SimpleInfo m_pPlayCard = null;

    /// <summary>
    /// 선수카드와 첫 선수카드를 감싼것만 활성화 된다.
    /// </summary>
    public GameObject m_goPlayCard = null;

    /// <summary>
    /// 선수카드 밑에 막대기
    /// </summary>
    public UISprite m_sprLine = null;

    /// <summary>
    /// 훈련할 수 없는 선수입니다. 라는 문자
    /// </summary>
    public UISprite m_sprNotTrainingAction = null;

    /// <summary>
    /// 플레이어의 기본적인 정보가 있다.
    /// </summary>
    public contentsBase.T_stPlayerInfo m_tPlayerInfo;

    /// <summary>
    /// 선수 체력
    /// </summary>
    public UILabel m_lblPlayerStamina = null;

    /// <summary>
    /// 배경
    /// </summary>
    public UISprite m_sprBG = null;

    /// <summary>
    /// TraningStandByList sets this flag together with the m_sprNotTrainingAction sprite. OnClick
    /// in this class reads the sprite's active state, not this flag.
    /// </summary>
    public bool m_flagAbleTraining = false;

    /// <summary>
    /// 찾는 게임 오브젝트
    /// </summary>
    public GameObject m_goSendObject = null;

    /// <summary>
    /// 함수 명
    /// </summary>
    public string m_sSendFunction = string.Empty;

    /// <summary>
    /// The card is filled before m_tPlayerInfo is stored, so OnClick and the popup it opens use the
    /// same record that the card shows.
    /// </summary>
    public void SetData(contentsBase.T_stPlayerInfo tPlayInfo)
    {
        appLog.Log("TrainingSelectItem.cs SetData tPlayInfo serial : " + tPlayInfo.m_stPlayerInfoBasic.m_serialPlayer + " 부상 : " + tPlayInfo.m_indexProtoInjury);
        m_pPlayCard.SetData(tPlayInfo, true);
        m_tPlayerInfo = tPlayInfo;
    }

    /// <summary>
    /// Checks run in a fixed order: untrainable marker first, then selection mode, then position
    /// rules, then free slots. Each failed check returns without sending anything.
    /// </summary>
    void OnClick()
    {
        appLog.Log("TrainingSelectItem::OnClick()");
        appLog.Log("m_goSendObject.GetComponent<Training>().m_eSelectTraingType : " + m_goSendObject.GetComponent<Training>().m_eSelectTraingType);

        Training pTraining = m_goSendObject.GetComponent<Training>();


        // When the untrainable marker is showing, the tap never reaches the send path below. It
        // only opens the info popup, and only when the mode is not PALYER.
        if (m_sprNotTrainingAction.gameObject.activeSelf)
        {
            if (pTraining.m_eSelectTraingType != Training.SELECTTYPE.PALYER)
            {
                GameObject goRootUI = GameObject.Find("root_UI");


                GameObject goPopup = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("pnl_PlayerInfo", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
                // The popup prefab is loaded from local Prefabs and added as a child of the
                // Training object. A local z of -300 places it in front of that object's children.
                GameObject goPopupUI = NGUITools.AddChild(pTraining.gameObject, goPopup);
                goPopupUI.transform.localPosition = new Vector3(0.0f, 0.0f, -300.0f);
               goPopupUI.GetComponent<CreatePlayerInfoUI>().SetData(m_tPlayerInfo, true, null, false, DetailInfo.eDetailInfoType.Traning);
                goPopupUI.SetActive(true);


                appLog.LogWarning("플레이어 클릮!!!!!!!! : " + m_tPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer + " " + m_tPlayerInfo.m_indexProtoInjury);
                // Training keeps a reference to this item so it can find the card that opened the
                // popup.
                pTraining.m_pTrainingItemForRecovery = this;
            }

            return;

        }

        if (m_goSendObject.GetComponent<Training>() == null)
        {
            return;
        }

        // Only PALYER mode can add a player to training. STANDBY mode only opens the info popup.
        if (m_goSendObject.GetComponent<Training>().m_eSelectTraingType == Training.SELECTTYPE.PALYER)
        {
            appLog.Log("m_eTrainingType : " + m_goSendObject.GetComponent<Training>().m_eTrainingType);
            // 공격, 수비 훈련일 때에는 골키퍼는 사용 못함
            if (m_goSendObject.GetComponent<Training>().m_eTrainingType == contentsBase.ePlayerTrainigType.ePlayerTraining_Att ||
                m_goSendObject.GetComponent<Training>().m_eTrainingType == contentsBase.ePlayerTrainigType.ePlayerTraining_Def)
            {
                // The player's best position is reduced to a category. Attack and defence training
                // turn away the GK category.
                UIDefineInfo.PositionType ePosition = UIDefineInfo.ConvertBestPosition(m_tPlayerInfo.m_stPosition);
                UIDefineInfo.PositionCate ePos = UIDefineInfo.GetPositionCategory(ePosition);

                if (ePos == UIDefineInfo.PositionCate.GK)
                {
                    appLog.Log("in 1");
                    return;
                }
            }
            // 골키퍼 훈련일 때에는 골키퍼만 사용할 수 있음
            else if (m_goSendObject.GetComponent<Training>().m_eTrainingType == contentsBase.ePlayerTrainigType.ePlayerTraining_GK)
            {
                UIDefineInfo.PositionType ePosition = UIDefineInfo.ConvertBestPosition(m_tPlayerInfo.m_stPosition);
                UIDefineInfo.PositionCate ePos = UIDefineInfo.GetPositionCategory(ePosition);

                // Goalkeeper training rejects only the ST, MC and DC categories. Any other
                // category returned by GetPositionCategory passes this check.
                if (ePos == UIDefineInfo.PositionCate.ST || ePos == UIDefineInfo.PositionCate.MC || ePos == UIDefineInfo.PositionCate.DC)
                {
                    appLog.Log("in 2");
                    return;
                }
            }

            // 제한 선수 명수
            int iMaxTrainingPlayer = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_nTrainingSlotMaxCount;

            if (null == m_goSendObject.GetComponent<Training>())
            {
                appLog.Log("m_goSendObject.GetComponent<Training>()          Null");
                return;
            }

            if (m_goSendObject.GetComponent<Training>().m_goScene.GetComponent<RenewalTrainingUI>() == null)
            {
                appLog.Log("m_goSendObject.GetComponent<Training>().m_goScene.GetComponent<RenewalTrainingUI>()          Null");
                return;
            }

            // 제한 선수 이상
            if (iMaxTrainingPlayer <= m_goSendObject.GetComponent<Training>().m_goScene.GetComponent<RenewalTrainingUI>().GetTraingWaitCount())
            {
                // This runs when the wait count has reached the team's slot limit. For example, a
                // limit of 5 with 5 players waiting shows the popup with 5 formatted into the
                // message, while 4 waiting lets the tap continue.
                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI
                (
                    null,
                    "$KeyString:UI_Pop_title_2",
                    string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_pop_training_1"), iMaxTrainingPlayer),
                    null,
                    string.Empty,
                    null,
                    string.Empty,
                    appMgr.E_EffectSoundType.AlertAlarm,
                    string.Empty
               );

                return;
            }


            appLog.Log("훈련 카운트 여유가 있구나 유휴~~      GetTraingWaitCount : " + m_goSendObject.GetComponent<Training>().m_goScene.GetComponent<RenewalTrainingUI>().GetTraingWaitCount());
            // 콜라이더 끔        버그로 인하여
            base.gameObject.GetComponent<BoxCollider>().enabled = false;

            // The collider is disabled before the message goes out, so a second tap on this card
            // cannot send the same player again. DontRequireReceiver means nothing is raised if no
            // method by that name exists.
            m_goSendObject.SendMessage(m_sSendFunction, m_tPlayerInfo, SendMessageOptions.DontRequireReceiver);
        }
        else if (m_goSendObject.GetComponent<Training>().m_eSelectTraingType == Training.SELECTTYPE.STANDBY)
        {
            // The STANDBY path opens the same popup as the untrainable path, without any position
            // or slot checks.
            GameObject goRootUI = GameObject.Find("root_UI");


            GameObject goPopup = (GameObject)utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource("pnl_PlayerInfo", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
            GameObject goPopupUI = NGUITools.AddChild(pTraining.gameObject, goPopup);
            goPopupUI.transform.localPosition = new Vector3(0.0f, 0.0f, -300.0f);
          goPopupUI.GetComponent<CreatePlayerInfoUI>().SetData(m_tPlayerInfo, true, null, false, DetailInfo.eDetailInfoType.Traning);
            goPopupUI.SetActive(true);


            appLog.LogWarning("플레이어 클릮!!!!!!!! : " + m_tPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer + " " + m_tPlayerInfo.m_indexProtoInjury);
            pTraining.m_pTrainingItemForRecovery = this;

        }

    }
}
