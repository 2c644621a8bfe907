/*
 * Shows one talent card: a title, a background image and a grade sprite. The grade sprite is
 * either a hidden placeholder or the Rank_ prefix followed by the grade for the stored value. The
 * card keeps its type, value and hidden state, so UpdateUI can redraw it by changing only the
 * hidden flag. A click on a hidden card, allowed only in the own-team player view, sends the
 * card's type by name to a configured receiver.
 */
using UnityEngine;
using contentsBase;
using appMgr;
using appCommon;
using utilCommon;

public class DetailInfoAbilityTalentItem : MonoBehaviour
{
    public UILabel comTitle;
    public UISprite comGrade;
    public UISprite comImage;

    /// <summary>
    /// Receiver and method for clicks on a hidden card; the default name matches the talent panel's
    /// reveal handler.
    /// </summary>
    public GameObject gobRecvTarget;
    public string strMethodName = "OpenHiddenTalent";

    private byte m_byVal;
    private bool m_IsHide;


    #region Private Member
    /// <summary>
    /// The grade sprite name is this prefix followed by whatever TransStatusGrade returns for the
    /// stored value.
    /// </summary>
    string m_strSpriteNameHead = "Rank_";
    #endregion

    public enum eDetailInfoAbilityTalentType
    {
        /// <summary>
        /// None marks a card that has not been set yet; SetData logs an error for it and leaves the
        /// title and image unchanged.
        /// </summary>
        None = -1,
        Genius = 0,
        Hardworking,
        Adaptable,
        Technical,
        Physical,
        Mental,
    }

    eDetailInfoAbilityTalentType m_eCurrType = eDetailInfoAbilityTalentType.None;

    #region Public Func
    /// <summary>
    /// 데이터 갱신
    /// </summary>
    public void UpdateUI(bool IsHide)
    {
        // Redraws the card from the type and value stored by the last SetData. If SetData never
        // ran, the type is still None and only the error path runs.
        SetData(m_eCurrType, m_byVal, IsHide);
    }

    public void SetData(eDetailInfoAbilityTalentType type, byte val, bool IsHide = false)
    {
        //공통 데이터 셋팅
        m_eCurrType = type;
        m_byVal = val;
		m_IsHide = IsHide;
        // The grade sprite depends on the hidden flag alone; the title and image below are chosen
        // by type whether or not the card is hidden.
        if(IsHide)
        {
            comGrade.spriteName = "PlayerDetail_Talent_Rank_Hidden";
        }
        else
        {
            comGrade.spriteName = string.Format("{0}{1}", m_strSpriteNameHead, UIDefineInfo.TransStatusGrade(val));
        }


        switch (type)
        {
            #region 지능
            case eDetailInfoAbilityTalentType.Genius:
                comTitle.text = "$KeyString:UI_PlayerInformation_Hiden_4";
                comImage.spriteName = "PlayerDetail_Talent_01_Genius_Bg";
                break;
            #endregion

            #region 성실
            case eDetailInfoAbilityTalentType.Hardworking:
                comTitle.text = "$KeyString:UI_PlayerInformation_Hiden_5";
                comImage.spriteName = "PlayerDetail_Talent_02_Hardworking_Bg"; 
                break;
            #endregion

            #region 적응력
            case eDetailInfoAbilityTalentType.Adaptable:
                comTitle.text = "$KeyString:UI_PlayerInformation_Hiden_6";
                comImage.spriteName = "PlayerDetail_Talent_03_Adapation_Bg";
                break;
            #endregion

            #region 기술
            case eDetailInfoAbilityTalentType.Technical:
                comTitle.text = "$KeyString:UI_PlayerInformation_Hiden_1";
                comImage.spriteName = "PlayerDetail_Talent_04_Technical_Bg";
                break;
            #endregion

            #region 신체
            case eDetailInfoAbilityTalentType.Physical:
                comTitle.text = "$KeyString:UI_PlayerInformation_Hiden_2";
                comImage.spriteName = "PlayerDetail_Talent_05_Physical_Bg";
                break;
            #endregion

            #region 정신
            case eDetailInfoAbilityTalentType.Mental:
                comTitle.text = "$KeyString:UI_PlayerInformation_Hiden_3";
                comImage.spriteName = "PlayerDetail_Talent_06_Mental_Bg";
                break;
	        #endregion

            default:
                appLog.LogError("eDetailInfoAbilityTalentType이 값이 잘못됬습니다. : " + type);
                break;
        }
    }
    #endregion

    void ItemClicked()
    {
        appLog.Log("ItemClicked : " + m_eCurrType);

        // item의 비밀을 열어보기에서는 동작하지 않도록 예외처리
        if (utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>().m_eDetailInfoType != DetailInfo.eDetailInfoType.BasicMyTeamPlayer)
            return;

        // A revealed card ignores clicks, so a talent cannot be bought twice from here.
        if(!m_IsHide)
            return;

        if(null != gobRecvTarget)
        {
            // With DontRequireReceiver, Unity reports no error if the target has no method with
            // this name.
            gobRecvTarget.SendMessage(strMethodName,m_eCurrType, SendMessageOptions.DontRequireReceiver);
        }
    }
}
