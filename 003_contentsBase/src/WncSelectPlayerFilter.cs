/*
 * Edits the grade range and position set for a coach player search and sends it to the lobby
 * server. Two text inputs and a two-thumb slider show the same grade range. Typed values are
 * cleaned and clamped to between 1 and the configured playerMaxGrade, then pushed to the slider,
 * while slider moves are written back into the inputs. SendFilterData turns the grade bounds into
 * ability bounds through the player grade table, adds the positions from GetPosition, stores the
 * packet on WncMgr and sends it. A coroutine shows the time left in the entry window once per
 * second.
 */
using UnityEngine;
using System;
using System.Collections;
using contentsBase;
using dataCommon;
using utilCommon;
using netCommon;
using appCommon;
using appMgr;
using System.Text.RegularExpressions;




public class WncSelectPlayerFilter : MonoBehaviour
{
    /// <summary>
    /// Lowest grade the filter accepts: the min input is clamped up to it, and it is the slider's
    /// lower end.
    /// </summary>
    private const int m_con_nGradeMin = 1;





    public GameObject m_pParent;
    // Input
    public BoxCollider DragBoxCollider;
    public UILabel m_ulCloseTime;
    public UIInput GradeMinValInput;
    public UIInput GradeMaxValInput;
    public TwoThumbSilder m_GradeTTSlider;
    public TransferMarketFilterPosition m_PositionData;

    private void Start()
    {
        this.Initialize();
    }

