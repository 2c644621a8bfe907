/*
 * Builds the scrolling list of players that can be picked for training, filtered by the position
 * tab chosen above it. ChangeScrollInfo keeps the players from TrainingMgr's m_listPlayers who are
 * in none of the scene's five training lists and whose best position matches the tab.
 * ModifyScroll2 then clones the hidden template row once per kept player, sets its warning flag
 * and blocked overlay, and refreshes the slot counter. SetScroll builds rows the same way from
 * m_ablePlayers, without the in-training check. Every build starts with ClearScroll, so
 * m_pScrollItem holds only the latest rows, and m_goScene must carry a RenewalTrainingUI
 * component.
 */
using UnityEngine;
using System.Collections.Generic;
using appMgr;
using appCommon;
using netCommon;
using contentsBase;
using utilCommon;

public class TrainingSelect : MonoBehaviour
{
	// 이미지용 어레이
	public TrainingSelectImage[] m_pSelectImage;
	/// <summary>
	/// Position tab buttons. SelectPosition casts a tab's array index to the list-type enum, so the
	/// order here must match that enum's values.
	/// </summary>
	public TrainingPositionSelect[] m_pPositionSelect;
	// 스크롤용 그리드 박스
	public UIGrid		m_gd;
	// 스크롤용 판넬
	public UIPanel		m_pnlScroll;
	// 스크롤뷰 판넬
	public UIDraggablePanel		m_dbpScroll;
	// 스크롤에 들어가는 컨텐츠 판넬
	public UIDragPanelContents	m_dbcScrollItem;
	// 스크롤에 들어가는 아이템들
	private List<TrainingSelectItem>	m_pScrollItem;
	// 전선수 정보
	private List<T_stPlayerInfo>	m_ltSavePlayerInfo;
	// 상위 씬
	public GameObject		m_goScene;
	private contentsBase.ePlayerTrainigType		m_eTrainingType;
	/// <summary>
	/// Chooses which position category the list shows, and is set only through SelectPosition. FW
	/// keeps ST players, MC keeps MC, DC keeps DC and GK keeps GK; any other value matches no
	/// branch and leaves the list empty.
	/// </summary>
	private RenewalTrainingUI.PLAYERPOSITIONTYPE	m_ePlayerListType;

	// 스크롤 판넬 초기 위치
	private Vector3				m_vScrollInitPos	= Vector3.zero;
	private Vector4				m_vScrollClipPos	= Vector4.zero;

	//====================================
	public UILabel m_lblPlayerCount = null;

	//====================================
	//------------------------------------
	void Awake()
	{
		// The start position and clip range are saved before anything scrolls so ResetScrollPos
		// can restore them. The template row is hidden so that only its clones appear in the grid.
		m_vScrollInitPos	= new Vector3( 0.0f, 0.0f, -10.0f );
		m_vScrollClipPos	= m_pnlScroll.clipRange;
		m_dbcScrollItem.gameObject.SetActive( false );

		// Selecting tab 0 already rebuilds the list through ChangeScrollInfo, so the next call
		// builds it a second time from the same data.
		SelectPosition( 0 );
		ChangeScrollInfo();
	}
	//------------------------------------
	void Start()
	{
	}
	//------------------------------------
	void Update()
	{
	}

	#region 스크롤

