/*
 * Fills one sponsor card from its sponsor table row and decides what a click on the card's
 * background box will do. SetData loads the row by index and draws the difficulty stars, reward,
 * greeting, colours and images. It then works out the coming-soon and lock state from the player's
 * regular league level and team level. The click route is the method name stored on the box's
 * SendMessage component. It is empty for blocked cards, OnClickSponsorSelect for an unselected
 * card, and OnClickGoToSponsorSeasonMissionSelect for the card that matches
 * SponsorSelect.m_CurrentSelectSponsor. UpdateSponsorSelect reapplies that route and the scale
 * tween after the selection changes, using the flags SetData left behind.
 */
using UnityEngine;
using contentsBase;
using utilCommon;
using appMgr;

public class SponsorItem : MonoBehaviour {

	#region public
	public ObjectData objd_DifficultStar;
	public GameObject gobDepositbtn;
	public GameObject gobDeposittext;
	public UILabel lblDeposit;
	public UILabel lblTalk;
	public ObjectData objdLogoBG;
	public UISprite sprDifficultyColorBox;
	public UISprite sprLightBG;
	public UISprite sprSponsorLogo;
	public UISprite sprSponsorPic;
	/// <summary>
	/// Sponsor table index shown by this card; it is compared with
	/// SponsorSelect.m_CurrentSelectSponsor and written there when the card is clicked.
	/// </summary>
	public ushort m_SponsorIndex;
	public ObjectData objdLock;
	public GameObject gobComingSoon;
	public GameObject gobBgBox;
	public ObjectData objdSelectBox;
	public UIDirection dirBoxLight;
	#endregion

	#region private
	/// <summary>
	/// Both flags are set by SetData and read by UpdateSponsorSelect; while either is true the card
	/// cannot be selected.
	/// </summary>
	private bool m_bLock = false;
	private bool m_bComingSoon = false;
	#endregion