    void Update()
    {
        // Keeps the panel's parent pinned to the origin: whenever its x has moved, the whole local
        // position, y and z included, is reset to zero.
        if (m_pParent.transform.localPosition.x != 0.0f)
        {
            m_pParent.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Restores the default filter: the full grade range from 1 to playerMaxGrade on both inputs
    /// and on the slider, and no positions selected. Each call also starts a new close-time
    /// countdown.
    /// </summary>
    public void Initialize()
    {
        StartCoroutine(CountDownCloseTimer());
        // 능력치 슬라이더 초기화
        m_GradeTTSlider.fMaxVal = theManagerBaseData.Instance.Method.GetConfigValue("playerMaxGrade");
        m_GradeTTSlider.fMinVal = m_con_nGradeMin;
        m_GradeTTSlider.StepUpdate();


        GradeMaxValInput.text = theManagerBaseData.Instance.Method.GetConfigValue("playerMaxGrade").ToString();
        GradeMinValInput.text = m_con_nGradeMin.ToString();
        // SetSliderValue takes the maximum first, then the minimum, here and in both input
        // handlers.
        m_GradeTTSlider.SetSliderValue((int)theManagerBaseData.Instance.Method.GetConfigValue("playerMaxGrade"), m_con_nGradeMin);

        	// 선수 position 초기화
        m_PositionData.ResetUI();
    }

    /// <summary>
    /// Handles an edit of the min input. Non-digits are stripped ("4a5" becomes 45), and empty or
    /// digit-free text keeps 1. The value is then clamped to at least 1 and at most the current
    /// max: with max 80, typing 90 gives 80 and 0 gives 1. The slider and the input then show the
    /// clamped value. The max input is parsed as it stands, so it must already hold a number.
    /// </summary>
    public void GradeMinInput()
    {
        appLog.Log("GradeMinInput" + GradeMaxValInput.text);
        int nMax = Convert.ToInt32(GradeMaxValInput.text);
        int nMin = m_con_nGradeMin;

        string strValue = GradeMinValInput.text;
        if (strValue.Length > 0)
        {
            strValue = Regex.Replace(strValue, @"\D", string.Empty);
            if (strValue.Length > 0)
            {
                nMin = Convert.ToInt32(strValue);
            }
        }

        if (nMin < m_con_nGradeMin)
        {
            nMin = m_con_nGradeMin;
        }
        else if (nMax < nMin)
        {
            nMin = nMax;
        }

        m_GradeTTSlider.SetSliderValue(nMax, nMin);

        GradeMinValInput.text = nMin.ToString();
    }

    /// <summary>
    /// Handles an edit of the max input the same way. Empty or digit-free text falls back to
    /// playerMaxGrade, larger values are cut down to it, and values below the current min are
    /// raised to the min. If playerMaxGrade were 99 with min 20, typing 150 gives 99 and 7 gives
    /// 20.
    /// </summary>
    public void GradeMaxInput()
    {
        appLog.Log("GradeMaxInput");
        int nDefaultMax = Convert.ToInt32(theManagerBaseData.Instance.Method.GetConfigValue("playerMaxGrade"));
        int nMax = nDefaultMax;

        string strValue = GradeMaxValInput.text;
        if (strValue.Length > 0)
        {
            strValue = Regex.Replace(strValue, @"\D", string.Empty);
            if (strValue.Length > 0)
            {
                nMax = Convert.ToInt32(strValue);
            }
        }

        int nMin = Convert.ToInt32(GradeMinValInput.text);

        if (nMax > nDefaultMax)
        {
            nMax = nDefaultMax;
        }
        else if (nMax < nMin)
        {
            nMax = nMin;
        }

        m_GradeTTSlider.SetSliderValue(nMax, nMin);

        GradeMaxValInput.text = nMax.ToString();
    }

    /// <summary>
    /// The slider callbacks copy the thumb value into the matching input without any clamping.
    /// </summary>
    public void GradeMaxSliderInput(object val)
    {
        GradeMaxValInput.text = val.ToString();
    }

    public void GradeMinSliderInput(object val)
    {
        GradeMinValInput.text = val.ToString();
    }

    /// <summary>
    /// Builds the position flags for the search. Each selected item's GameObject name is read as a
    /// number that must fit in a byte, matched to an ePositionPlayer value, and that flag is set to
    /// 1. nCount stays -1 only when nothing is selected; then every position is set, so an empty
    /// selection searches all positions. A number matching no case sets no flag but still counts as
    /// a selection.
    /// </summary>
    public T_stPlayerPosition GetPosition()
    {
        T_stPlayerPosition Position = new T_stPlayerPosition();

        int nCount =-1;
        foreach (GameObject Pos in m_PositionData.listGobPositionSelectItem)
        {
            int nValue = Convert.ToByte(Pos.name);
            nCount = nValue;
            switch (nValue)
            {
                case(int)ePositionPlayer.POS_GK:
                    Position.m_POS_GK = 1;
                    break;
                case(int)ePositionPlayer.POS_DL:
                    Position.m_POS_DL = 1;
                    break;
                case(int)ePositionPlayer.POS_DC:
                    Position.m_POS_DC = 1;
                    break;
                case(int)ePositionPlayer.POS_DR:
                    Position.m_POS_DR = 1;
                    break;
                case(int)ePositionPlayer.POS_WBL:
                    Position.m_POS_WBL = 1;
                    break;
                case(int)ePositionPlayer.POS_DMC:
                    Position.m_POS_DMC = 1;
                    break;
                case (int)ePositionPlayer.POS_WBR:
                    Position.m_POS_WBR = 1;
                    break;
                case (int)ePositionPlayer.POS_ML:
                    Position.m_POS_ML = 1;
                    break;
                case (int)ePositionPlayer.POS_MC:
                    Position.m_POS_MC = 1;
                    break;
                case (int)ePositionPlayer.POS_MR:
                    Position.m_POS_MR = 1;
                    break;
                case (int)ePositionPlayer.POS_AML:
                    Position.m_POS_AML = 1;
                    break;
                case (int)ePositionPlayer.POS_AMC:
                    Position.m_POS_AMC = 1;
                    break;
                case (int)ePositionPlayer.POS_AMR:
                    Position.m_POS_AMR = 1;
                    break;
                case (int)ePositionPlayer.POS_WFL:
                    Position.m_POS_WFL = 1;
                    break;
                case (int)ePositionPlayer.POS_ST:
                    Position.m_POS_ST = 1;
                    break;
                case (int)ePositionPlayer.POS_WFR:
                    Position.m_POS_WFR = 1;
                    break;
            }
        }

        if (nCount == -1)
        {
            Position.m_POS_GK = 1;
            Position.m_POS_DL = 1;
            Position.m_POS_DC = 1;
            Position.m_POS_DR = 1;
            Position.m_POS_WBL = 1;
            Position.m_POS_DMC = 1;
            Position.m_POS_WBR = 1;
            Position.m_POS_ML = 1;
            Position.m_POS_MC = 1;
            Position.m_POS_MR = 1;
            Position.m_POS_AML = 1;
            Position.m_POS_AMC = 1;
            Position.m_POS_AMR = 1;
            Position.m_POS_WFL = 1;
            Position.m_POS_ST = 1;
            Position.m_POS_WFR = 1;
        }
        return Position;
    }

    /// <summary>
    /// Sends the search request. Empty inputs are first filled with the defaults 1 and
    /// playerMaxGrade. The max grade's table row gives the upper ability bound (its m_nMaxAvg), and
    /// the min grade's row gives the lower bound (its m_nMinAvg), both cast to byte. If the table
    /// or a row is missing, that bound keeps the packet's default.
    /// </summary>
    public void SendFilterData()
    {
        CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH sendPacket = new CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH();
        // 밸류가 없을 경우에 기본 값을 넣어준다.
        if (string.IsNullOrEmpty(GradeMaxValInput.text))
        {
            GradeMaxValInput.text = theManagerBaseData.Instance.Method.GetConfigValue("playerMaxGrade").ToString();
        }
        if (string.IsNullOrEmpty(GradeMinValInput.text))
        {
            GradeMinValInput.text = 1.ToString();
        }
        int nMaxGrade = Convert.ToInt32(GradeMaxValInput.text);
        int nMinGrade = Convert.ToInt32(GradeMinValInput.text);

        dataLinkBase dataPlayerGrade = theManagerBaseData.Instance.GetTableData(contentsBase.TTYPE.eData_PlayerGrade);
        if (null!=dataPlayerGrade)
        {
            hdPlayerGrade pDataMax = (hdPlayerGrade)dataPlayerGrade.GetData((ushort)nMaxGrade);
            if(null!=pDataMax)
            {
                sendPacket.m_fMaxAvgAbility = (byte)pDataMax.m_nMaxAvg;
                appLog.Log("GradeMaxValInput.text : " + GradeMaxValInput.text + " " + nMaxGrade + " " + pDataMax.m_nMaxAvg);
            }
            
            hdPlayerGrade pDataMin = (hdPlayerGrade)dataPlayerGrade.GetData((ushort)nMinGrade);
            if(null!=pDataMin)
            {
                sendPacket.m_fMinAvgAbility = (byte)pDataMin.m_nMinAvg;		
                appLog.Log("GradeMinValInput.text : " + GradeMinValInput.text + " " + nMinGrade + " " + pDataMin.m_nMinAvg);		
            }
        }
        
           

        // The route key, coach team and World Cup team identify the requester; the nation comes
        // from WncMgr.
        sendPacket.m_indexNation = WncMgr.Instance.m_wMyWncNation;
        sendPacket.m_keyRoute = appDataMgr.Instance.m_pLoginData.m_serialUser;
        sendPacket.m_serialTeamCoach = appDataMgr.Instance.m_pLoginData.m_serialTeam;
        sendPacket.m_serialTeamWorldcup = WncMgr.Instance.m_lTeamWorldcup;
        sendPacket.m_stPlayerPosition = GetPosition();

        appLog.Log("m_fMaxAvgAbility : " + sendPacket.m_fMaxAvgAbility + " m_fMinAvgAbility : " + sendPacket.m_fMinAvgAbility
                 + " m_indexNation : " + sendPacket.m_indexNation + " m_keyRoute : " + sendPacket.m_keyRoute
                 + " m_serialTeamCoach : " + sendPacket.m_serialTeamCoach + " m_serialTeamWorldcup : "
                 + sendPacket.m_serialTeamWorldcup + " GetPosition() : " + UIDefineInfo.ConvertBestPosition(GetPosition()));

        appLog.Log("DL : " + sendPacket.m_stPlayerPosition.m_POS_DL);
        appLog.Log("DC : " + sendPacket.m_stPlayerPosition.m_POS_DC);
        appLog.Log("DR : " + sendPacket.m_stPlayerPosition.m_POS_DR);
        appLog.Log("WBL : " + sendPacket.m_stPlayerPosition.m_POS_WBL);
        appLog.Log("GK : " + sendPacket.m_stPlayerPosition.m_POS_GK);
        appLog.Log("DMC : " + sendPacket.m_stPlayerPosition.m_POS_DMC);
        appLog.Log("WBR : " + sendPacket.m_stPlayerPosition.m_POS_WBR);
        appLog.Log("ML : " + sendPacket.m_stPlayerPosition.m_POS_ML);
        appLog.Log("MC : " + sendPacket.m_stPlayerPosition.m_POS_MC);
        appLog.Log("MR : " + sendPacket.m_stPlayerPosition.m_POS_MR);
        appLog.Log("AML : " + sendPacket.m_stPlayerPosition.m_POS_AML);
        appLog.Log("AMC : " + sendPacket.m_stPlayerPosition.m_POS_AMC);
        appLog.Log("AMR : " + sendPacket.m_stPlayerPosition.m_POS_AMR);
        appLog.Log("WFL : " + sendPacket.m_stPlayerPosition.m_POS_WFL);
        appLog.Log("ST : " + sendPacket.m_stPlayerPosition.m_POS_ST);
        appLog.Log("WFR : " + sendPacket.m_stPlayerPosition.m_POS_WFR);

        appLog.Log("CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH 보냄");

        // The packet is kept on WncMgr before it is sent, so the current search criteria stay
        // reachable after this call.
        WncMgr.Instance.m_pSearchInfo = sendPacket;

        // Shows the network loading indicator before the request goes out.
        appNetMgr.Instance.OnShowNetworkLoading(true, false);
        appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
    }

   

    /// <summary>
    /// Shows the time left until the entry window ends, using second differences from the server's
    /// current time. An end difference of zero or less, or a positive begin difference, shows
    /// Closed and ends the chain. Otherwise 3725 seconds splits into 0 days, 1 hour, 2 minutes and
    /// 5 seconds and shows 01:02. 90000 gives 1 day and shows 1DAY, and anything under a minute
    /// shows Soon.
    /// </summary>
    IEnumerator CountDownCloseTimer() 
    {
        appDataMain pMainData = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
        if (null != pMainData)
        {
            double dbSecondElspBeginTime = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), WncMgr.Instance.m_T_stWorldcupDate__Entry_Control.m_dateBegin);
            double dbSecondElspEndTime = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), WncMgr.Instance.m_T_stWorldcupDate__Entry_Control.m_dateEnd);

