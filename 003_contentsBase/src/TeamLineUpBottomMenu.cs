/*
 * Drives the bottom menu bar of the team line-up screens: it builds, shows and hides the menu
 * items, and routes their clicks to whichever screen is attached. SetData attaches either a
 * SquadUI (kept as comTeamLineup in World Nations Cup mode, otherwise as comSquad) or a TacticsUI,
 * then opens the first tab through ChangeBottomMenu. ChangeBottomMenu picks one of three tab
 * layouts from two inputs: whether a TeamLineUp UI exists and whether the World Nations Cup flag
 * is set. It creates each menu item from a prefab the first time it is needed and keeps exactly
 * one visible through comSelectItem. The click handlers act on comTeamLineup or comSquad,
 * whichever is set, with comTeamLineup taken first. Most of them also act on comTactics on its
 * own.
 */
using System.Text;
using UnityEngine;
using utilCommon;
using appMgr;
using contentsBase;

/// <summary>
/// Each menu item field below starts null unless assigned in the editor, and ChangeBottomMenu fills
/// it on first use. The screen fields comTeamLineup, comSquad and comTactics are set only through
/// SetData.
/// </summary>
public class TeamLineUpBottomMenu : MonoBehaviour
{
	public TeamLineUpBottomMenuItem comTeamMembers;
	public TeamLineUpBottomMenuItem comFormation;
	public TeamLineUpBottomMenuItem comStrategy;
	public TeamLineUpBottomMenuItem comPlayerSelect;
	public TeamLineUpBottomMenuItem comTeamColor;

	public SquadUI comTeamLineup;
	public SquadUI comSquad;
	public TacticsUI comTactics;
	
	/// <summary>
	/// The menu item currently shown, or null. ChangeBottomMenu hides this item before showing
	/// another one, so at most one item is active at a time.
	/// </summary>
	public TeamLineUpBottomMenuItem comSelectItem;

	/// <summary>
	/// The OK and player-select buttons replace the save button in World Nations Cup mode;
	/// SetBottomBtnTypeWnc switches between the two sets.
	/// </summary>
	public GameObject m_pSaveBtn;
	public GameObject m_pOKBtn;//월드네이션컵용
	public GameObject m_pSelectPlayerBtn;//월드네이션컵용
	public GameObject m_pBackBtn; 
	public GameObject m_pAutoLocationBtn;
	/////월드네이션컵용선수선택버튼텍스트용
	public UILabel	   m_ulSelectPlayerBtn;

	// TeamLineUp and SquadUI are one screen: in the World Nations Cup it is held as comTeamLineup,
	// otherwise as comSquad.
	public void SetData(SquadUI com)
	{
		if (appUIMgr.Instance.m_flagWorldNationsCup)
			comTeamLineup = com;
		else
			comSquad = com;

		// Opens tab 0. That is TeamMembers when a TeamLineUp UI exists, and Formation when it does
		// not.
		ChangeBottomMenu(0);
	}

	/// <summary>
	/// A TacticsUI is kept apart from comTeamLineup and comSquad, so the handlers below can act on
	/// a tactics screen and a squad screen in the same call.
	/// </summary>
	public void SetData(TacticsUI com)
	{
		comTactics = com;

		ChangeBottomMenu(0);
	}

