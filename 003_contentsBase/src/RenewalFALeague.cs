/*
 * Drives the bottom menu of an FA league screen and shows one of three panels at a time: ranking,
 * player records or prize money. Awake starts on the ranking view. OnSelectListType switches views
 * when it receives a boxed menu value, and both paths end in SetListType. Choosing player records
 * first calls SetPlayerRecords. That drops the FA player list cached on the RenewalLeagueMgr
 * singleton and sends a ranking request to the lobby server, tagged with the record category
 * currently picked on m_pPlayer.
 */
using appCommon;
using appMgr;
using contentsBase;
using dataCommon;
using netCommon;
using UnityEngine;
using utilCommon;

public class RenewalFALeague : MonoBehaviour 
{
    /// <summary>
    /// Only RANKING, PLAYERRECORDS and PRIZEMONEY have a view in SetListType; NONE and LAST reach
    /// its error log.
    /// </summary>
    public enum EBOTTONMENUTYPE
    {
        NONE = -1,
        RANKING,
        PLAYERRECORDS,
        PRIZEMONEY,
        LAST
    };
    
    public GameObject m_goBottomList;
	public GameObject m_goBottomRankList;
	public GameObject m_goBottomPlayerType;
	public GameObject m_goBottomMatchType;

	public RenewalFARank m_pReular;
	public RenewalRegularPlayer m_pPlayer;
	public RenewalFAMoney m_pMoney;
	
	public GameObject m_goBGGara;
	public UIListMenu m_pBottomTournamentSelect;

	/// <summary>
	/// Stays NONE until Awake sets RANKING.
	/// </summary>
	private EBOTTONMENUTYPE m_eBottonType = EBOTTONMENUTYPE.NONE;		

	public EBOTTONMENUTYPE BottoneType
	{
		get { return m_eBottonType; }
		set { m_eBottonType = value; }
	}

	void Awake()
	{
		m_goBGGara.SetActive( false );
		BottoneType             = EBOTTONMENUTYPE.RANKING;
		SetListType();
	}

	/// <summary>
	/// The value arrives boxed and must hold an EBOTTONMENUTYPE or its underlying int, since any
	/// other boxed type makes the unboxing cast throw.
	/// </summary>
	void OnSelectListType(object val)
	{
		appLog.Log("RenewalFALeague::OnSelectListType()         val : " + val.ToString());
		BottoneType = (EBOTTONMENUTYPE)val;
		SetListType();
	}

	/// <summary>
	/// Each listed case sets all seven objects explicitly, so the result depends only on
	/// BottoneType and not on the view shown before. For NONE or LAST nothing is toggled and the
	/// previous view stays on screen.
	/// </summary>
	void SetListType()
	{
		appLog.Log("RenewalFALeague::SetListType()      BottoneType : " + BottoneType);
		
		switch(BottoneType)
		{
		case EBOTTONMENUTYPE.RANKING:
			m_goBottomRankList.SetActive(false);
			m_pReular.gameObject.SetActive(true);
			m_pPlayer.gameObject.SetActive(false);
			m_pMoney.gameObject.SetActive( false );
			m_goBottomPlayerType.SetActive(false);
			m_goBottomMatchType.SetActive(true);
			m_goBGGara.SetActive( false );
			break;
		case EBOTTONMENUTYPE.PLAYERRECORDS:
		    // Called on every switch to this view, so each visit requests the records again
		    // instead of reusing cached ones.
		    SetPlayerRecords();
			m_goBottomRankList.SetActive(false);
			m_pReular.gameObject.SetActive(false);
			m_pPlayer.gameObject.SetActive(true);
			m_pMoney.gameObject.SetActive( false );
			m_goBottomPlayerType.SetActive(true);
			m_goBottomMatchType.SetActive(false);
			m_goBGGara.SetActive( false );
			break;
		case EBOTTONMENUTYPE.PRIZEMONEY:
			m_goBottomRankList.SetActive(false);
			m_pReular.gameObject.SetActive(false);
			m_pPlayer.gameObject.SetActive(false);
			m_pMoney.gameObject.SetActive( true );
			m_goBottomPlayerType.SetActive(false);
			m_goBottomMatchType.SetActive(false);
			m_goBGGara.SetActive( false );
			break;
		default:
			appLog.Log(" - BottoneType Type Error -  ");
			break;
		}
	}

	public void SetPlayerRecords()
	{
		appLog.Log("RenewalFALeague::SetPlayerRecords()");
		// Once the list is dropped, anything reading m_tlFALeaguePlayerInfo sees null until new
		// data is stored there; RenewalFAPlayer.SetScroll builds no cards meanwhile.
		if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo != null)
		{
			utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo.Clear();
			utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo=null;
		}

		if (utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeaguePlayerInfo == null)
		{
		    utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList = RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA;
            // The login record (table eTable_Login, key 0) supplies the user serial, which becomes
            // the packet's routing key.
            appDataLogin pLogin = (appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0L);
            CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME pPacket = new CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME();
            pPacket.m_keyRoute = pLogin.m_serialUser;
            // Takes the game serial of the first FA league entry, so m_tlFALeague must hold at
            // least one entry before this view opens.
            pPacket.m_serialGame = utilSingleTon<RenewalLeagueMgr>.Instance.m_tlFALeague[0].m_serialGame;
		    // Maps the tab selected on m_pPlayer to the server's rank category. NONE sends the
		    // Invalid category, and LAST matches no case, which leaves the packet's default
		    // category.
		    switch (m_pPlayer.BottoneType)
            {
                case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.ASSIST:
                    pPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Assist;
		                break;
                case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.GOAL:
                    pPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Goal;
		                break;
                case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.GOODDEFENSE:
                    pPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense;
		                break;
                case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.INTERCEPT:
                    pPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Intercept;
		                break;
		            case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.MOM:
                    pPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch;
		                break;
                case RenewalRegularPlayer.PLAYERRECORDMENUTYPE.NONE: 
                    pPacket.m_eCategoryPlayerRank = eCategoryPlayerRank.eCategoryPlayerRank_Invalid;
                    break;
            }

            appLog.Log("CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME °¡µç......                m_pPlayer.BottoneType : " + m_pPlayer.BottoneType);
            appLog.Log("m_keyRoute : " + pPacket.m_keyRoute + "  m_serialGame : " + pPacket.m_serialGame);
            // Sent to the lobby server with 0 as the last argument; this method neither waits for
            // nor handles the reply.
            utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby, 0);
        }
        else
        {
            utilSingleTon<RenewalLeagueMgr>.Instance.m_ePlayerList = RenewalLeagueMgr.LEAGUEPLAYERLISTTYPE.FA;
            m_pPlayer.SetScroll();
        }
	}

}