			if(dbSecondElspEndTime <= 0 || 0 < dbSecondElspBeginTime)
			{
				m_ulCloseTime.text = "Closed";
			}
			else
			{
				int nSecond = (int)(dbSecondElspEndTime % 60);
	            int nMinute = (int)((dbSecondElspEndTime / 60) % 60);
	            int nHour = (int)((dbSecondElspEndTime / 3600) % 24);
	            int nDay = (int)((dbSecondElspEndTime / 3600) / 24);


 
	            if (nDay > 0)
	            {
	                if (nDay > 1)
	                {
	                    m_ulCloseTime.text = string.Format("{0}DAYS", nDay);
	                }
	                else
	                {
	                    m_ulCloseTime.text = string.Format("{0}DAY", nDay);
	                }
	            }
	            else if (nHour > 0)
	            {
	                m_ulCloseTime.text = string.Format("{0:D2}:{1:D2}", nHour, nMinute);
	            }
	            else if (nMinute > 0)
	            {
	                m_ulCloseTime.text = string.Format("{0:D2}:{1:D2}", nMinute, nSecond);
	            }
	            else
	            {
	                m_ulCloseTime.text = string.Format("Soon");
	            }

	            // After one second a fresh copy of this coroutine is started and this one ends, so
	            // the label refreshes every second until the window closes.
	            yield return new WaitForSeconds(1.0f);
	            StartCoroutine(CountDownCloseTimer());
			}
        }
    }


}