	/// <summary>
	/// Maps a tab index to a menu item, and the mapping depends on the mode. With TeamLineUp and
	/// World Nations Cup: 0 TeamMembers, 1 Formation, 2 Strategy, 3 PlayerSelect, 4 TeamColor. With
	/// TeamLineUp only: 0 TeamMembers, 1 PlayerSelect, 4 hides everything. Without TeamLineUp: 0
	/// Formation, 1 Strategy, 2 PlayerSelect, 3 TeamColor, 4 does nothing. For example, index 2
	/// opens Strategy in the first layout and PlayerSelect in the third.
	/// </summary>
	public void ChangeBottomMenu(int index)
	{
		// Runs on every tab change, so the OK and player-select buttons are hidden and the save
		// button is shown each time, whatever the mode.
		SetBottomBtnTypeWnc(false);
		if(appUIMgr.Instance.GetUI(eUIType.TeamLineUp) != null)// UI Name "TeamLineUp"을 쓰는 곳은 월드네이션컵파트 이외 에는 선수단에 메뉴밖에 없음-_-;;
		{
			
			if(appUIMgr.Instance.m_flagWorldNationsCup == true)
			{
				switch( index )
				{
					case 0:
					{
						if( null == comTeamMembers )
						{
							// Lazy creation: the prefab is loaded and added as a child of this bar
							// only while the field is null, then Init passes this gameObject and
							// the item's type to the new item. Later calls reuse the same
							// instance. The other tabs below repeat this step with their own
							// prefab and type.
							GameObject obj = ( GameObject )appResMgr.Instance.GetResource("obj_1TeamMembersBottom", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
							
							GameObject goMenuItem = NGUITools.AddChild( this.gameObject, obj );
							comTeamMembers = goMenuItem.GetComponent<TeamLineUpBottomMenuItem>();
							comTeamMembers.Init( this.gameObject, TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.TeamMembers );
						}
				
						// The swap runs only when a different item is chosen. Choosing the tab
						// that is already shown leaves visibility unchanged.
						if( comSelectItem != comTeamMembers )
						{
							if( null != comSelectItem )
							{
								comSelectItem.gameObject.SetActive( false );
							}
					
							comTeamMembers.gameObject.SetActive( true );
							
							comSelectItem = comTeamMembers;
						}
				
						// Unlike the visibility swap, SetViewType runs on every call to tab 0,
						// including repeated ones.
						if( comTeamMembers != null )
						{
							comTeamMembers.SetViewType();
						}		
					}break;
					case 1:
					{
						if( null == comFormation )
						{
							GameObject obj = ( GameObject )appResMgr.Instance.GetResource("obj_2TeamFormationBottom", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
							
							GameObject goMenuItem = NGUITools.AddChild( this.gameObject, obj );
							comFormation = goMenuItem.GetComponent<TeamLineUpBottomMenuItem>();
							comFormation.Init( this.gameObject, TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.Formation );
						}
				
						if( comSelectItem != comFormation )
						{
							if( null != comSelectItem )
							{
								comSelectItem.gameObject.SetActive( false );
							}
				
							comFormation.gameObject.SetActive( true );
					
							comSelectItem = comFormation;
						}
					}break;
					
					case 2:
					{
						if( null == comStrategy )
						{
							GameObject obj = ( GameObject )appResMgr.Instance.GetResource("obj_3StrategyBottom", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
							
							GameObject goMenuItem = NGUITools.AddChild( this.gameObject, obj );
							comStrategy = goMenuItem.GetComponent<TeamLineUpBottomMenuItem>();
							comStrategy.Init( this.gameObject, TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.Strategy );
						}
				
						if( comSelectItem != comStrategy )
						{
							if( null != comSelectItem )
							{
								comSelectItem.gameObject.SetActive( false );
							}
					
							comStrategy.gameObject.SetActive( true );
					
							comSelectItem = comStrategy;
						}			
					}break;
					case 3:
					{
						if( null == comPlayerSelect )
						{
							GameObject obj = ( GameObject )appResMgr.Instance.GetResource("obj_4PlayerSelectBottom", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
							
							GameObject goMenuItem = NGUITools.AddChild( this.gameObject, obj );
							comPlayerSelect = goMenuItem.GetComponent<TeamLineUpBottomMenuItem>();
							comPlayerSelect.Init( this.gameObject, TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.PlayerSelect );
						}
				
						if( comSelectItem != comPlayerSelect )
						{
							if( null != comSelectItem )
							{
								comSelectItem.gameObject.SetActive( false );
							}
				
							comPlayerSelect.gameObject.SetActive( true );
							
							comSelectItem = comPlayerSelect;
							
							// In World Nations Cup mode the player-select item shows its
							// back-number control. This happens only when the item becomes
							// selected, not when it is chosen again.
							comPlayerSelect.comBacknumberChange.gameObject.SetActive(true);
						}
					}break;
					case 4:
					{
						if( null == comTeamColor )
						{
							GameObject obj = ( GameObject )appResMgr.Instance.GetResource("obj_5TeamColorBottom", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
							
							GameObject goMenuItem = NGUITools.AddChild( this.gameObject, obj );
							comTeamColor = goMenuItem.GetComponent<TeamLineUpBottomMenuItem>();
							comTeamColor.Init( this.gameObject, TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.TeamColor );
						}
				
						if( comSelectItem != comTeamColor )
						{
							if( null != comSelectItem )
							{
								comSelectItem.gameObject.SetActive( false );
							}
				
							comTeamColor.gameObject.SetActive( true );
					
							comSelectItem = comTeamColor;
						}
					}break;
					
					// An index outside 0 to 4 changes nothing and only logs the number.
					default:
					{
						appLog.Log( "" + index );
					}break;
				}
			}
			else
			{
				// Only indexes 0, 1 and 4 are handled here. Any other index, 2 and 3 included,
				// falls through without any effect or log entry.
				switch( index )
				{
				case 0:
					{
						if( null == comTeamMembers )
						{
							GameObject obj = ( GameObject )appResMgr.Instance.GetResource("obj_1TeamMembersBottom", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
							
							GameObject goMenuItem = NGUITools.AddChild( this.gameObject, obj );
							comTeamMembers = goMenuItem.GetComponent<TeamLineUpBottomMenuItem>();
							comTeamMembers.Init( this.gameObject, TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.TeamMembers );
						}

						if( comSelectItem != comTeamMembers )
						{
							if( null != comSelectItem )
							{
								comSelectItem.gameObject.SetActive( false );
							}

							comTeamMembers.gameObject.SetActive( true );

							comSelectItem = comTeamMembers;
						}

						if( comTeamMembers != null )
						{
							comTeamMembers.SetViewType();
						}
					}break;
					
					case 1:
					{
						if( null == comPlayerSelect )
						{
							GameObject obj = ( GameObject )appResMgr.Instance.GetResource("obj_4PlayerSelectBottom", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
							
							GameObject goMenuItem = NGUITools.AddChild( this.gameObject, obj );
							comPlayerSelect = goMenuItem.GetComponent<TeamLineUpBottomMenuItem>();
							comPlayerSelect.Init( this.gameObject, TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.PlayerSelect );
						}
						
						if( comSelectItem != comPlayerSelect )
						{
							if( null != comSelectItem )
							{
								comSelectItem.gameObject.SetActive( false );
							}
							
							comPlayerSelect.gameObject.SetActive( true );
							
							comSelectItem = comPlayerSelect;
							
							// Outside World Nations Cup mode the player-select item hides its
							// back-number and auto-select controls and shows the player-kind
							// selector instead.
							comPlayerSelect.comBacknumberChange.gameObject.SetActive(false);
							comPlayerSelect.comPlayerSelectAuto.gameObject.SetActive(false);
							comPlayerSelect.comPlayerKindType.gameObject.SetActive(true);
						}
					}break;
					// Hides the current item and clears comSelectItem, which leaves no bottom item
					// visible. The next tab choice then shows its item without hiding anything
					// first.
					case 4:
					{
						if( null != comSelectItem )
						{
							comSelectItem.gameObject.SetActive( false );
						}
					
						comSelectItem = null;
					}break;
				}
				
			}
		
			// The return keeps the TeamLineUp branch from falling into the layout below, which is
			// used only when no TeamLineUp UI exists.
			return;	
		}
		
			
		// Layout used when no TeamLineUp UI is present; tab 0 here is Formation rather than
		// TeamMembers.
		switch( index )
		{
		case 0:
			{
				if( null == comFormation )
				{
					GameObject obj = ( GameObject )appResMgr.Instance.GetResource("obj_2TeamFormationBottom", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );

					GameObject goMenuItem = NGUITools.AddChild( this.gameObject, obj );
					comFormation = goMenuItem.GetComponent<TeamLineUpBottomMenuItem>();
					comFormation.Init( this.gameObject, TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.Formation );
				}

				if( comSelectItem != comFormation )
				{
					if( null != comSelectItem )
					{
						comSelectItem.gameObject.SetActive( false );
					}

					comFormation.gameObject.SetActive( true );
					
					comSelectItem = comFormation;
				}
			}break;
			
			case 1:
			{
				if( null == comStrategy )
				{
					GameObject obj = ( GameObject )appResMgr.Instance.GetResource("obj_3StrategyBottom", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
					
					GameObject goMenuItem = NGUITools.AddChild( this.gameObject, obj );
					comStrategy = goMenuItem.GetComponent<TeamLineUpBottomMenuItem>();
					comStrategy.Init( this.gameObject, TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.Strategy );
				}

				if( comSelectItem != comStrategy )
				{
					if( null != comSelectItem )
					{
						comSelectItem.gameObject.SetActive( false );
					}

					comStrategy.gameObject.SetActive( true );
					
					comSelectItem = comStrategy;
				}
			}break;
			case 2:
			{
				if( null == comPlayerSelect )
				{
					GameObject obj = ( GameObject )appResMgr.Instance.GetResource("obj_4PlayerSelectBottom", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
					
					GameObject goMenuItem = NGUITools.AddChild( this.gameObject, obj );
					comPlayerSelect = goMenuItem.GetComponent<TeamLineUpBottomMenuItem>();
					comPlayerSelect.Init( this.gameObject, TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.PlayerSelect );
				}
				
				if( comSelectItem != comPlayerSelect )
				{
					if( null != comSelectItem )
					{
						comSelectItem.gameObject.SetActive( false );
					}
					
					comPlayerSelect.gameObject.SetActive( true );
					
					comSelectItem = comPlayerSelect;
					
					// 월드네이션선수선택화면
					if(appUIMgr.Instance.m_flagWorldNationsCup == true)
						comPlayerSelect.comBacknumberChange.gameObject.SetActive(false);
					else
					comPlayerSelect.comBacknumberChange.gameObject.SetActive(false);
				}
			}break;

			case 3:
			{
				if( null == comTeamColor )
				{
					GameObject obj = ( GameObject )appResMgr.Instance.GetResource("obj_5TeamColorBottom", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
					
					GameObject goMenuItem = NGUITools.AddChild( this.gameObject, obj );
					comTeamColor = goMenuItem.GetComponent<TeamLineUpBottomMenuItem>();
					comTeamColor.Init( this.gameObject, TeamLineUpBottomMenuItem.eTeamLineUpBottomMenuType.TeamColor );
				}
				
				if( comSelectItem != comTeamColor )
				{
					if( null != comSelectItem )
					{
						comSelectItem.gameObject.SetActive( false );
					}
					
					comTeamColor.gameObject.SetActive( true );
					
					comSelectItem = comTeamColor;
				}
			}break;

			// Index 4 is accepted but does nothing, so the item shown before stays visible.
			case 4:
			{
			}break;
			
			default:
			{
				appLog.Log( "" + index );
			}break;
		}
	}

	/// <summary>
	/// With true, the OK and select-player buttons are shown, the save button is hidden, and the
	/// selection-count label is refreshed. With false, the buttons are set the other way round and
	/// the label is left alone.
	/// </summary>
	public void SetBottomBtnTypeWnc(bool flagWorldCup)
	{
		if(flagWorldCup == true)
		{
			m_pOKBtn.SetActive(true);
			m_pSaveBtn.SetActive(false);
			
			m_pSelectPlayerBtn.SetActive(true);
			
			// Needs WncMgr.Instance and its m_pWncSelectPlayer to be set whenever this is called
			// with true.
			WncMgr.Instance.m_pWncSelectPlayer.SetSelectBtnLabel();// 몇명선수선택했나보여줌.
		}
		else
		{
			m_pOKBtn.SetActive(false);
			m_pSaveBtn.SetActive(true);
			
			m_pSelectPlayerBtn.SetActive(false);
		}
	}

	/// <summary>
	/// Switches the attached screens between the basic member list and back-number change mode. In
	/// each direction it swaps which panels are visible, updates the help type, and sets the
	/// player-select toggle's label to one of two localized strings. Each screen flips on its own
	/// current state. Precondition: comPlayerSelect must already exist, so the player-select tab
	/// has been opened once; otherwise the label access throws a NullReferenceException.
	/// </summary>
	private void BacknumberChangeClicked() 
	{
		appLog.Log( "BacknumberChangeClicked " );

		// Handled through else-if, so comTeamLineup takes priority and comSquad is switched only
		// when no line-up screen is set.
		if( comTeamLineup != null )
		{
			if( comTeamLineup.TeamMemberListType == SquadUI.eTeamMemberListType.Basic )
			{
				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRolesChangeNumber;
				comTeamLineup.TeamMemberListType = SquadUI.eTeamMemberListType.BacknumberChange;
				
				// Entering back-number mode: the basic list and the top view are hidden, the
				// back-number panel is shown and filled by SetData, and auto-select gives way to
				// the player-kind selector.
				comTeamLineup.comTeamLineUpPlayerSelectMain.gobPlayerSelectBasic.SetActive( false );
				
				comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.gameObject.SetActive( true );
				
				comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.SetData();
				
				comTeamLineup.comTeamMemberTopView.gameObject.SetActive( false );
				
				comPlayerSelect.comBacknumberChange.GetComponentInChildren<UILabel>().text = KeyString.GetInstance().GetString("UI_AddList_33");
				
				comPlayerSelect.comPlayerSelectAuto.gameObject.SetActive(false);
				comPlayerSelect.comPlayerKindType.gameObject.SetActive(true);
				
			}
			else if( comTeamLineup.TeamMemberListType == SquadUI.eTeamMemberListType.BacknumberChange )
			{
				// Leaving back-number mode restores the basic list and top view, brings back
				// auto-select, and hides the player-kind selector.
				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRoles;
				comTeamLineup.TeamMemberListType = SquadUI.eTeamMemberListType.Basic;

				comTeamLineup.comTeamLineUpPlayerSelectMain.gobPlayerSelectBasic.SetActive( true );
				
				comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.gameObject.SetActive( false );
				
				comTeamLineup.comTeamMemberTopView.gameObject.SetActive( true );
				
				comPlayerSelect.comBacknumberChange.GetComponentInChildren<UILabel>().text = KeyString.GetInstance().GetString("UI_AddList_39");
				
				comPlayerSelect.comPlayerSelectAuto.gameObject.SetActive(true);
				comPlayerSelect.comPlayerKindType.gameObject.SetActive(false);
			}
			
			// Converts the screen's current player kind into a selector index so the list is
			// rebuilt for the same kind: ePlayerKind_2 gives 1, and ePlayerKind_1 or any other
			// kind gives 0.
			int nIndex = 0;
			if( comTeamLineup.eTeamLineupPlayerKind == ePlayerKind.ePlayerKind_1 )
			{
				nIndex = 0;
			}
			else if( comTeamLineup.eTeamLineupPlayerKind == ePlayerKind.ePlayerKind_2 )
			{
				nIndex = 1;
			}

			ChangePlayerKindClicked( nIndex );
		}
		else if( comSquad != null )
		{
			if( comSquad.TeamMemberListType == SquadUI.eTeamMemberListType.Basic )
			{
				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRolesChangeNumber;
				comSquad.TeamMemberListType = SquadUI.eTeamMemberListType.BacknumberChange;
				
				comSquad.comTeamLineUpPlayerSelectMain.gobPlayerSelectBasic.SetActive( false );
				
				comSquad.comTeamLineUpPlayerSelectMain.comBacknumberChange.gameObject.SetActive( true );
				
				comSquad.comTeamLineUpPlayerSelectMain.comBacknumberChange.SetData();
				
				comSquad.comTeamMemberTopView.gameObject.SetActive( false );
				
				comPlayerSelect.comBacknumberChange.GetComponentInChildren<UILabel>().text = KeyString.GetInstance().GetString("UI_AddList_33");
				
				comPlayerSelect.comPlayerSelectAuto.gameObject.SetActive(false);
				comPlayerSelect.comPlayerKindType.gameObject.SetActive(true);
				
			}
			else if( comSquad.TeamMemberListType == SquadUI.eTeamMemberListType.BacknumberChange )
			{
				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRoles;
				comSquad.TeamMemberListType = SquadUI.eTeamMemberListType.Basic;
				
				comSquad.comTeamLineUpPlayerSelectMain.gobPlayerSelectBasic.SetActive( true );
				
				comSquad.comTeamLineUpPlayerSelectMain.comBacknumberChange.gameObject.SetActive( false );
				
				comSquad.comTeamMemberTopView.gameObject.SetActive( true );
				
				comPlayerSelect.comBacknumberChange.GetComponentInChildren<UILabel>().text = KeyString.GetInstance().GetString("UI_AddList_39");
				
				comPlayerSelect.comPlayerSelectAuto.gameObject.SetActive(true);
				comPlayerSelect.comPlayerKindType.gameObject.SetActive(false);
			}
			
			int nIndex = 0;
			if( comSquad.eTeamLineupPlayerKind == ePlayerKind.ePlayerKind_1 )
			{
				nIndex = 0;
			}
			else if( comSquad.eTeamLineupPlayerKind == ePlayerKind.ePlayerKind_2 )
			{
				nIndex = 1;
			}
			
			ChangePlayerKindClicked( nIndex );
		}

		// Checked independently of the two screens above, so a tactics screen is switched as well
		// when a squad screen is also set.
		if( comTactics != null )
		{
			if( comTactics.TeamMemberListType == TacticsUI.eTeamMemberListType.Basic )
			{
				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRolesChangeNumber;
				comTactics.TeamMemberListType = TacticsUI.eTeamMemberListType.BacknumberChange;
				
				comTactics.comTeamLineUpPlayerSelectMain.gobPlayerSelectBasic.SetActive( false );
				
				comTactics.comTeamLineUpPlayerSelectMain.comBacknumberChange.gameObject.SetActive( true );
				
				comTactics.comTeamLineUpPlayerSelectMain.comBacknumberChange.SetData();
				
				comTactics.comTeamMemberTopView.gameObject.SetActive( false );
				
				comPlayerSelect.comBacknumberChange.GetComponentInChildren<UILabel>().text = KeyString.GetInstance().GetString("UI_AddList_33");
				
				comPlayerSelect.comPlayerSelectAuto.gameObject.SetActive(false);
				comPlayerSelect.comPlayerKindType.gameObject.SetActive(true);
				
			}
			else if( comTactics.TeamMemberListType == TacticsUI.eTeamMemberListType.BacknumberChange )
			{
				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRoles;
				comTactics.TeamMemberListType = TacticsUI.eTeamMemberListType.Basic;
				
				comTactics.comTeamLineUpPlayerSelectMain.gobPlayerSelectBasic.SetActive( true );
				
				comTactics.comTeamLineUpPlayerSelectMain.comBacknumberChange.gameObject.SetActive( false );
				
				comTactics.comTeamMemberTopView.gameObject.SetActive( true );
				
				comPlayerSelect.comBacknumberChange.GetComponentInChildren<UILabel>().text = KeyString.GetInstance().GetString("UI_AddList_39");
				
				comPlayerSelect.comPlayerSelectAuto.gameObject.SetActive(true);
				comPlayerSelect.comPlayerKindType.gameObject.SetActive(false);
			}
			
			int nIndex = 0;
			if( comTactics.eTeamLineupPlayerKind == ePlayerKind.ePlayerKind_1 )
			{
				nIndex = 0;
			}
			else if( comTactics.eTeamLineupPlayerKind == ePlayerKind.ePlayerKind_2 )
			{
				nIndex = 1;
			}
			
			// ChangePlayerKindClicked acts only on comTeamLineup or comSquad. When only comTactics
			// is set, this call changes nothing.
			ChangePlayerKindClicked( nIndex );
		}
	}

	/// <summary>
	/// Handles a player-kind choice, where 0 selects ePlayerKind_1 and 1 selects ePlayerKind_2, for
	/// the line-up or squad screen. On navigation tab 0 it stores the kind and rebuilds the member
	/// grid. On tab 3 it only updates the help type, and rebuilds the back-number grid if that mode
	/// is active. On any other tab nothing happens beyond stopping the scroll spring.
	/// </summary>
	private void ChangePlayerKindClicked( object val )
	{
		int nVal = 0;
		if( comTeamLineup != null )
		{
			appLog.Log( "ChangePlayerKindClicked : " + val );
			
			// Unboxing requires val to be a boxed int. Any other boxed type, such as a long or a
			// string, throws an InvalidCastException here.
			nVal = (int)val;

			// Disabling the panel's SpringPanel stops any scroll spring still moving the list
			// before its contents are cleared and rebuilt.
			SpringPanel comSpring = comTeamLineup.gobTeamMembersPanel.GetComponent<SpringPanel>();
			if( comSpring != null )
			{
				comSpring.enabled = false;
			}
			
			if( nVal == 0 )
			{
				if( comTeamLineup.m_nSetNavigationTab == 0 )
				{
					comTeamLineup.eTeamLineupPlayerKind = ePlayerKind.ePlayerKind_1;
					
					UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_Squad;
					
					// The old member entries are cleared before Init_TeamMembers fills the grid
					// again, so entries from the previous kind are not left in it.
					UIDefineInfo.ClearChild( comTeamLineup.gobTeamMembersListGrid );
					
					comTeamLineup.Init_TeamMembers();
				}
				else if( comTeamLineup.m_nSetNavigationTab == 3 )
				{
					if( comTeamLineup.TeamMemberListType == SquadUI.eTeamMemberListType.Basic )
					{
						UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRoles;
					}
					else if( comTeamLineup.TeamMemberListType == SquadUI.eTeamMemberListType.BacknumberChange )
					{
						UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRolesChangeNumber;
						
						UIDefineInfo.ClearChild( comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.gobPlayerListGrid );
						
						comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.SetData_PlayerList();
						comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.UpdateUI_TopLeft();
					}
				}
			}
			else if( nVal == 1 )
			{
				if( comTeamLineup.m_nSetNavigationTab == 0 )
				{
					UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_Squad_2;
					
					comTeamLineup.eTeamLineupPlayerKind = ePlayerKind.ePlayerKind_2;
					
					UIDefineInfo.ClearChild( comTeamLineup.gobTeamMembersListGrid );
					
					comTeamLineup.Init_TeamMembers();
				}
				else if( comTeamLineup.m_nSetNavigationTab == 3 )
				{
					if( comTeamLineup.TeamMemberListType == SquadUI.eTeamMemberListType.Basic )
					{
						UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRoles;
					}
					else if( comTeamLineup.TeamMemberListType == SquadUI.eTeamMemberListType.BacknumberChange )
					{
						UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRolesChangeNumber;
						
						UIDefineInfo.ClearChild( comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.gobPlayerListGrid );
						
						comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.SetData_PlayerList();
						comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.UpdateUI_TopLeft();
					}
				}
			}
			else
			{
				// For a value other than 0 or 1, the error is logged and the member grid is
				// emptied without being rebuilt, so the list stays blank until a valid kind is
				// chosen.
				appLog.LogError( "없는 인덱스 : " + nVal );
				
				UIDefineInfo.ClearChild( comTeamLineup.gobTeamMembersListGrid );
			}
		}
		else if( comSquad != null )
		{
			appLog.Log( "ChangePlayerKindClicked : " + val );
			
			nVal = (int)val;

			SpringPanel comSpring = comSquad.gobTeamMembersPanel.GetComponent<SpringPanel>();
			if( comSpring != null )
			{
				comSpring.enabled = false;
			}
			
			if( nVal == 0 )
			{
				if( comSquad.m_nSetNavigationTab == 0 )
				{
					comSquad.eTeamLineupPlayerKind = ePlayerKind.ePlayerKind_1;
					
					UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_Squad;
					
					UIDefineInfo.ClearChild( comSquad.gobTeamMembersListGrid );
					
					comSquad.Init_TeamMembers();
				}
				else if( comSquad.m_nSetNavigationTab == 3 )
				{
					if( comSquad.TeamMemberListType == SquadUI.eTeamMemberListType.Basic )
					{
						UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRoles;
					}
					else if( comSquad.TeamMemberListType == SquadUI.eTeamMemberListType.BacknumberChange )
					{
						UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRolesChangeNumber;
						
						UIDefineInfo.ClearChild( comSquad.comTeamLineUpPlayerSelectMain.comBacknumberChange.gobPlayerListGrid );
						
						comSquad.comTeamLineUpPlayerSelectMain.comBacknumberChange.SetData_PlayerList();
						comSquad.comTeamLineUpPlayerSelectMain.comBacknumberChange.UpdateUI_TopLeft();
					}
				}
			}
			else if( nVal == 1 )
			{
				if( comSquad.m_nSetNavigationTab == 0 )
				{
					UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_Squad_2;
					
					comSquad.eTeamLineupPlayerKind = ePlayerKind.ePlayerKind_2;
					
					UIDefineInfo.ClearChild( comSquad.gobTeamMembersListGrid );
					
					comSquad.Init_TeamMembers();
				}
				else if( comSquad.m_nSetNavigationTab == 3 )
				{
					if( comSquad.TeamMemberListType == SquadUI.eTeamMemberListType.Basic )
					{
						UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRoles;
					}
					else if( comSquad.TeamMemberListType == SquadUI.eTeamMemberListType.BacknumberChange )
					{
						UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerRolesChangeNumber;
						
						UIDefineInfo.ClearChild( comSquad.comTeamLineUpPlayerSelectMain.comBacknumberChange.gobPlayerListGrid );
						
						comSquad.comTeamLineUpPlayerSelectMain.comBacknumberChange.SetData_PlayerList();
						comSquad.comTeamLineUpPlayerSelectMain.comBacknumberChange.UpdateUI_TopLeft();
					}
				}
			}
			else
			{
				appLog.LogError( "없는 인덱스 : " + nVal );
				
				UIDefineInfo.ClearChild( comSquad.gobTeamMembersListGrid );
			}
		}
	}

	/// <summary>
	/// Sets the player kind used by the back-number change panel, where 0 is ePlayerKind_1 and 1 is
	/// ePlayerKind_2. It then clears that panel's player grid, rebuilds it with SetData_PlayerList
	/// and refreshes its top-left area. An unknown value is only logged, and the grid is left as it
	/// was.
	/// </summary>
	private void ChangePlayerKindClicked_Back( object val )
	{
		int nVal = 0;
		if( comTeamLineup != null )
		{
			appLog.Log( "ChangePlayerKindClicked_Back : " + val );
			
			nVal = (int)val;
			
			if( nVal == 0 )
			{
				comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.eTeamLineupPlayerKind_Back = ePlayerKind.ePlayerKind_1;
				
				UIDefineInfo.ClearChild( comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.gobPlayerListGrid );
				
				comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.SetData_PlayerList();
				comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.UpdateUI_TopLeft();
			}
			else if( nVal == 1 )
			{
				comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.eTeamLineupPlayerKind_Back = ePlayerKind.ePlayerKind_2;
				
				UIDefineInfo.ClearChild( comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.gobPlayerListGrid );
				
				comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.SetData_PlayerList();
				comTeamLineup.comTeamLineUpPlayerSelectMain.comBacknumberChange.UpdateUI_TopLeft();
			}
			else
			{
				appLog.LogError( "없는 인덱스 : " + nVal );
			}
		}
		else if( comSquad != null )
		{
			appLog.Log( "ChangePlayerKindClicked_Back : " + val );
			
			nVal = (int)val;
			
			if( nVal == 0 )
			{
				// In this squad branch the panel is reached as comSquad.comBacknumberChange, while
				// the line-up and tactics branches go through comTeamLineUpPlayerSelectMain.
				comSquad.comBacknumberChange.eTeamLineupPlayerKind_Back = ePlayerKind.ePlayerKind_1;
				
				UIDefineInfo.ClearChild( comSquad.comBacknumberChange.gobPlayerListGrid );
				
				comSquad.comBacknumberChange.SetData_PlayerList();
				comSquad.comBacknumberChange.UpdateUI_TopLeft();
			}
			else if( nVal == 1 )
			{
				comSquad.comBacknumberChange.eTeamLineupPlayerKind_Back = ePlayerKind.ePlayerKind_2;
				
				UIDefineInfo.ClearChild( comSquad.comBacknumberChange.gobPlayerListGrid );
				
				comSquad.comBacknumberChange.SetData_PlayerList();
				comSquad.comBacknumberChange.UpdateUI_TopLeft();
			}
			else
			{
				appLog.LogError( "없는 인덱스 : " + nVal );
			}
		}
		
		// Runs independently of the branches above, so a tactics screen gets the same kind change
		// in the same call.
		if( comTactics != null )
		{
			appLog.Log( "ChangePlayerKindClicked_Back : " + val );
			
			nVal = (int)val;
			
			if( nVal == 0 )
			{
				comTactics.comTeamLineUpPlayerSelectMain.comBacknumberChange.eTeamLineupPlayerKind_Back = ePlayerKind.ePlayerKind_1;
				
				UIDefineInfo.ClearChild( comTactics.comTeamLineUpPlayerSelectMain.comBacknumberChange.gobPlayerListGrid );
				
				comTactics.comTeamLineUpPlayerSelectMain.comBacknumberChange.SetData_PlayerList();
				comTactics.comTeamLineUpPlayerSelectMain.comBacknumberChange.UpdateUI_TopLeft();
			}
			else if( nVal == 1 )
			{
				comTactics.comTeamLineUpPlayerSelectMain.comBacknumberChange.eTeamLineupPlayerKind_Back = ePlayerKind.ePlayerKind_2;
				
				UIDefineInfo.ClearChild( comTactics.comTeamLineUpPlayerSelectMain.comBacknumberChange.gobPlayerListGrid );
				
				comTactics.comTeamLineUpPlayerSelectMain.comBacknumberChange.SetData_PlayerList();
				comTactics.comTeamLineUpPlayerSelectMain.comBacknumberChange.UpdateUI_TopLeft();
			}
			else
			{
				appLog.LogError( "없는 인덱스 : " + nVal );
			}
		}
		
	}

	/// <summary>
	/// Maps a selector index to a member-list view type. The order is Normal, Statistic, Contract,
	/// Transfer, Ability, then the ability sub-views for attack, defence, physical, mental and
	/// goalkeeping at 5 to 9. Values outside 0 to 9 are only logged. Only comTeamLineup or comSquad
	/// is affected; comTactics is not.
	/// </summary>
	private void ChangeViewClicked( object val )
	{
		if( comTeamLineup != null )
		{
			appLog.Log( "ChangeViewClicked : " + val );
			
			int nVal = (int)val;
			// In World Nations Cup mode the selector has no Contract or Transfer entries, so
			// indexes above 1 are shifted by 2. For example, 2 becomes 4 (Ability) and 7 becomes 9
			// (AbilityGK), while 0 and 1 stay Normal and Statistic.
			if(appUIMgr.Instance.m_flagWorldNationsCup == true)
			{
				if(nVal >1)
				{
					nVal += 2;
				}
			}
			if( nVal == 0 )
			{
				comTeamLineup.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.Normal );
			}
			else if( nVal == 1 )
			{
				comTeamLineup.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.Statistic );
			}
			else if( nVal == 2 )
			{
				comTeamLineup.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.Contract );
			}
			else if( nVal == 3 )
			{
				comTeamLineup.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.Transfer );
			}
			else if( nVal == 4 )
			{
				comTeamLineup.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.Ability );
			}
			else if( nVal == 5 )
			{
				comTeamLineup.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.AbilityAtk );
			}
			else if( nVal == 6 )
			{
				comTeamLineup.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.AbilityDef );
			}
			else if( nVal == 7 )
			{
				comTeamLineup.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.AbilityPhy );
			}
			else if( nVal == 8 )
			{
				comTeamLineup.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.AbilityMen );
			}
			else if( nVal == 9 )
			{
				comTeamLineup.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.AbilityGK );
			}
			else
			{
				appLog.LogError( "없는 인덱스 : " + nVal );
			}
		}
		else if( comSquad != null )
		{
			appLog.Log( "ChangeViewClicked : " + val );
			
			int nVal = (int)val;
			if(appUIMgr.Instance.m_flagWorldNationsCup == true)
			{
				if(nVal >1)
				{
					nVal += 2;
				}
			}
			if( nVal == 0 )
			{
				comSquad.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.Normal );
			}
			else if( nVal == 1 )
			{
				comSquad.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.Statistic );
			}
			else if( nVal == 2 )
			{
				comSquad.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.Contract );
			}
			else if( nVal == 3 )
			{
				comSquad.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.Transfer );
			}
			else if( nVal == 4 )
			{
				comSquad.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.Ability );
			}
			else if( nVal == 5 )
			{
				comSquad.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.AbilityAtk );
			}
			else if( nVal == 6 )
			{
				comSquad.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.AbilityDef );
			}
			else if( nVal == 7 )
			{
				comSquad.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.AbilityPhy );
			}
			else if( nVal == 8 )
			{
				comSquad.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.AbilityMen );
			}
			else if( nVal == 9 )
			{
				comSquad.ChangeTeamMembersViewType( UIDefineInfo.eTeamMembersViewType.AbilityGK );
			}
			else
			{
				appLog.LogError( "없는 인덱스 : " + nVal );
			}
		}
	}

	/// <summary>
	/// Forwards a formation choice to the line-up or squad screen and to the tactics screen.
	/// </summary>
	private void FormationTypeClicked( object val )
	{
		if( comTeamLineup != null )
		{
			// The int is cast straight to eFormationType without a range check. C# allows an int
			// that matches no defined member, and that value is passed on unchanged.
			UIDefineInfo.eFormationType eRet = (UIDefineInfo.eFormationType)(int)val;
			appLog.Log( "FormationTypeClicked : " + eRet );
			
			comTeamLineup.ChangeFormationType( eRet );
		}
		else if( comSquad != null )
		{
			UIDefineInfo.eFormationType eRet = (UIDefineInfo.eFormationType)(int)val;
			appLog.Log( "FormationTypeClicked : " + eRet );
			
			comSquad.ChangeFormationType( eRet );
		}

		if( comTactics != null )
		{
			UIDefineInfo.eFormationType eRet = (UIDefineInfo.eFormationType)(int)val;
			appLog.Log( "FormationTypeClicked : " + eRet );
			
			comTactics.ChangeFormationType( eRet );
		}
	}

	/// <summary>
	/// Puts the strategy selector back on its first entry and shows the team-strategy panel.
	/// Precondition: comStrategy must already have been created by ChangeBottomMenu, because it is
	/// used without a null check.
	/// </summary>
	public void ResetStrategyType()
	{
		if( comTeamLineup != null )
		{
			comStrategy.comStrategyType.ChangeMainLabel( 0 );
			StrategyTypeClicked( 0 );
		}
		else if( comSquad != null )
		{
			comStrategy.comStrategyType.ChangeMainLabel( 0 );
			StrategyTypeClicked( 0 );
		}


		// When comSquad and comTactics are both set, StrategyTypeClicked(0) runs twice. Each run
		// updates both screens to the same state, so the result does not change.
		if( comTactics != null )
		{
			comStrategy.comStrategyType.ChangeMainLabel( 0 );
			StrategyTypeClicked( 0 );
		}
	}

	/// <summary>
	/// Value 0 shows the team-strategy panel and hides the personal one, and 1 does the reverse.
	/// Any other value only logs. In each case the help type is set to match the panel that is
	/// shown.
	/// </summary>
	private void StrategyTypeClicked( object val )
	{
		if( comTeamLineup != null )
		{
			appLog.Log( "StrategyTypeClicked : " + val );
			
			int nVal = (int)val;
			
			if( nVal == 0 )
			{
				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_TeamTactics;
				comTeamLineup.comTeamLineUpStrategy.GetTeamStrategyComponent().gameObject.SetActive( true );
				comTeamLineup.comTeamLineUpStrategy.GetPersonalStrategyComponent().gameObject.SetActive( false );
			}
			else if( nVal == 1 )
			{
				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerTactics;
				comTeamLineup.comTeamLineUpStrategy.GetPersonalStrategyComponent().gameObject.SetActive( true );
				// The personal-strategy panel is refreshed with UpdateUI right after it is
				// activated, before the team panel is hidden.
				comTeamLineup.comTeamLineUpStrategy.GetPersonalStrategyComponent().UpdateUI();
				comTeamLineup.comTeamLineUpStrategy.GetTeamStrategyComponent().gameObject.SetActive( false );
			}
		}
		else if( comSquad != null )
		{
			appLog.Log( "StrategyTypeClicked : " + val );
			
			int nVal = (int)val;
			
			if( nVal == 0 )
			{
				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_TeamTactics;
				comSquad.comTeamLineUpStrategy.GetTeamStrategyComponent().gameObject.SetActive( true );
				comSquad.comTeamLineUpStrategy.GetPersonalStrategyComponent().gameObject.SetActive( false );
			}
			else if( nVal == 1 )
			{
				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerTactics;
				comSquad.comTeamLineUpStrategy.GetPersonalStrategyComponent().gameObject.SetActive( true );
				comSquad.comTeamLineUpStrategy.GetPersonalStrategyComponent().UpdateUI();
				comSquad.comTeamLineUpStrategy.GetTeamStrategyComponent().gameObject.SetActive( false );
			}
		}
		
		if( comTactics != null )
		{
			appLog.Log( "StrategyTypeClicked : " + val );
			
			int nVal = (int)val;
			
			if( nVal == 0 )
			{
				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_TeamTactics;
				comTactics.comTeamLineUpStrategy.GetTeamStrategyComponent().gameObject.SetActive( true );
				comTactics.comTeamLineUpStrategy.GetPersonalStrategyComponent().gameObject.SetActive( false );
			}
			else if( nVal == 1 )
			{
				UITopStateIcon.UIHelpType = appMgr.eUIHelpType.Help_TeamLineUp_PlayerTactics;
				comTactics.comTeamLineUpStrategy.GetPersonalStrategyComponent().gameObject.SetActive( true );
				comTactics.comTeamLineUpStrategy.GetPersonalStrategyComponent().UpdateUI();
				comTactics.comTeamLineUpStrategy.GetTeamStrategyComponent().gameObject.SetActive( false );
			}
		}
	}

	/// <summary>
	/// Passes the auto-select request to the player-select main component of the line-up or squad
	/// screen, and to the tactics screen if one is set.
	/// </summary>
	void AutoSelect()
	{
		if( comTeamLineup != null )
		{
			comTeamLineup.comTeamLineUpPlayerSelectMain.AutoSelect();
		}
		else if( comSquad != null )
		{
			comSquad.comTeamLineUpPlayerSelectMain.AutoSelect();
		}
		
		if( comTactics != null )
		{
			comTactics.comTeamLineUpPlayerSelectMain.AutoSelect();
		}
	}
}
