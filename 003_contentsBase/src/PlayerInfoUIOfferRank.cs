/*
 * Fills one row of an auction ranking with its rank number and marker, plus, when a team is given,
 * its level, nation flag, emblem, name, bid, coach picture and manager name. The trade overload
 * copies a trade bid into the scout auction type and defers to the main overload, so both entry
 * points draw through the same code. The row's background is highlighted when the bidding team is
 * the logged-in user's own team.
 */
using UnityEngine;
using contentsBase;
using utilCommon;
using appMgr;
using appCommon;

public class PlayerInfoUIOfferRank : MonoBehaviour
{
    public GameObject UserObject;
    public GameObject NotUserObject;
    public GameObject gobMineBG;
    public UILabel RankLabel;
    public UISprite RankIcon;
    public UILabel LevelLabel;
    public TextureFromBundle NationSprite; //nationflag
    public UILabel comCoachName; //name
    public UISprite comCoachSprite; //sprite
    public UITexture comCoachSprite_sns; //sprite
    public TextureFromBundle EmblemSprite; //emblemimg
    public UILabel TeamnameLabel; //teamname
    public UILabel OfferMoney; //Offermoney
    public E_RankingType rankType = E_RankingType.Best;

    /// <summary>
    /// The integer value of each rank is also its row index in PlayerInfoUIOfferInfo and one less
    /// than the displayed rank.
    /// </summary>
    public enum E_RankingType
    {
        Best = 0,
        Second = 1,
        Third = 2,
    }

    public E_RankingType Ranking { get { return rankType; } set { rankType = value; } }

    public void SetData(E_RankingType eRankType, T_stTrade_BettingTeam pData)
    {
        appLog.Log("PlayerInfoUIOfferRank::SetData() eRankType : " + eRankType +"  pData : " + pData);

        // A null trade bid stays null, which the main overload shows as an empty slot. Only six
        // fields are copied. The SNS vendor, SNS id and manager name keep whatever a new
        // T_stScout_AuctionBettingTeam holds.
        T_stScout_AuctionBettingTeam _tTeam = null;

        if (pData != null)
        {
            _tTeam = new T_stScout_AuctionBettingTeam();
            _tTeam.m_byTeamLevel = pData.m_byTeamLevel;
            _tTeam.m_indexEmblem = pData.m_indexEmblem;
            _tTeam.m_indexNation = pData.m_indexNation;
            _tTeam.m_n64BettingMoney = pData.m_n64BettingMoney;
            _tTeam.m_serialBettingTeam = pData.m_serialBettingTeam;
            _tTeam.m_strBettingTeamName = pData.m_strBettingTeamName;
        }

        SetData(eRankType, _tTeam);
    }

    public void SetData(E_RankingType eRankType, T_stScout_AuctionBettingTeam stAcutionBettingTeam)
    {
        this.Ranking = eRankType;
        // Rank labels read 1 to 3. Best gets the first marker sprite, while Second and Third share
        // the second one.
        RankLabel.text = ((int)eRankType + 1).ToString();

        string value = string.Empty;
        switch (rankType)
        {
            case E_RankingType.Best:
                value = "Scout_BidRank_Markerbg01";
                break;
            case E_RankingType.Second:
                value = "Scout_BidRank_Markerbg02";
                break;
            case E_RankingType.Third:
                value = "Scout_BidRank_Markerbg02";
                break;
        }
        RankIcon.spriteName = value;
        if (null == stAcutionBettingTeam)
        {
            UserObject.SetActive(false);
            NotUserObject.SetActive(true);
        }
        else
        {
            UserObject.SetActive(true);
            NotUserObject.SetActive(false);

            LevelLabel.text = string.Format("LV {0}", stAcutionBettingTeam.m_byTeamLevel);
            NationSprite.SetTextureRuntime(UIDefineInfo.GetNation(stAcutionBettingTeam.m_indexNation));
            TeamnameLabel.text = stAcutionBettingTeam.m_strBettingTeamName;
            EmblemSprite.SetTextureRuntime(UIDefineInfo.GetEmblemImage(stAcutionBettingTeam.m_indexEmblem));
            OfferMoney.text = UIDefineInfo.GetUIMoney(stAcutionBettingTeam.m_n64BettingMoney, true);

            // A Facebook picture is downloaded only when there is an SNS id. A Google Plus picture
            // is requested through appUIMgr with a completion callback. Both are fetched at
            // 115×115 as coroutines on this component.
            if (stAcutionBettingTeam.m_eSnsVender == eSnsVender.eSns_Facebook)
            {
                if (string.Empty != stAcutionBettingTeam.m_strSnsUnique)
                {
                    StartCoroutine(UIDefineInfo.DownLoadTexture(comCoachSprite.gameObject, comCoachSprite_sns, stAcutionBettingTeam.m_strSnsUnique, 115, 115));
                }
            }
            else if (stAcutionBettingTeam.m_eSnsVender == eSnsVender.eSns_GooglePlus)
            {
                StartCoroutine(appUIMgr.Instance.GetGooglePlusInfo(comCoachSprite.gameObject, comCoachSprite_sns, stAcutionBettingTeam.m_strSnsUnique,
                    new appUIMgr.OnDelegateGoolgePlusFunc(utilSingleTon<appMgr.appDataMgr>.Instance.sysMgr.OnFinishGetGooglePlusInfo), 115, 115));
            }

            // With no manager name, the row shows the team name followed by "'s MANAGER".
            if (string.Empty == stAcutionBettingTeam.m_strManagerName)
            {
                comCoachName.text = string.Format("{0}{1}", stAcutionBettingTeam.m_strBettingTeamName, "'s MANAGER");
            }
            else
            {
                comCoachName.text = stAcutionBettingTeam.m_strManagerName;
            }

            appDataLogin stLoginData = (appDataLogin)utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
            // Without login data the method logs and returns, leaving gobMineBG in whatever state
            // it already had.
            if (null == stLoginData)
            {
                appLog.LogError("appDataLogin이 만들어체 있지않습니다.");
                return;
            }

            if (stAcutionBettingTeam.m_serialBettingTeam == stLoginData.m_serialTeam)
            {
                gobMineBG.SetActive(true);
            }
            else
            {
                gobMineBG.SetActive(false);
            }
        }
    }
}
