/*
 * Manages the alarm toggles on the options page purely as UI state, and nothing in this class
 * saves or sends a setting. Each alarm is a pair of On and Off objects with one of them shown, and
 * tapping flips the pair. Two group checks mirror their members: m_sprTameTitle is shown only when
 * GameStart and ClubNews are both on, and m_sprTradeCheck only when Scout, Transger and FA are all
 * on. Tapping a group check sets every member to match it, while each member toggle recomputes its
 * group's check.
 */
using UnityEngine;
using utilCommon;
using appCommon;
using netCommon;
using appMgr;
using contentsBase;

public class UIOptionAlram : MonoBehaviour {

	
	public	UILabel		m_lblTeamTitle;
	public	UISprite	m_sprTameTitle;

	public	UILabel		m_lblGameStart;
	public	GameObject	m_goGameStartOn;
	public	GameObject	m_goGameStartOff;

	public	UILabel		m_lblClubNews;
	public	GameObject	m_goClubNewsOn;
	public	GameObject	m_goClubNewsOff;

	public	UILabel		m_lblFriendGame;
	public	GameObject	m_goFriendGameOn;
	public	GameObject	m_goFriendGameOff;

	public	UILabel		m_lblTrade;
	public	UISprite	m_sprTradeCheck;

	public	UILabel		m_lblScout;
	public	GameObject	m_goScoutOn;
	public	GameObject	m_goScoutOff;
	
	public	UILabel		m_lblTransger;
	public	GameObject	m_goTransgerOn;
	public	GameObject	m_goTransgerOff;
	
	public	UILabel		m_lblFA;
	public	GameObject	m_goFAOn;
	public	GameObject	m_goFAOff;
	
	public	UISprite	m_sprLine1;
	public	UISprite	m_sprLine2;

	public	GameObject	m_goMegaPhoneOn;
	public	GameObject	m_goMegaPhoneOff;

	void Awake()
	{

	}

	/// <summary>
	/// Flips the left group based on the check's current state: a shown check turns both members
	/// off, and a hidden one turns both on. The recompute afterwards leaves the check agreeing with
	/// its members.
	/// </summary>
	void GudunCheck()
	{
		appLog.Log("GudunCheck()");

		//Left Gudun CHeck
		if(m_sprTameTitle.gameObject.activeSelf)
		{
			m_sprTameTitle.gameObject.SetActive(false);
			m_goGameStartOn.SetActive(false);
			m_goClubNewsOn.SetActive(false);
			
			m_goGameStartOff.SetActive(true);
			m_goClubNewsOff.SetActive(true);		
		}
		else
		{
			m_sprTameTitle.gameObject.SetActive(true);
			m_goGameStartOn.SetActive(true);
			m_goClubNewsOn.SetActive(true);

			m_goGameStartOff.SetActive(false);
			m_goClubNewsOff.SetActive(false);
		}
		
		GudunCheckState();
	}

	void GameStart()
	{
		appLog.Log("GameStart()");

		// The else-if leaves a pair alone when neither object is active, and the recompute below
		// then treats this alarm as off.
		if(m_goGameStartOn.activeSelf)
		{
			m_goGameStartOn.SetActive(false);
			
			m_goGameStartOff.SetActive(true);
		}
		else if(m_goGameStartOff.activeSelf)
		{
			m_goGameStartOn.SetActive(true);
			
			m_goGameStartOff.SetActive(false);
		}
		
		GudunCheckState();
	}

	void ClubNews()
	{
		if(m_goClubNewsOn.activeSelf)
		{
			m_goClubNewsOn.SetActive(false);
			
			m_goClubNewsOff.SetActive(true);
		}
		else if(m_goClubNewsOff.activeSelf)
		{
			m_goClubNewsOn.SetActive(true);
			
			m_goClubNewsOff.SetActive(false);
		}
		
		GudunCheckState();
		
	}
	
	/// <summary>
	/// bAlram is not read; the only effect is adding a loading page.
	/// </summary>
	void SendPacketFriendlyMatch(bool bAlram)
	{
		UIDefineInfo.AddLoadingPage();
	}