	//------------------------------------
	// 스크롤 생성
	public void SetScroll()
	{
		appLog.Log( "TrainingSelect::SetScroll()" );
		ClearScroll();

		// The template is switched on only while cloning so the clones made by AddChild start
		// active. It is switched off again after the loop.
		m_dbcScrollItem.gameObject.SetActive( true );

		// The counter shows the number of entries in TrainingMgr's training-type dictionary
		// against a fixed cap of 5; for example, 3 entries give "3/5".
		m_lblPlayerCount.text	= TrainingMgr.Instance.m_dicTraningType.Count.ToString() + "/5";

		List<T_stPlayerInfo> listPlayers	= new List<T_stPlayerInfo>();
		if ( TrainingMgr.Instance.m_ablePlayers != null )
		{
			if ( TrainingMgr.Instance.m_ablePlayers.Count > 0 )
			{
				for ( int i = 0; i < TrainingMgr.Instance.m_ablePlayers.Count; i++ )
				{
					// Each player's best position is reduced to a category, and the player is kept
					// only when that category matches the current tab.
					UIDefineInfo.PositionType eBestPosition	= UIDefineInfo.ConvertBestPosition( TrainingMgr.Instance.m_ablePlayers[i].m_stPosition );
					UIDefineInfo.PositionCate ePositionCate	= UIDefineInfo.GetPositionCategory( eBestPosition );
					if ( m_ePlayerListType == RenewalTrainingUI.PLAYERPOSITIONTYPE.FW )
					{
						if ( ePositionCate == UIDefineInfo.PositionCate.ST )
						{
							listPlayers.Add( TrainingMgr.Instance.m_ablePlayers[i] );
						}
					}
					else if ( m_ePlayerListType == RenewalTrainingUI.PLAYERPOSITIONTYPE.MC )
					{
						if ( ePositionCate == UIDefineInfo.PositionCate.MC )
						{
							listPlayers.Add( TrainingMgr.Instance.m_ablePlayers[i] );
						}
					}
					else if ( m_ePlayerListType == RenewalTrainingUI.PLAYERPOSITIONTYPE.DC )
					{
						if ( ePositionCate == UIDefineInfo.PositionCate.DC )
						{
							listPlayers.Add( TrainingMgr.Instance.m_ablePlayers[i] );
						}
					}
					else if ( m_ePlayerListType == RenewalTrainingUI.PLAYERPOSITIONTYPE.GK )
					{
						if ( ePositionCate == UIDefineInfo.PositionCate.GK )
						{
							listPlayers.Add( TrainingMgr.Instance.m_ablePlayers[i] );
						}
					}
				}
			}
			else
			{
				appLog.Log( "TrainingMgr.Instance.m_ablePlayers.Count : " + TrainingMgr.Instance.m_ablePlayers.Count );
			}
		}
		else
		{
			appLog.Log( "TrainingMgr.Instance.m_ablePlayers Null" );
		}

		appLog.LogWarning( "listPlayers : " + listPlayers.Count );
		// The list is recreated even when no player matches, so after this call m_pScrollItem is
		// an empty list rather than null.
		m_pScrollItem	= new List<TrainingSelectItem>();
		if ( listPlayers != null )
		{
			if ( 0 < listPlayers.Count )
			{
				for ( int i = 0; i < listPlayers.Count; i++ )
				{
					// Each clone is parented to the grid and takes its serialized fields, such as
					// the click target and message name, from the template. The zero-padded names
					// (item_0000, item_0001) sort in the same order as the list.
					m_pScrollItem.Add( NGUITools.AddChild( m_gd.gameObject, m_dbcScrollItem.gameObject ).GetComponent<TrainingSelectItem>() );
					m_pScrollItem[i].gameObject.layer	= m_dbcScrollItem.gameObject.layer;
					m_pScrollItem[i].name				= string.Format( "item_{0:D4}", i );

					appLog.LogWarning( "트레이닝 셀렉트 셋스크롤 : " + listPlayers[i].m_stPlayerInfoBasic.m_strPlayerName + " "
									+ listPlayers[i].m_stPlayerInfoBasic.m_serialPlayer + " " + listPlayers[i].m_indexProtoInjury );

					m_pScrollItem[i].SetData( listPlayers[i] );

					// Stamina maps to a warning value: 30 or less gives 1, 31 to 50 gives 0, and
					// above 50 it stays -1. For example, a stamina of 45 gives 0.
					int nStaminaWarning	= -1;
					int nStamina	= UIDefineInfo.GetPlayerStamina( listPlayers[i] );
					if ( nStamina <= 30 )
					{
						nStaminaWarning		= 1;
					}
					else if ( nStamina <= 50 )
					{
						nStaminaWarning		= 0;
					}

					// The row's flag stores the player location and this warning cast to the enum,
					// with captain off and injury on. The warning is then read back for the checks
					// below.
					m_pScrollItem[i].SetFlag( (int)listPlayers[i].m_stPlayerInfoBasic.m_eLocationPlayer,
							nStaminaWarning, false, true );

					UIDefineInfo.E_WaringType eWarning	= m_pScrollItem[i].m_flg.GetWarning();
					appLog.LogWarning( "eWarning : " + eWarning );

					//	부상 처리
					appDataMain dateInfo = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject( (int)eTableData.eTable_Main, 0 );
					// An injury replaces the stamina warning with Hard while its end date is still
					// later than the server date taken from the main data table.
					if ( listPlayers[i].m_indexProtoInjury != 0 && listPlayers[i].m_stInjuryEndDate > dateInfo.GetServerMinidate() )
						eWarning = UIDefineInfo.E_WaringType.Hard;

					// Only None or the value 0 counts as trainable, so a stamina of 31 to 50
					// (warning 0) still leaves the row open. Anything else shows the blocked
					// overlay and clears m_flagAbleTraining.
					if ( eWarning == UIDefineInfo.E_WaringType.None || eWarning == 0 )
					{
						m_pScrollItem[i].m_sprNotTrainingAction.gameObject.SetActive( false );
						m_pScrollItem[i].m_flagAbleTraining	= true;
					}
					else
					{
						m_pScrollItem[i].m_sprNotTrainingAction.gameObject.SetActive( true );
						m_pScrollItem[i].m_flagAbleTraining	= false;
					}
				}
			}
		}

		m_dbcScrollItem.gameObject.SetActive( false );

		m_gd.Reposition();
	}

