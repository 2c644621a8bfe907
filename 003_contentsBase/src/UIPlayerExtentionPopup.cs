/*
 * Builds and runs a popup that lists paid actions, such as raising a maximum count or restoring
 * stamina, and sends the chosen one to the lobby server as a cash-use request. Awake clones one
 * content row per entry in the manager's popup info list and shows the team's fund and cash. Start
 * then marks the first row selected. ClickItem moves the selection between the first two rows, and
 * ClickOKBtn picks a request for each selected row by its title type. The OK and X handlers both
 * destroy the popup, though some failure paths in OK return before that.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using appCommon;
using appMgr;
using contentsBase;
using netCommon;
using utilCommon;

public class UIPlayerExtentionPopup : MonoBehaviour
{

    public UILabel m_lblTitle;
    public UILabel m_lblRetention;

    public UILabel m_lblGameMoney;
    public UILabel m_lblCashMoney;
    public GameObject m_goParent;
    /// <summary>
    /// Hidden template row; each list row is a clone of it placed under m_goParent.
    /// </summary>
    public UIPlayerExtentionContent m_pBasicContent;

    /// <summary>
    /// Rows in the same order as the type list given to SetPopup, so index i matches entry i of
    /// that list.
    /// </summary>
    List<UIPlayerExtentionContent> m_ltContent;

    public List<ExtentionPopupType> ltExtPopup;

    /// <summary>
    /// Hides the template first; SetPopup briefly re-enables it to clone it and hides it again when
    /// done.
    /// </summary>
    void Awake()
    {
        m_pBasicContent.gameObject.SetActive(false);
        SetPopup(appUIMgr.Instance.m_ltExtentionPopupInfo);
    }

    /// <summary>
    /// Runs after Awake, so this sees the rows SetPopup built. It sets both the flag and the
    /// highlight so the first row starts selected.
    /// </summary>
    void Start()
    {
        if (m_ltContent[0] != null)
        {
            m_ltContent[0].fSelect = true;
            m_ltContent[0].m_sprSelect.gameObject.SetActive(true);
        }
    }

    public void SetPopup(List<ExtentionPopupType> ltType)
    {
        appLog.Log("UIPlayerExtentionPopup::SetPopup()");

        // Row 0 of the team-basic table provides the fund and cash shown at the top. If it is
        // missing, no rows are built and m_ltContent keeps its earlier value.
        appDataTeamBasic dataTeam = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
        if (dataTeam == null)
        {
            appLog.LogError("appDataTeamBasic 정보가 없습니다");
            return;
        }

        m_lblGameMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(dataTeam.m_stTeamBasic.m_n64Fund, true);
        m_lblCashMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(dataTeam.m_stTeamBasic.m_n64Cash, true);

        // Rebuilding replaces only the list. Row objects already created stay under m_goParent.
        if (m_ltContent != null)
        {
            m_ltContent.Clear();
            m_ltContent = null;
        }
        m_ltContent = new List<UIPlayerExtentionContent>();

		// The template is active while it is cloned so the clones are active; it is hidden again
		// after the loop.
		m_pBasicContent.gameObject.SetActive(true);
		for (int i = 0; i < ltType.Count; i++)
        {
            m_ltContent.Add(NGUITools.AddChild(m_goParent, m_pBasicContent.gameObject).GetComponent<UIPlayerExtentionContent>());

            m_ltContent[i].gameObject.layer = m_pBasicContent.gameObject.layer;
            // Names are zero-padded to four digits, e.g. i = 3 gives "item_0003". ClickItem
            // matches rows by this name.
            m_ltContent[i].name = string.Format("item_{0:D4}", i);

            m_ltContent[i].SetData(ltType[i].m_vPos, ltType[i].eTitleType, ltType[i].eMoneyType, ltType[i].m_lMoneyValue);
        }
		m_pBasicContent.gameObject.SetActive(false);
    }

    void ClickOKBtn()
    {
        appLog.Log("UIPlayerExtentionPopup::ClickOK()");

        // Every selected row is handled in turn. The money label's text decides between sending a
        // request and showing an info popup.
        for (int i = 0; i < m_ltContent.Count; i++)
        {
            if (m_ltContent[i].GetSelect())
            {
                appLog.Log(m_ltContent[i].name + "   Select : " + m_ltContent[i].GetSelect());
                if (m_ltContent[i].m_eTitleType == UIPlayerExtentionContent.TITLETYPE.EXTEND)
                {
                    // Only checked for null here. If it is missing, the method returns before the
                    // popup is destroyed.
                    appDataMain dataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
                    if (dataMain == null)
                    {
                        appLog.LogError("appDataMain 정보가 없습니다.");
                        return;
                    }

                    // The test compares the label text itself, so only the exact string "0" takes
                    // this branch.
                    if ("0" == m_ltContent[i].m_lblMoneyValue.text)
                    {
                        appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_TEXT_pop_159", null);
                    }
                    else
                    {
                        SendPacket_TrainingMaxCount_Increase();
                    }
                }
                else if (m_ltContent[i].m_eTitleType == UIPlayerExtentionContent.TITLETYPE.RESTOREALL)
                {
                    bool bStaminaNotFull = false;
                    // Any training player whose stamina is not 100 allows the request. If every
                    // player is at 100, or the list is empty, an info popup is shown instead.
                    for (int j = 0; j < TrainingMgr.Instance.m_listPlayers.Count; j++)
                    {
                        if (UIDefineInfo.GetPlayerStamina(TrainingMgr.Instance.m_listPlayers[j]) != 100)
                        {
                            bStaminaNotFull = true;
                        }
                    }

                    if (bStaminaNotFull)
                    {
                        SendPacket_Stamina_RecoveryAll(m_ltContent[i].m_lblMoneyValue.text);
                    }
                    else
                    {
                        appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_TEXT_pop_158", null);
                    }
                }
                else if (m_ltContent[i].m_eTitleType == UIPlayerExtentionContent.TITLETYPE.EXTEND_TEAM)
                {
                    if ("0" == m_ltContent[i].m_lblMoneyValue.text)
                    {
                        appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_TEXT_pop_159", null);
                    }
                    else
                    {
                        SendPacket_PlayerMaxCount_Increase();
                    }
                }
                else if (m_ltContent[i].m_eTitleType == UIPlayerExtentionContent.TITLETYPE.RESTOREALL_TEAM)
                {
                    // Team restore checks every entry in the player table rather than the training
                    // list.
                    appDataPlayer dataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
                    if (dataPlayer == null)
                    {
                        appLog.LogError("appDataPlayer 정보 얻어오기 실패");
                        return;
                    }
                    bool bStaminaNotFull = false;
                    // The dictionary values are copied to a new list for the count and again for
                    // each index; the check itself is the same not-100 test as above.
                    for (int k = 0; k < dataPlayer.DicPlayerInfo.Values.ToList<T_stPlayerInfo>().Count; k++)
                    {
                        if (UIDefineInfo.GetPlayerStamina(dataPlayer.DicPlayerInfo.Values.ToList<T_stPlayerInfo>()[k]) != 100)
                        {
                            bStaminaNotFull = true;
                        }
                    }

                    if (bStaminaNotFull)
                    {
                        SendPacket_Stamina_RecoveryAll(m_ltContent[i].m_lblMoneyValue.text);
                    }
                    else
                    {
                        appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_TEXT_pop_158", null);
                    }
                }
            }
        }

        // Reached after every selected row has been handled, whether a request was sent or an info
        // popup was shown.
        DestroyObject(this.gameObject);
    }

    void ClickXBtn()
    {
        appLog.Log("UIPlayerExtentionPopup::ClickXBtn()");

        DestroyObject(this.gameObject);
    }

    /// <summary>
    /// Each sender reads row 0 of the login table for the user serial used as the route key. If it
    /// is missing, the sender logs and sends nothing.
    /// </summary>
    void SendPacket_TrainingMaxCount_Increase()
    {
        appDataLogin user = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if (user == null)
        {
            appLog.LogError("appDataLogin를 볼러올수 없습니다.");
            return;
        }
        CPT_CASH_UB_RQ_USE_COMM sendPacket = new CPT_CASH_UB_RQ_USE_COMM();

        sendPacket.m_keyRoute = user.m_serialUser;
        sendPacket.m_eCashUseType = eCashUseType.eCashUseType_TrainingMaxCount_Increase;
        // Count increases carry no amount, so the parameter and player serial are both zero.
        sendPacket.m_fParam = 0;
        sendPacket.m_serialPlayer = 0;

        appLog.Log("CPT_CASH_UB_RQ_USE_COMM 보냄");
        appLog.Log("m_eCashUseType : " + sendPacket.m_eCashUseType + "  m_fParam : " + sendPacket.m_fParam);

        theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
    }

    /// <summary>
    /// sValue is the row's money label text, passed on as the request parameter.
    /// </summary>
    void SendPacket_Stamina_RecoveryAll(string sValue)
    {
        appLog.Log("SendPacket_Stamina_RecoveryAll()");

        appDataLogin user = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if (user == null)
        {
            appLog.LogError("appDataLogin를 볼러올수 없습니다.");
            return;
        }
        CPT_CASH_UB_RQ_USE_COMM sendPacket = new CPT_CASH_UB_RQ_USE_COMM();

        sendPacket.m_keyRoute = user.m_serialUser;
        sendPacket.m_eCashUseType = eCashUseType.eCashUseType_Stamina_RecoveryAll;
        // Convert.ToInt32 throws on text that is not a plain integer, so the label must hold
        // digits only, e.g. "50" sends 50.
        sendPacket.m_fParam = Convert.ToInt32(sValue);
        sendPacket.m_serialPlayer = 0;

        appLog.Log("CPT_CASH_UB_RQ_USE_COMM 보냄");
        appLog.Log("m_eCashUseType : " + sendPacket.m_eCashUseType + "  m_fParam : " + sendPacket.m_fParam);

        theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
    }

    /// <summary>
    /// Same request as the training increase, but with the player max-count cash-use type.
    /// </summary>
    void SendPacket_PlayerMaxCount_Increase()
    {
        appDataLogin user = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if (user == null)
        {
            appLog.LogError("appDataLogin를 볼러올수 없습니다.");
            return;
        }
        CPT_CASH_UB_RQ_USE_COMM sendPacket = new CPT_CASH_UB_RQ_USE_COMM();

        sendPacket.m_keyRoute = user.m_serialUser;
        sendPacket.m_eCashUseType = eCashUseType.eCashUseType_PlayerMaxCount_Increase;
        sendPacket.m_fParam = 0;
        sendPacket.m_serialPlayer = 0;

        appLog.Log("CPT_CASH_UB_RQ_USE_COMM 보냄");
        appLog.Log("m_eCashUseType : " + sendPacket.m_eCashUseType + "  m_fParam : " + sendPacket.m_fParam);

        theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
    }

    /// <summary>
    /// Compares sName only with the names of rows 0 and 1, so at least two rows must exist. A name
    /// matching neither changes nothing.
    /// </summary>
    void ClickItem(string sName)
    {
        appLog.Log("ClickItem()      sName : " + sName);

        for (int i = 0; i < m_ltContent.Count; i++)
        {
            if (sName == m_ltContent[0].name)
            {
                // The highlight sprite and the fSelect flag change together so the visible
                // selection matches what GetSelect reports in ClickOKBtn.
                m_ltContent[0].m_sprSelect.gameObject.SetActive(true);
                m_ltContent[1].m_sprSelect.gameObject.SetActive(false);
                m_ltContent[0].fSelect = true;
                m_ltContent[1].fSelect = false;
            }
            else if (sName == m_ltContent[1].name)
            {
                m_ltContent[0].m_sprSelect.gameObject.SetActive(false);
                m_ltContent[1].m_sprSelect.gameObject.SetActive(true);
                m_ltContent[0].fSelect = false;
                m_ltContent[1].fSelect = true;
            }
        }
    }
}