	void FriendGame()
	{
		appLog.Log("FriendGame()");

		if(m_goFriendGameOn.activeSelf)
		{
			m_goFriendGameOn.SetActive(false);
			
			m_goFriendGameOff.SetActive(true);
			
		}
		else if(m_goFriendGameOff.activeSelf)
		{
			m_goFriendGameOn.SetActive(true);
			
			m_goFriendGameOff.SetActive(false);

		}
		
		// Friend game is not part of the left group's condition, so this recompute changes the
		// check only as GameStart and ClubNews dictate.
		GudunCheckState();

	}
	
	/// <summary>
	/// The megaphone alarm belongs to no group, so no check is recomputed after it flips.
	/// </summary>
	void MegaPhoneAlarm()
	{
		if(m_goMegaPhoneOn.activeSelf)
		{
			m_goMegaPhoneOn.SetActive(false);
			
			m_goMegaPhoneOff.SetActive(true);
		}
		else if(m_goMegaPhoneOff.activeSelf)
		{
			m_goMegaPhoneOn.SetActive(true);
			
			m_goMegaPhoneOff.SetActive(false);
		}		
		
	}

	void GudunCheckState()
	{
		appLog.Log("GudunCheckState()");

		// For example, GameStart on and ClubNews off hides the title check; turning ClubNews on
		// then shows it.
		if(m_goGameStartOn.activeSelf
			&& m_goClubNewsOn.activeSelf )
		{
			m_sprTameTitle.gameObject.SetActive(true);
		}
		else
		{
			m_sprTameTitle.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Unlike GudunCheck, no recompute follows here, because the check is set in the same step as
	/// all three members.
	/// </summary>
	void TradeCheck()
	{
		if(m_sprTradeCheck.gameObject.activeSelf)
		{
			m_sprTradeCheck.gameObject.SetActive(false);
			
			m_goScoutOn.SetActive(false);
			m_goTransgerOn.SetActive(false);
			m_goFAOn.SetActive(false);
			
			m_goScoutOff.SetActive(true);
			m_goTransgerOff.SetActive(true);
			m_goFAOff.SetActive(true);
		}
		else
		{
			m_sprTradeCheck.gameObject.SetActive(true);

			m_goScoutOn.SetActive(true);
			m_goFAOn.SetActive(true);
			m_goTransgerOn.SetActive(true);
			

			m_goScoutOff.SetActive(false);
			m_goTransgerOff.SetActive(false);
			m_goFAOff.SetActive(false);
		}
	}

	void TradeCheckState()
	{
		appLog.Log("TradeCheckState()");

		// For example, Scout and Transger on with FA off hides the check; FAAlram turning FA on
		// then shows it.
		if(m_goScoutOn.activeSelf
			&& m_goTransgerOn.activeSelf
			&& m_goFAOn.activeSelf)
		{
			m_sprTradeCheck.gameObject.SetActive(true);
		}
		else
		{
			m_sprTradeCheck.gameObject.SetActive(false);
		}
	}

	void ScoutAlram()
	{
		if(m_goScoutOn.activeSelf)
		{
			m_goScoutOn.SetActive(false);
			
			m_goScoutOff.SetActive(true);
		}
		else if(m_goScoutOff.activeSelf)
		{
			m_goScoutOn.SetActive(true);
			
			m_goScoutOff.SetActive(false);
		}
		
		TradeCheckState();
	}

	void TransgerAlram()
	{
		if(m_goTransgerOn.activeSelf)
		{
			m_goTransgerOn.SetActive(false);
			
			m_goTransgerOff.SetActive(true);
		}
		else if(m_goTransgerOff.activeSelf)
		{
			m_goTransgerOn.SetActive(true);
			
			m_goTransgerOff.SetActive(false);
		}
		
		TradeCheckState();
	}

	void FAAlram()
	{
		if(m_goFAOn.activeSelf)
		{
			m_goFAOn.SetActive(false);
			
			m_goFAOff.SetActive(true);
		}
		else if(m_goFAOff.activeSelf)
		{
			m_goFAOn.SetActive(true);
			
			m_goFAOff.SetActive(false);
		}
		
		TradeCheckState();
	}
	
	/// <summary>
	/// Syncs both group checks to the On/Off objects as they stand, so call it after those objects
	/// have been set.
	/// </summary>
	public	void	InitalOptionAlram()
	{
		GudunCheckState();
		TradeCheckState();
	}

}