	/// <summary>
	/// Highlights the tab whose index equals nValue and turns off the rest, then stores nValue as
	/// the list type and rebuilds the list. A value outside the tab range leaves every tab
	/// unhighlighted.
	/// </summary>
	private void SelectPosition( int nValue )
	{
		appLog.LogWarning( "TrainingSelect::SelectPosition           nValue : " + nValue );

		for ( int i = 0; i < m_pPositionSelect.Length; i++ )
		{
			if ( nValue == i )
			{
				m_pPositionSelect[i].SetBGImage( true );
			}
			else
			{
				m_pPositionSelect[i].SetBGImage( false );
			}
		}

		m_ePlayerListType	= (RenewalTrainingUI.PLAYERPOSITIONTYPE)nValue;
		ChangeScrollInfo();
	}

	//------------------------------------
	// 스크롤 아이템 삭제
	public void ClearScroll()
	{
		appLog.Log( "TrainingSelect::ClearScroll()" );
		if ( m_pScrollItem != null )
		{
			if ( 0 < m_pScrollItem.Count )
			{
				// The loop walks backwards, so removing the last entry never shifts the index of
				// rows still to be destroyed. The list is then dropped, and GetScrollItemCount
				// reports a null list as 0.
				for ( int i = m_pScrollItem.Count - 1; 0 <= i; i-- )
				{
					NGUITools.Destroy( m_pScrollItem[i].gameObject );
					m_pScrollItem.Remove( m_pScrollItem[i] );
				}
				m_pScrollItem.Clear();
			}
		}
		m_pScrollItem	= null;
	}
	//------------------------------------
	// 스크롤 판넬 초기 위치로 좌표 설정
	// 클리핑도 초기로 설정 필욘느 없겠지만...
	private void ResetScrollPos()
	{
		appLog.Log( "TrainingSelect::ResetScrollPos()" );
		// Puts the drag panel and its clip range back to the values captured in Awake, which
		// undoes any scrolling.
		m_dbpScroll.transform.localPosition	= m_vScrollInitPos;
		m_pnlScroll.clipRange		= m_vScrollClipPos;
	}
	//------------------------------------
	// 스크롤 판넬 아이템 갯수 얻기
	public int GetScrollItemCount()
	{
		if ( m_pScrollItem == null )
		{
			return	0;
		}
		return	m_pScrollItem.Count;
	}

	#endregion

	#region 상단 개인 훈련 포지션 카운트 버튼

	private void ClickTrainingType( int nValue )
	{
		appLog.Log( "TrainingSelect::ClickTrainingType()          nValue : " + nValue );
		// Forwards the chosen type to the scene object. With DontRequireReceiver, nothing fails if
		// no component there handles the message.
		m_goScene.SendMessage( "ClickTrainingType", nValue, SendMessageOptions.DontRequireReceiver );
	}

	public void SetTriningTypeCount( int nAtt, int nDef, int nPhy, int nMen, int nGK )
	{
		// The labels are filled by fixed index in the order attack, defence, physical, mental,
		// goalkeeper, so the array needs at least five entries in that order.
		m_pSelectImage[0].m_lblValue.text	= nAtt.ToString();
		m_pSelectImage[1].m_lblValue.text	= nDef.ToString();
		m_pSelectImage[2].m_lblValue.text	= nPhy.ToString();
		m_pSelectImage[3].m_lblValue.text	= nMen.ToString();
		m_pSelectImage[4].m_lblValue.text	= nGK.ToString();
	}