	/// <summary>
	/// With bDeposit false the reward button and text are hidden, as the mission screen does for
	/// its header card. If the sponsor row is missing, the method logs and returns before any
	/// widget is touched.
	/// </summary>
	public void SetData( ushort SponsorIdx, bool bDeposit = true)
	{
		m_SponsorIndex = SponsorIdx;
		
		hdSponsorSponsor hdSponsor = (hdSponsorSponsor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Sponsor_Sponsor, SponsorIdx);
		if (hdSponsor == null) {
			appLog.LogError("hdSponsorSponsor("+SponsorIdx+")가 없습니다.");
			return;
		}

		SetDifficultyStar(hdSponsor.m_nDifficulty);

		// 보상 세팅
		if (bDeposit)
		{
			gobDepositbtn.gameObject.SetActive(true);
			gobDeposittext.gameObject.SetActive(true);
			// The custom format adds group separators, so 1500000 shows as "1,500,000"; a sum of 0
			// gives an empty string.
			lblDeposit.text = hdSponsor.m_nRewardSum.ToString("##,###");
		}
		else
		{
			gobDepositbtn.gameObject.SetActive(false);
			gobDeposittext.gameObject.SetActive(false);
		}

		lblTalk.text = hdSponsor.m_szGreeting;
		SetSponsorColor(hdSponsor.m_indexColour);
		SetSponsorLogo(hdSponsor.m_szImg1);
		SetSponsorPic(hdSponsor.m_szImg2);


		// Flags and the coming-soon marker are cleared first so a card reused for another sponsor
		// keeps no state from the previous one.
		m_bLock = false;
		m_bComingSoon = false;
		if( null != gobComingSoon )
		{
			gobComingSoon.SetActive(false);
		}

		// Tutorial sponsors (m_byTutorial == 1) and cards without a lock object skip this whole
		// block, so their click route is left as it was.
		if (null != objdLock && hdSponsor.m_byTutorial != 1)
		{
			// An inactive sponsor shows coming-soon and clears the click route; the level checks
			// below then never run.
			if( null != gobComingSoon && hdSponsor.m_byActivate != 1 )
			{
				gobComingSoon.SetActive(true);
				gobBgBox.GetComponent<SendMessage>().strMethodName = string.Empty;
				m_bComingSoon = true;
			}
			else
			{
				// League level is checked before team level, so a card that fails both shows only
				// the league requirement, e.g. league 2 against a minimum of 3.
				m_bComingSoon = false;

				// lock 처리
				if( appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_byRegularLeagueLevel < hdSponsor.m_byMinLeagueLevel )
				{
					objdLock.GetObject(0).GetComponent<UILabel>().text = string.Format( UIDefineInfo.GetStringLocalizing("$KeyString:UI_Sponsor_ui_5"), hdSponsor.m_byMinLeagueLevel);
					objdLock.GetObject(1).GetComponent<UILabel>().text = "$KeyString:UI_Sponsor_ui_8";
					objdLock.gameObject.SetActive(true);
					gobBgBox.GetComponent<SendMessage>().strMethodName = string.Empty;
					
					m_bLock = true;
				}
				else if( appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_byTeamLevel < hdSponsor.m_byMinTeamLevel )
				{
					objdLock.GetObject(0).GetComponent<UILabel>().text = string.Format( UIDefineInfo.GetStringLocalizing("$KeyString:UI_Sponsor_ui_6"), hdSponsor.m_byMinTeamLevel);
					objdLock.GetObject(1).GetComponent<UILabel>().text = "$KeyString:UI_Sponsor_ui_9";
					objdLock.gameObject.SetActive(true);
					gobBgBox.GetComponent<SendMessage>().strMethodName = string.Empty;
					
					m_bLock = true;
				}
				else
				{
					m_bLock = false;
					objdLock.gameObject.SetActive(false);
					// For an unlocked card the route depends on whether it is already the current
					// selection, which gives a select-then-enter two-click flow.
					GameObject goUI = appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select);
					
					if (null == goUI) {
						appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select) == null");
						return;
					}
					
					if( goUI.GetComponent<SponsorSelect>().m_CurrentSelectSponsor == m_SponsorIndex )
					{
						gobBgBox.GetComponent<SendMessage>().strMethodName = "OnClickGoToSponsorSeasonMissionSelect";
					}
					else
					{
						gobBgBox.GetComponent<SendMessage>().strMethodName = "OnClickSponsorSelect";
					}
				}
			}
		}
		
		if( null != objdSelectBox )
		{
			objdSelectBox.gameObject.SetActive(false);
		}
		
		if( null != dirBoxLight )
		{
			dirBoxLight.gameObject.SetActive(false);
		}
	}
	
	
	
	
	/// <summary>
	/// Values outside 1..5 show no stars; otherwise the first nDifficulty of the five star objects
	/// are shown, e.g. 3 turns on stars 0 to 2 and hides 3 and 4.
	/// </summary>
	public void SetDifficultyStar(int nDifficulty)
	{
		if (nDifficulty < 1 || nDifficulty > 5)
		{
			nDifficulty = 0;
		}
		
		for (int i = 0; i < 5; i++)
		{
			if (i < nDifficulty)
			{
				objd_DifficultStar.GetObject(i).SetActive(true);
			}
			else
			{
				objd_DifficultStar.GetObject(i).SetActive(false);
			}
		}
	}
	
	
	public void SetSponsorColor(ushort idx)
	{
		appLog.Log("SetSponsorColor("+idx+")");
		
		// Colours come from a separate colour table row; if that row is missing the method returns
		// and the card keeps its previous colours.
		hdSponsorColor hdSponsorColor = (hdSponsorColor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Sponsor_Color, idx);
		if (hdSponsorColor == null)
		{
			appLog.LogError("hdSponsorColor("+idx+")가 없습니다.");
			return; 
		}
		appLog.Log(hdSponsorColor.m_Box1);
		appLog.Log(hdSponsorColor.m_Box3);
		appLog.Log(hdSponsorColor.m_Box4);
		appLog.Log(hdSponsorColor.m_Box5);
		appLog.Log(hdSponsorColor.m_Difficulty);
		appLog.Log(hdSponsorColor.m_BottomBox);
		
		
		// 로고 뒷판
		objdLogoBG.GetObject(0).GetComponent<UISprite>().color = UIDefineInfo.GetColorDataTable(hdSponsorColor.m_Box1);
		// Logo background objects 0, 2, 3 and 4 are recoloured; object 1 is not touched.
		objdLogoBG.GetObject(2).GetComponent<UISprite>().color = UIDefineInfo.GetColorDataTable(hdSponsorColor.m_Box3);
		objdLogoBG.GetObject(3).GetComponent<UISprite>().color = UIDefineInfo.GetColorDataTable(hdSponsorColor.m_Box4);
		objdLogoBG.GetObject(4).GetComponent<UISprite>().color = UIDefineInfo.GetColorDataTable(hdSponsorColor.m_Box5);
		sprDifficultyColorBox.color = UIDefineInfo.GetColorDataTable(hdSponsorColor.m_Difficulty);
		sprLightBG.color = UIDefineInfo.GetColorDataTable(hdSponsorColor.m_BottomBox);
	}
	
	
	public void SetSponsorLogo(string strImg)
	{
		sprSponsorLogo.spriteName = strImg;
	}

	public void SetSponsorPic(string strImg)
	{
		sprSponsorPic.spriteName = strImg;
	}
	
	/// <summary>
	/// Makes this card the current selection before sending SponsorSelectUpdate, so whatever
	/// handles that message already sees the new index.
	/// </summary>
	public void OnClickSponsorSelect()
	{
		GameObject goUI = appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select);
		if (null == goUI) {
			appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select) == null");
			return;
		}
		goUI.GetComponent<SponsorSelect>().m_CurrentSelectSponsor = m_SponsorIndex;
		goUI.GetComponent<SponsorSelect>().SendMessage("SponsorSelectUpdate");
	}
	
	
	/// <summary>
	/// Re-derives the click route after the selection changes. Blocked cards and unselected cards
	/// stop and reset their TweenScale, return to scale 1 and hide the select box; the selected
	/// card restarts its scale tween and gets the enter-missions route.
	/// </summary>
	public void UpdateSponsorSelect()
	{
		GameObject goUI = appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select);
		if (null == goUI) {
			appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select) == null");
			return;
		}
		if( m_bComingSoon || m_bLock )
		{
			// 준비중이거나 락이 걸려있으면 선택할수 없습니다.
			gobBgBox.GetComponent<SendMessage>().strMethodName = string.Empty;
			gameObject.GetComponent<TweenScale>().Reset();
			gameObject.GetComponent<TweenScale>().enabled = false;
			gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
			objdSelectBox.gameObject.SetActive(false);
		}
		else
		{
			if( goUI.GetComponent<SponsorSelect>().m_CurrentSelectSponsor == m_SponsorIndex )
			{
				gobBgBox.GetComponent<SendMessage>().strMethodName = "OnClickGoToSponsorSeasonMissionSelect";
				gameObject.GetComponent<TweenScale>().Reset();
				gameObject.GetComponent<TweenScale>().enabled = true;
			}
			else
			{
				gobBgBox.GetComponent<SendMessage>().strMethodName = "OnClickSponsorSelect";
				
				gameObject.GetComponent<TweenScale>().Reset();
				gameObject.GetComponent<TweenScale>().enabled = false;
				gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
				objdSelectBox.gameObject.SetActive(false);
			}	
		}
	}
	
	/// <summary>
	/// Only shows the select box; SetData and UpdateSponsorSelect are what hide it again.
	/// </summary>
	void OnSelecBox()
	{
		// 선택되었을때.
		objdSelectBox.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Sweeps a light across the card by moving its panel clip. The clip starts at x 0, and
	/// SelectBoxLightMove drives it on each update through DirectionUpdate.
	/// </summary>
	public void PlayLight()
	{
		dirBoxLight.gameObject.SetActive(true);
		dirBoxLight.GetComponent<UIPanel>().Refresh();
		dirBoxLight.Clear();
		dirBoxLight.GetComponent<UIPanel>().clipRange = new Vector4(0, 100, 100 , 600);
		dirBoxLight.DelayTime = 0.5f;
		dirBoxLight.Speed = 1.5f;
		dirBoxLight.Reset();
		dirBoxLight.DirectionUpdate = SelectBoxLightMove;
	}
	
	/// <summary>
	/// fTime is capped at 1 and maps the clip x from 0 to 600, e.g. 0.5 gives 300. On reaching 1
	/// the clip is reset and the light hidden, so PlayLight can start cleanly again.
	/// </summary>
	void SelectBoxLightMove(float fTime)
	{
		if( fTime >= 1.0f )
			fTime = 1.0f;
		
		dirBoxLight.GetComponent<UIPanel>().clipRange = new Vector4(Mathf.Lerp(0, 600,fTime), 100, 100 , 600);
		if( fTime == 1.0f )
		{
			dirBoxLight.GetComponent<UIPanel>().clipRange = new Vector4(0, 100, 100 , 600);
			dirBoxLight.Clear();
			dirBoxLight.gameObject.SetActive(false);
			
		}
	}
	
	/// <summary>
	/// Runs when the selected card is clicked again. During the sponsor tutorial, input is first
	/// switched to NoInput; the mission list's AnimationEnd later moves the tutorial on. The
	/// selection is stored before SetData(Mission) because the mission screen reads
	/// m_CurrentSelectSponsor.
	/// </summary>
	public void OnClickGoToSponsorSeasonMissionSelect()
	{
		GameObject goUI = appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select);
		if (null == goUI) {
			appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select) == null");
			return;
		}
		
		if (UIRenewalTutorialMgr.Instance.IsCurrentTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_Sponsor))
		{
			UIRenewalTutorialMgr.Instance.SetTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_Sponsor, UIRenewalTutorialMgr.Tutorial_Step.NoInput);
		}
		
		goUI.GetComponent<SponsorSelect>().m_CurrentSelectSponsor = m_SponsorIndex;
		goUI.GetComponent<SponsorSelect>().SendMessage("SetData", SponsorSelect.eSponsorSelectUIType.Mission);
	}
}
