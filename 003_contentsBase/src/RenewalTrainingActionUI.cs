/*
 * Handles clicks on two kinds of items in the training screen. A player item works out its list
 * index from its own GameObject name and makes that player the main one in the training UI's
 * action panel. It then fills the stamina bar and picks a training category by finding which of
 * the UI's five training lists holds the player's serial. A position selector turns its GameObject
 * name into a position index. It passes that index by SendMessage to a receiver object and method
 * that are set on the component.
 */
using contentsBase;
using appMgr;
using UnityEngine;
using utilCommon;
using System;

 

public class TrainingActionPlayerItem : MonoBehaviour
{
    public SimpleInfo       m_pPlayCard     = null;
    public GameObject       m_goPlayCard    = null;
    public TotalAverageStar10 m_pAverageStar10 = null;
    public UILabel          m_lblPlayerName = null;
    public UISprite         m_sprNotTrainingAction  = null;
    public UILabel          m_ulNotUpgrade = null; 

    private string          m_sPlayerName   = null;

    public string PlayerName
    {
        get { return m_sPlayerName; }
        set { m_sPlayerName = value; }
    }

    public TrainingAbility[]    m_pAbility      = null;

    public GameObject           m_goSkillLine   = null;

    void OnClick()
    {
        appLog.Log("TrainingActionPlayerItem::OnClick()      name : " + this.gameObject.name);
        GameObject goTrainingUI = appUIMgr.Instance.GetUI(eUIType.Training);
        RenewalTrainingUI pTrainingUI = goTrainingUI.GetComponent<RenewalTrainingUI>();

        int nIndex = 0;
        // The index comes only from the object name, so "item_3" becomes 3. Items must be named
        // "item_" plus a number, or int.Parse throws.
        string sName = this.name.Replace("item_", string.Empty);
        nIndex = int.Parse(sName);

        // 우선 결정.
        pTrainingUI.m_pTrainingAction.SetMainPlayer(nIndex);
        // This reads the same index in the action panel's training info list, so the item names
        // must follow that list's order.
        contentsBase.T_stPlayerInfo pStTrainingAction = pTrainingUI.m_pTrainingAction.m_ltTrainingInfo[nIndex];
        byte nStaminaPoint = UIDefineInfo.GetPlayerStamina(pStTrainingAction);
         
        // Stamina is treated as a percentage, so 75 gives a fill of 0.75.
        float fStamina = nStaminaPoint / 100.0f; 
        pTrainingUI.m_pTrainingAction.m_sprStaminaBar.fillAmount = fStamina;

        // The lists are searched in a fixed order: attack, defence, GK skill, mental, then
        // physical. The first list holding the player's serial decides the type and returns. If no
        // list holds it, the type is left as it was.
        for(int i = 0; i < pTrainingUI.m_ltTrainingAttck.Count; i++)
        {
            if (pTrainingUI.m_ltTrainingAttck[i].m_serialPlayer == pStTrainingAction.m_stPlayerInfoBasic.m_serialPlayer)
            {
                pTrainingUI.m_pTrainingAction.SetTrainingActionType(contentsBase.ePlayerTrainigType.ePlayerTraining_Att);
                return; 
            }
        }

        for (int i = 0; i < pTrainingUI.m_ltTrainingDefence.Count; i++)
        {
            if (pTrainingUI.m_ltTrainingDefence[i].m_serialPlayer == pStTrainingAction.m_stPlayerInfoBasic.m_serialPlayer)
            {
                pTrainingUI.m_pTrainingAction.SetTrainingActionType(contentsBase.ePlayerTrainigType.ePlayerTraining_Def);
                return;
            }
        }

        for (int i = 0; i < pTrainingUI.m_ltTrainingGKSkill.Count; i++)
        {
            if (pTrainingUI.m_ltTrainingGKSkill[i].m_serialPlayer == pStTrainingAction.m_stPlayerInfoBasic.m_serialPlayer)
            {
                pTrainingUI.m_pTrainingAction.SetTrainingActionType(contentsBase.ePlayerTrainigType.ePlayerTraining_GK);
                return;
            }
        }

        for (int i = 0; i < pTrainingUI.m_ltTrainingMental.Count; i++)
        {
            if (pTrainingUI.m_ltTrainingMental[i].m_serialPlayer == pStTrainingAction.m_stPlayerInfoBasic.m_serialPlayer)
            {
                pTrainingUI.m_pTrainingAction.SetTrainingActionType(contentsBase.ePlayerTrainigType.ePlayerTraining_Men);
                return;
            }
        }
        for (int i = 0; i < pTrainingUI.m_ltTrainingPhysical.Count; i++)
        {
            if (pTrainingUI.m_ltTrainingPhysical[i].m_serialPlayer == pStTrainingAction.m_stPlayerInfoBasic.m_serialPlayer)
            {
                pTrainingUI.m_pTrainingAction.SetTrainingActionType(contentsBase.ePlayerTrainigType.ePlayerTraining_Phy);
                return;
            }
        }
    }

}

public class TrainingPositionActionSelect : MonoBehaviour
{
	public UISprite     m_sprBG                 = null;
	public UILabel      m_lblValue              = null;

    public GameObject   m_goSendMessageRecv     = null;
    public string       m_sRecvFunctionName     = string.Empty;

	/// <summary>
	/// Shows the blue title sprite when checked and the default sprite otherwise.
	/// </summary>
	public void  SetBGImage( bool bCheck )
	{
		if ( bCheck == true )
		{
			m_sprBG.spriteName = "List_Tit_Blue_1";
		}
		else
		{
			m_sprBG.spriteName = "List_Tit_default";
		}
	}

	void OnClick()
	{
		appLog.Log( "TrainingPositionActionSelect::OnClick      " + this.gameObject.name );

        // 선호 포지션
		int nSelect = 0;
        // A name that matches none of these checks keeps 0, the same value as "02obj_ALL".
        if (this.gameObject.name == "02obj_ALL") nSelect = 0;
        
        if (this.gameObject.name == "03obj_FW") nSelect = 1;
        else if (this.gameObject.name == "04obj_MF") nSelect = 2;
        else if (this.gameObject.name == "05obj_DF") nSelect = 3;
        else if (this.gameObject.name == "06obj_GK") nSelect = 4;

        // With DontRequireReceiver, no error is raised when the receiver has no method of that
        // name. The index is passed as the single argument.
        m_goSendMessageRecv.SendMessage(m_sRecvFunctionName, nSelect, SendMessageOptions.DontRequireReceiver);
	}
}