	#endregion

	#region 회복

	private void ClickRetentionPlayer( T_stPlayerInfo pInfo )
	{
		// Only logs; the player argument is not used.
		appLog.Log( "TrainingSelect::ClickRetentionPlayer()" );
	}

	#endregion

	/// <summary>
	/// Rebuilds m_ltSavePlayerInfo from TrainingMgr's m_listPlayers. It drops anyone already placed
	/// in a training list and anyone outside the current position category, then redraws the rows
	/// through ModifyScroll2.
	/// </summary>
	public void ChangeScrollInfo()
	{
		appLog.LogWarning( "m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck[i].m_serialPlayer : " + m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Count );

		// A fresh list is made on every call, so players from the previous tab never carry over.
		if ( m_ltSavePlayerInfo == null )
		{
			m_ltSavePlayerInfo	= new List<T_stPlayerInfo>();
		}
		else
		{
			m_ltSavePlayerInfo.Clear();
			m_ltSavePlayerInfo	= null;
			m_ltSavePlayerInfo	= new List<T_stPlayerInfo>();
		}

		for ( int i = 0; i < TrainingMgr.Instance.m_listPlayers.Count; i++ )
		{
			bool bInTraining	= false;
			// A player counts as in training when its serial matches an entry in the attack,
			// defence, physical, mental or GK skill list. The lists are searched in that order,
			// and the search stops at the first match.
			for ( int j = 0; j < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Count; j++ )
			{
				if ( m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck[j].m_serialPlayer == TrainingMgr.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_serialPlayer )
				{
					bInTraining	= true;
					break;
				}
			}

			if ( bInTraining == false )
			{
				bInTraining	= false;
				for ( int j = 0; j < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence.Count; j++ )
				{
					if ( m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence[j].m_serialPlayer == TrainingMgr.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_serialPlayer )
					{
						bInTraining	= true;
						break;
					}
				}

				if ( bInTraining == false )
				{
					bInTraining	= false;
					for ( int j = 0; j < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical.Count; j++ )
					{
						if ( m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical[j].m_serialPlayer == TrainingMgr.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_serialPlayer )
						{
							bInTraining	= true;
							break;
						}
					}

					if ( bInTraining == false )
					{
						bInTraining	= false;
						for ( int j = 0; j < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingMental.Count; j++ )
						{
							if ( m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingMental[j].m_serialPlayer == TrainingMgr.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_serialPlayer )
							{
								bInTraining	= true;
								break;
							}
						}

						if ( bInTraining == false )
						{
							bInTraining	= false;
							for ( int j = 0; j < m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill.Count; j++ )
							{
								if ( m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill[j].m_serialPlayer == TrainingMgr.Instance.m_listPlayers[i].m_stPlayerInfoBasic.m_serialPlayer )
								{
									bInTraining	= true;
									break;
								}
							}
						}
					}
				}
			}

			if ( bInTraining == true )
			{
				continue;
			}

			UIDefineInfo.PositionType eBestPosition	= UIDefineInfo.ConvertBestPosition( TrainingMgr.Instance.m_listPlayers[i].m_stPosition );
			UIDefineInfo.PositionCate ePositionCate	= UIDefineInfo.GetPositionCategory( eBestPosition );
			switch ( m_ePlayerListType )
			{
				case RenewalTrainingUI.PLAYERPOSITIONTYPE.FW:
					if ( ePositionCate == UIDefineInfo.PositionCate.ST )
					{
						m_ltSavePlayerInfo.Add( TrainingMgr.Instance.m_listPlayers[i] );
					}
					break;

				case RenewalTrainingUI.PLAYERPOSITIONTYPE.MC:
					if ( ePositionCate == UIDefineInfo.PositionCate.MC )
					{
						m_ltSavePlayerInfo.Add( TrainingMgr.Instance.m_listPlayers[i] );
					}
					break;
				case RenewalTrainingUI.PLAYERPOSITIONTYPE.DC:
					if ( ePositionCate == UIDefineInfo.PositionCate.DC )
					{
						m_ltSavePlayerInfo.Add( TrainingMgr.Instance.m_listPlayers[i] );
					}
					break;

				case RenewalTrainingUI.PLAYERPOSITIONTYPE.GK:
					if ( ePositionCate == UIDefineInfo.PositionCate.GK )
					{
						m_ltSavePlayerInfo.Add( TrainingMgr.Instance.m_listPlayers[i] );
					}
					break;
			}
		}

		ModifyScroll2();
	}

