/*
 * A menu tile that takes one data record and sets up its label, icon, badges, click behaviour and
 * layout from it. SetData casts the record to hdUXPosition and keeps it for GetData. It then calls
 * SetIcon, which branches on the record's m_byScene byte, and SetPosition, which branches on
 * m_byType. SetIcon either points an existing ChangeScene_T at a target scene, or swaps it for a
 * SendMessage component that routes clicks to one of the private OnClick handlers here.
 * SetPosition sizes the icon from the sprite that SetIcon picked, so it has to run second.
 */
using UnityEngine;
using contentsBase;

public class UIMenuSubItem : MonoBehaviour
{	
	public UILabel strTradeName;
	public UISprite sprBG;
	public UISprite sprBGHighlihgt;
	public UISprite sprICon;
	public UISprite sprOpen;
	public UISprite sprNew;
	private bool isNew;
	
	
	
	private Vector3 m_vecOriginalSize = new Vector3(161, 190, 1);
	/// <summary>
	/// Tile sizes used by SetPosition: type 1 uses the full 203x404 background and type 0 uses
	/// 203x192. The collider centre y is minus half the height (-404/2 = -202, -192/2 = -96), so
	/// the box reaches down from the tile's top edge.
	/// </summary>
	private const float m_con_fBGWidth = 203f;
	private const float m_con_fBGHeight = 404f;
	private const float m_con_fHalfBGWidth = 203f;
	private const float m_con_fHalfBGHeight = 192f;
	
	/// <summary>
	/// Holds the record from the most recent SetData call; it stays null until SetData runs.
	/// </summary>
	hdUXPosition m_pUXPosition;
	public hdUXPosition GetData()
	{
		return m_pUXPosition;
	}
	
	/// <summary>
	/// The cast throws InvalidCastException if the record is not an hdUXPosition. SetIcon picks its
	/// case from the record's m_byScene, not from eType.
	/// </summary>
	public void SetData(appMgr.eUIType eType, dataCommon.IBaseData list)
	{
		hdUXPosition p_UXPosition = (hdUXPosition)list;
		m_pUXPosition = p_UXPosition;
		strTradeName.text = UIDefineInfo.GetLocalString(p_UXPosition.m_strName);
		// The Open badge is hidden first, so it only appears when a SetIcon case such as Scout or
		// FreeAgentMarket turns it back on.
		sprOpen.gameObject.SetActive(false);
		
		SetIcon(eType, p_UXPosition);
		// The New badge shows only when m_isNew is exactly 1; every other value hides it.
		sprNew.gameObject.SetActive(p_UXPosition.m_isNew == 1);
		// Must follow SetIcon, because SetPosition reads the atlas sprite that SetIcon assigned to
		// size the icon.
		SetPosition(p_UXPosition.m_byType);
		
	}
	
