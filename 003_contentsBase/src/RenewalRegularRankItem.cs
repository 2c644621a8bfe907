/*
 * One row of the standings table: RenewalRegularRank.SetScroll fills its labels, textures and team
 * serial, and a click opens the team-info view for that serial.
 */
using UnityEngine;

public class RenewalRegularRankItem : MonoBehaviour
{
    public UISprite m_sprItemBG;
    public UISprite m_sprItemDot;
    public UILabel m_lblItemRanking;
    public TextureFromBundle m_sprItemEmblem;
    public UILabel m_lblItemTeamName;
    public UILabel m_lblItemMP;
    public UILabel m_lblItemWin;
    public UILabel m_lblItemDraw;
    public UILabel m_lblItemLose;
    public UILabel m_lblItemFor;
    public UILabel m_lblItemAg;
    public UILabel m_lblItemGD;
    public UILabel m_lblItemPTs;
    public UISprite m_sprMyteam;

    public TextureFromBundle m_sprItemNation;

    public long m_serialTeam;

    //===================================================================
    //start : onclick 함수
    //===================================================================
    void OnClick()
    {
        appLog.Log("OnClick()");

        string strKey = "item_";

        // Reads the digits after item_ from the row name that SetScroll assigned, so item_0012
        // gives 12.
        int nIndex = System.Convert.ToInt32(name.Substring(strKey.Length, name.Length - strKey.Length));

        // Opens team info for the serial SetScroll stored on this row.
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowTeamInfo(m_serialTeam, null, false);
    }
}
