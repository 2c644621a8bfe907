/*
 * Fills one standings row and opens the team's info when the row is clicked. The league overload
 * shows matches, wins, draws, losses and goals, derives difference and points, and shows a colored
 * dot for promotion or relegation. The friend overload reuses the same labels in shifted columns.
 * Both store the team serial for OnClick.
 */
using UnityEngine;
using contentsBase;
using appCommon;
using appMgr;

public class StandingTeamRecordListItem : MonoBehaviour {

	public UISprite comDot;
	public UILabel comRank;
	public TextureFromBundle comEmblem;
	public UILabel comTeamName;
	public TextureFromBundle comNation;
	public UILabel comMP;
	public UILabel comWin;
	public UILabel comDraw;
	public UILabel comLose;
	public UILabel comFor;
	public UILabel comAg;
	public UILabel comGD;
	public UILabel comPTs;
	
	public GameObject gobSelectBG;

	long m_lSerialTeam;

	public void SetData(eGameType type, T_stMatchInfoRank_LeagueStyle pMatchInfoRank_LeagueStyle, T_stMatchInfoRank_Team pMatchInfoRank_Team, bool IsMyTeam, int nRank, ushort usDivision)
	{
		m_lSerialTeam = pMatchInfoRank_Team.m_serialTeam;

		// Regular league asks SetState for the dot; Champs marks ranks 1 and 2 directly; other
		// types always hide it.
		if(type == eGameType.eGameType_RegularLeague)
		{
			// 리그
			SetState(type, usDivision, nRank);
		}
		else if(type == eGameType.eGameType_Champs)
		{
			if(nRank == 1 || nRank == 2)
			{
				// 챔피언스의 경우 1, 2 위 까지 상위 리그로 올라간다
				comDot.gameObject.SetActive(true);
				comDot.color = UIDefineInfo.GetUIColor(255, 197, 0);
			}
			else
			{
				comDot.gameObject.SetActive(false);
			}
		}
		else
		{
			comDot.gameObject.SetActive(false);
		}
		
		comRank.text = nRank.ToString();
		comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pMatchInfoRank_Team.m_indexEmblem));
		comTeamName.text = pMatchInfoRank_Team.m_strTeamName;
		comNation.SetTextureRuntime(UIDefineInfo.GetNation(pMatchInfoRank_Team.m_indexNation));
		// Matches played are summed from wins, draws and losses rather than read from a field.
		comMP.text = (pMatchInfoRank_LeagueStyle.m_usWins + pMatchInfoRank_LeagueStyle.m_usDraws + pMatchInfoRank_LeagueStyle.m_usLoses).ToString();
		comWin.text = pMatchInfoRank_LeagueStyle.m_usWins.ToString();
		comDraw.text = pMatchInfoRank_LeagueStyle.m_usDraws.ToString();
		comLose.text = pMatchInfoRank_LeagueStyle.m_usLoses.ToString();
		comFor.text = pMatchInfoRank_LeagueStyle.m_usGoals.ToString();
		comAg.text	= pMatchInfoRank_LeagueStyle.m_usConcs.ToString();
		// The ushort values are promoted to int before subtracting, so the difference can be
		// negative: 3 for and 5 against shows "-2".
		comGD.text	= (pMatchInfoRank_LeagueStyle.m_usGoals - pMatchInfoRank_LeagueStyle.m_usConcs).ToString();
		// Three points per win and one per draw: 4 wins and 2 draws give 14.
		comPTs.text = ((pMatchInfoRank_LeagueStyle.m_usWins * 3) + pMatchInfoRank_LeagueStyle.m_usDraws).ToString();

		gobSelectBG.SetActive(IsMyTeam);
	}

	public void SetData(T_stFriend_RegularLeague_Info pFriend_RegularLeague_Info, bool IsMyTeam, int nRank)
	{
		m_lSerialTeam = pFriend_RegularLeague_Info.m_serialTeam;
		comDot.gameObject.SetActive(false);
		comRank.text = nRank.ToString();
		comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pFriend_RegularLeague_Info.m_indexEmblem));
		comTeamName.text = pFriend_RegularLeague_Info.m_strTeamName;
		comNation.SetTextureRuntime(UIDefineInfo.GetNation(pFriend_RegularLeague_Info.m_indexNation));


		// Columns shift in this overload. The win label holds league level and name, widened to
		// 140, and the lose, for, against and difference labels show played, wins, draws and
		// losses. The match and draw labels are hidden.
		comWin.text = string.Format("Lv.{0} {1}", pFriend_RegularLeague_Info.m_byRegularLeagueLevel, UIDefineInfo.GetStringLeagueName(pFriend_RegularLeague_Info.m_byRegularLeagueLevel));
		comWin.lineWidth = 140;
		comLose.text			= (pFriend_RegularLeague_Info.m_usWins + pFriend_RegularLeague_Info.m_usDraws + pFriend_RegularLeague_Info.m_usLoses).ToString();
		comFor.text			= pFriend_RegularLeague_Info.m_usWins.ToString();
		comAg.text	= pFriend_RegularLeague_Info.m_usDraws.ToString();
		comGD.text	= pFriend_RegularLeague_Info.m_usLoses.ToString();
		comPTs.text = ((pFriend_RegularLeague_Info.m_usWins * 3) + pFriend_RegularLeague_Info.m_usDraws).ToString();

		comMP.gameObject.SetActive(false);
		comDraw.gameObject.SetActive(false);

		gobSelectBG.SetActive(IsMyTeam);
	}

	void SetState(eGameType type, ushort usDivision, int nRank)
	{
		// A value of 1 shows the same gold dot as Champs promotion, 0 hides the dot, and -1 shows
		// a grey dot; any other value is logged and the dot is hidden.
		short sState = UIDefineInfo.GetStandingUpDownState(type, usDivision, nRank);

		if(sState == 1)
		{
			comDot.gameObject.SetActive(true);
			comDot.color = UIDefineInfo.GetUIColor(255, 197, 0);
		}
		else if(sState == 0)
		{
			// 유지
			comDot.gameObject.SetActive(false);
		}
		else if(sState == -1)
		{
			// 강등
			comDot.gameObject.SetActive(true);
			comDot.color = UIDefineInfo.GetUIColor(150, 150, 150);
		}
		else
		{
			appLog.LogError("StandingTeamRecordListItem::SetState()의 값이 비정상입니다. eGameType : " + type + " usDivision : " + usDivision + " nRank : " + nRank);
			comDot.gameObject.SetActive(false);
		}
	}

	void OnClick()
	{
		// Zero is the field's default, so a row not yet filled by SetData opens nothing.
		if(m_lSerialTeam == 0)
		{
			appLog.LogWarning("0 == m_lSerialTeam");
			return;
		}

		utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.ShowTeamInfo(m_lSerialTeam, null, false);
	}
	
}