	/// <summary>
	/// Each icon case loads the CategoryIcon atlas for the icon and the Common atlas for the
	/// highlight. A scene byte that matches no case leaves the icon, atlases and click components
	/// unchanged.
	/// </summary>
	void SetIcon(appMgr.eUIType eType, hdUXPosition pData)
	{
		switch(pData.m_byScene)
		{
		// This case sets no icon. It opens an alert popup with a localized key string right away,
		// during setup, not when the tile is clicked.
		case (byte)appMgr.eUIType.FriendlyMatch_ModeSelect :
			utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupUI(null, string.Empty,
               "$KeyString:UI_AddList_41",
            null, string.Empty,
            null, string.Empty,
            appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
			break;
      
		case (byte)appMgr.eUIType.Empty :
			break;
					  
		case (byte)appMgr.eUIType.FriendlyMatch :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "KickOff_Icon_01_FriendlyMatch";
			
			// The scene-change component is replaced by a SendMessage that calls
			// OnClickFriendlyMatch on this object by name. Unity's Destroy takes effect at the end
			// of the frame, not immediately.
			Destroy(gameObject.GetComponent<ChangeScene_T>());
			SendMessage comFriendlyMatchClick = gameObject.AddComponent<SendMessage>();
			comFriendlyMatchClick.gobEventTarget = this.gameObject;
			comFriendlyMatchClick.enumMesageType = SendMessage.eSendMessageType.OnClick;
			comFriendlyMatchClick.strMethodName = "OnClickFriendlyMatch";
			break;
			
        case (byte)appMgr.eUIType.WorldTour :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "KickOff_Icon_02_WorldTour";
			// These scene cases expect a ChangeScene_T to already be on the object. If
			// GetComponent returns null here, the assignment throws NullReferenceException.
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.WorldTour;
			break;
          
        case (byte)appMgr.eUIType.LeagueRanking :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "League_Icon_01_Standing";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.LeagueRanking;
			break;
            
        case (byte)appMgr.eUIType.LeagueSchedule :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "League_Icon_02_Fixture";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.LeagueSchedule;
			break;
          
        case (byte)appMgr.eUIType.SponsorMission_Mission :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "SM_Icon_01_SM";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.SponsorMission_Mission;
			break;
          
        case (byte)appMgr.eUIType.WorldNationsCup :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "WNC_Icon_00_WNC";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.WorldNationsCup;
			break;
          
        case (byte)appMgr.eUIType.TeamLineUp :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "Sqaud_Icon_01_Sqaud";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.TeamLineUp;
			break;
            
        case (byte)appMgr.eUIType.Interview :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "Sqaud_Icon_02_TeamTalk";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.Interview;
			break;
            
		case (byte)appMgr.eUIType.Training :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "Sqaud_Icon_03_Trainning";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.Training;
			break;
			
		case (byte)appMgr.eUIType.Tutoring :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "Sqaud_Icon_04_Tutoring";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.Tutoring;
			break;
			
		case (byte)appMgr.eUIType.TradeTryOut :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "Trade_Icon_01_Tryout";
			// TradeTryOut and TradeScout both use the tryout icon and set the Training scene as
			// their target.
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.Training;
			break;
			
		case (byte)appMgr.eUIType.TradeScout :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "Trade_Icon_01_Tryout";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.Training;
			break;
			
		case (byte)appMgr.eUIType.TradeTrial :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "Trade_Icon_01_Tryout";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.TradeTrial;
			break;
          
        case (byte)appMgr.eUIType.Scout :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "Trade_Icon_02_Scout";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.Scout;
			// The Open badge depends on a TradeMgr flag that is read at setup time. Changing the
			// flag later does not refresh the tile until SetData is called again.
			if( utilCommon.utilSingleTon<TradeMgr>.Instance.m_bScoutOpenCheck )
				sprOpen.gameObject.SetActive(true);
			break;
          
        case (byte)appMgr.eUIType.TransferMarket :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "Trade_Icon_03_TransfetMarket";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.TransferMarket;
			break;
          
        case (byte)appMgr.eUIType.FreeAgentMarket :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "Trade_Icon_04_FaMarket";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.FreeAgentMarket;
			// Same pattern as Scout, but it reads the free-agent flag.
			if( utilCommon.utilSingleTon<TradeMgr>.Instance.m_bFAOpenCheck )
				sprOpen.gameObject.SetActive(true);
			break;
          
        case (byte)appMgr.eUIType.MultiPlayerTrade :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "Trade_Icon_05_MPT";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.MultiPlayerTrade;
			// MultiPlayerTrade, RankHistory and Collection hide the badge explicitly, even though
			// SetData has already hidden it.
			sprOpen.gameObject.SetActive(false);
			break;
			
		case (byte)appMgr.eUIType.Info :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "ClubManagement_Icon_01_ClubManagement";
			// Clicks on this tile go to OnClickTeamInfo. The method-name strings must match the
			// private handlers exactly, including the spelling "OnClickFreind".
			Destroy(gameObject.GetComponent<ChangeScene_T>());
			SendMessage comTeamInfoClick = gameObject.AddComponent<SendMessage>();
			comTeamInfoClick.gobEventTarget = this.gameObject;
			comTeamInfoClick.enumMesageType = SendMessage.eSendMessageType.OnClick;
			comTeamInfoClick.strMethodName = "OnClickTeamInfo";
			break;
			
		case (byte)appMgr.eUIType.Friend :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "ClubManagement_Icon_02_Friends";
			Destroy(gameObject.GetComponent<ChangeScene_T>());
			SendMessage comFriendClick = gameObject.AddComponent<SendMessage>();
			comFriendClick.gobEventTarget = this.gameObject;
			comFriendClick.enumMesageType = SendMessage.eSendMessageType.OnClick;
			comFriendClick.strMethodName = "OnClickFreind";
			break;
			
		case (byte)appMgr.eUIType.RankHistory :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "ClubManagement_Icon_03_Ranking";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.RankHistory;
			sprOpen.gameObject.SetActive(false);
			break;
			
		case (byte)appMgr.eUIType.Collection :
			sprICon.atlas = UIDefineInfo.GetUIAtlas("CategoryIcon");
			sprBGHighlihgt.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprICon.spriteName = "ClubManagement_Icon_04_Collection";
			gameObject.GetComponent<ChangeScene_T>().SceneType = appMgr.eUIType.Collection;
			sprOpen.gameObject.SetActive(false);
			break;
		}	
	}
	
	/// <summary>
	/// Type 0 lays out a half-height tile and type 1 a full-height tile. Any other value leaves the
	/// collider, scales and positions as they were.
	/// </summary>
	private void SetPosition(byte Type)
	{
		switch( Type )
		{
		case 0:
			gameObject.GetComponent<BoxCollider>().center = new Vector3(m_con_fBGWidth / 2f, -96f, -2f);
			gameObject.GetComponent<BoxCollider>().size = new Vector3(m_con_fBGWidth, m_con_fHalfBGHeight, 0);
			sprBG.transform.localScale = new Vector3(m_con_fBGWidth, m_con_fHalfBGHeight, 1f);
			// Icon scale is the atlas sprite's outer rect doubled and then multiplied by 0.8. For
			// example, a 50x40 outer rect gives 100x80, then 80x64.
			sprICon.transform.localScale = new Vector3(sprICon.GetAtlasSprite().outer.width * 2f, sprICon.GetAtlasSprite().outer.height * 2f, 1f) * 0.8f;
			sprICon.transform.localPosition = new Vector3(m_con_fBGWidth / 2f, -99f, sprICon.transform.localPosition.z);
			
			// The label x copies the icon's x, which was just set to 101.5 (203/2).
			strTradeName.transform.localPosition = new Vector3(sprICon.transform.localPosition.x, -150f, -20f);
			strTradeName.transform.localScale = new Vector3(19f, 19f, 1f);
			// The highlight width is 203 - 20 = 183; its height and depth keep their existing
			// values.
			sprBGHighlihgt.transform.localScale = new Vector3(m_con_fBGWidth - 20f, sprBGHighlihgt.transform.localScale.y, sprBGHighlihgt.transform.localScale.z);
			// The Open badge's x is 203 minus its own x scale, so a badge 40 wide lands at x 163.
			// Its y and z are kept.
			sprOpen.transform.localPosition = new Vector3(m_con_fBGWidth - sprOpen.transform.localScale.x
													, sprOpen.transform.localPosition.y
													, sprOpen.transform.localPosition.z);
			// The New badge copies the Open badge's scale and y/z values, so both badges sit at
			// the same spot.
			sprNew.transform.localPosition = new Vector3(m_con_fBGWidth - sprOpen.transform.localScale.x
															, sprOpen.transform.localPosition.y
															, sprOpen.transform.localPosition.z);
			break;
		case 1:
			gameObject.GetComponent<BoxCollider>().center = new Vector3(m_con_fBGWidth / 2f, -202f, -2f);
			gameObject.GetComponent<BoxCollider>().size = new Vector3(m_con_fBGWidth, m_con_fBGHeight, 0);
			sprBG.transform.localScale = new Vector3(m_con_fBGWidth, m_con_fBGHeight, 1f);
			// Same formula as type 0 but with a 0.9 multiplier, so a 50x40 outer rect gives 90x72
			// on the taller tile.
			sprICon.transform.localScale = new Vector3(sprICon.GetAtlasSprite().outer.width * 2f, sprICon.GetAtlasSprite().outer.height * 2f, 1f) * 0.9f;
			sprICon.transform.localPosition = new Vector3(m_con_fBGWidth / 2f, -182f, sprICon.transform.localPosition.z);
			
			// On the tall tile the label sits at y -333, near the bottom of the 404-high
			// background.
			strTradeName.transform.localPosition = new Vector3(m_con_fBGWidth / 2f, -333f, -20f);
			strTradeName.transform.localScale = new Vector3(19f, 19f, 1f);
			sprBGHighlihgt.transform.localScale = new Vector3(m_con_fBGWidth - 20f, sprBGHighlihgt.transform.localScale.y, sprBGHighlihgt.transform.localScale.z);
			sprOpen.transform.localPosition = new Vector3(m_con_fBGWidth - sprOpen.transform.localScale.x
													, sprOpen.transform.localPosition.y
													, sprOpen.transform.localPosition.z);
			sprNew.transform.localPosition = new Vector3(m_con_fBGWidth - sprOpen.transform.localScale.x
															, sprOpen.transform.localPosition.y
															, sprOpen.transform.localPosition.z);
			break;
		}
	}
	
	/// <summary>
	/// Runs only when the SendMessage component added in the Info case invokes it by name.
	/// </summary>
	private void OnClickTeamInfo()
	{	
		UIDefineInfo.AddTeamInfoMe();
	}
	
	/// <summary>
	/// Invoked by name from the SendMessage component that the Friend case adds.
	/// </summary>
	private void OnClickFreind()
	{
		UIDefineInfo.AddFriend();
	}
	
	/// <summary>
	/// Loads the popup prefab from Resources and adds it under the root UI object with
	/// NGUITools.AddChild. It sets the popup type, renames the instance and places it at z -500
	/// relative to that root.
	/// </summary>
	private void OnClickFriendlyMatch()
	{
		GameObject obj = (GameObject)Resources.Load("prefabs/Popup/pfb_PopupWindow");
		GameObject root = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.m_goRootUI;
		GameObject replay = NGUITools.AddChild(root, obj);
		
		replay.GetComponent<UIPopupWindow>().m_ePopupWindowType = UIPopupWindow.E_UIPopupWindowType.FriendlyMatch_Request;
		
		replay.name = "pfb_PopupFriendlyMatchRequest";
		replay.transform.localPosition = new Vector3(0f,0f,-500f);
	}
}