	//------------------------------------
	// 스크롤 생성
	public void ModifyScroll2()
	{
		ClearScroll();

		m_dbcScrollItem.gameObject.SetActive( true );

		m_lblPlayerCount.text	= TrainingMgr.Instance.m_dicTraningType.Count.ToString() + "/5";

		m_pScrollItem	= new List<TrainingSelectItem>();
		if ( m_ltSavePlayerInfo != null )
		{
			if ( 0 < m_ltSavePlayerInfo.Count )
			{
				for ( int i = 0; i < m_ltSavePlayerInfo.Count; i++ )
				{
					m_pScrollItem.Add( NGUITools.AddChild( m_gd.gameObject, m_dbcScrollItem.gameObject ).GetComponent<TrainingSelectItem>() );
					m_pScrollItem[i].gameObject.layer	= m_dbcScrollItem.gameObject.layer;
					m_pScrollItem[i].name				= string.Format( "item_{0:D4}", i );

					m_pScrollItem[i].SetData( m_ltSavePlayerInfo[i] );

					int nStaminaWarning	= -1;
					int nStamina	= UIDefineInfo.GetPlayerStamina( m_ltSavePlayerInfo[i] );
					if ( nStamina <= 30 )
					{
						nStaminaWarning		= 1;
					}
					else if ( nStamina <= 50 )
					{
						nStaminaWarning		= 0;
					}

					m_pScrollItem[i].SetFlag( (int)m_ltSavePlayerInfo[i].m_stPlayerInfoBasic.m_eLocationPlayer,
							nStaminaWarning, false, true );

					UIDefineInfo.E_WaringType eWarning	= m_pScrollItem[i].m_flg.GetWarning();

					//	부상 처리
					appDataMain dateInfo = (appDataMain)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject( (int)eTableData.eTable_Main, 0 );
					if ( m_ltSavePlayerInfo[i].m_indexProtoInjury != 0 && m_ltSavePlayerInfo[i].m_stInjuryEndDate > dateInfo.GetServerMinidate() )
						eWarning = UIDefineInfo.E_WaringType.Hard;

					// Both branches here leave m_flagAbleTraining true, and only the blocked
					// overlay differs. TrainingSelectItem decides what a click does from that
					// overlay.
					if ( eWarning == UIDefineInfo.E_WaringType.None || eWarning == 0 )
					{
						m_pScrollItem[i].m_sprNotTrainingAction.gameObject.SetActive( false );
						m_pScrollItem[i].m_flagAbleTraining	= true;
					}
					else
					{
						m_pScrollItem[i].m_sprNotTrainingAction.gameObject.SetActive( true );
						m_pScrollItem[i].m_flagAbleTraining	= true;
					}
				}
			}
		}

		m_dbcScrollItem.gameObject.SetActive( false );

		m_gd.Reposition();

		int nTotalCount	= 0;

		switch ( m_eTrainingType )
		{
			case contentsBase.ePlayerTrainigType.ePlayerTraining_Att:		nTotalCount	= m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Count;	break;
			case contentsBase.ePlayerTrainigType.ePlayerTraining_Def:	nTotalCount	= m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence.Count;	break;
			case contentsBase.ePlayerTrainigType.ePlayerTraining_Phy:	nTotalCount	= m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical.Count;	break;
			case contentsBase.ePlayerTrainigType.ePlayerTraining_Men:		nTotalCount	= m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingMental.Count;		break;
			case contentsBase.ePlayerTrainigType.ePlayerTraining_GK:	nTotalCount	= m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill.Count;	break;
		}

		// The counter is rewritten with the total across all five scene lists, replacing the value
		// taken from TrainingMgr earlier. For example, 2 attack, 1 defence and 1 mental give
		// "4/5".
		int nCount	= nTotalCount	= 
			m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingAttck.Count +
			m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingDefence.Count +
			m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingPhysical.Count +
			m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingMental.Count +
			m_goScene.GetComponent<RenewalTrainingUI>().m_ltTrainingGKSkill.Count;

		m_lblPlayerCount.text	= nCount.ToString() + "/5";
	}
}
