/*
 * Represents one slot in a training join row, showing either an ADD placeholder or a joined
 * player, and handles drops and clicks on it. A drop from the trainable list adds that player to
 * this slot's training type. A drop from another join slot swaps the two players through
 * TrainingMgr. Both kinds of drop refresh the affected rows. Presses are timed by hand: a second
 * press within half a second is a double click, which removes the player from the temporary
 * training list and returns to the list page. A single press that is released and not dragged
 * opens the player detail panel once the half second passes.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;

using appMgr;

namespace appTraining
{
	public class TrainingJoinListItem : MonoBehaviour {
		
		/// <summary>
		/// firstClick is set on the first press and marks an open half-second window. m_bPushed
		/// mirrors the current press state from OnPress.
		/// </summary>
		bool firstClick = false;
		bool secondClick = false;
		System.DateTime firstTime;
		System.DateTime SecondTime;
		bool m_bPushed = false;
		
		public UISprite barSprite;
		
		public GameObject AddObject;
		public GameObject PlayerObject;
		
		public TrainingListItem TrainingListItemScript;
		public TrainingableList AbleListScript;
		
		ePlayerTrainigType m_eTrainingType; 	//해당 아이템의 타입( Item찾아갈때, 권한 담당 )	
		long m_lSerialPlayer = 0;				//같은 리스트에서 찾아갈 수 있게 시리얼추가함.
		
		public ePlayerTrainigType GetTrainingType() { return m_eTrainingType; }
		
		public long GetSerialPlayer()  { return m_lSerialPlayer;	}
		
		// Use this for initialization
		void Start () 
		{	
			
		}

		// Update is called once per frame
		void Update () 
		{
			if( true == firstClick )
			{
				// When the window closes without a second press, the press counts as a single
				// click only if the item is no longer held. This way a press-and-hold used for
				// dragging does not open the detail panel.
				if( firstTime.AddSeconds( 0.5 ) < System.DateTime.Now )
				{
					if( m_bPushed == false )
					{
						OneClick();						
					}
					
					firstClick = false;
				}
			}
		}
		
		public void SetData( ePlayerTrainigType eTrainingType, E_JoinItemType eJoinType, bool bBarShow, T_stPlayerInfo pPlayerInfo, TrainingListItem pTrainingListItemScript )
		{
			TrainingListItemScript = pTrainingListItemScript;
			m_eTrainingType = eTrainingType;
			
			AddObject.SetActive(E_JoinItemType.ADD == eJoinType);
			PlayerObject.SetActive(E_JoinItemType.Player == eJoinType);
			
			if( eJoinType == E_JoinItemType.Player && pPlayerInfo != null )
			{
				// Only player slots set the serial. Callers treat a serial of zero or below as an
				// empty slot.
				m_lSerialPlayer = pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
				
				int iStamina = -1;
				int iPlayerStamina = UIDefineInfo.GetPlayerStamina( pPlayerInfo );
				
				// Stamina flag: 30 or less gives 1, 31 to 50 gives 0, and above 50 it stays -1. A
				// stamina of 45 gives 0.
				if (iPlayerStamina <= 30) {
					iStamina = 1;
				}
				else if (iPlayerStamina <= 50) {
					iStamina = 0;
				}
				
				PlayerObject.GetComponent<CreatePlayerUI>().SetFlagTraining(true);
				PlayerObject.GetComponent<CreatePlayerUI>().SetFlag((int)pPlayerInfo.m_stPlayerInfoBasic.m_eLocationPlayer, iStamina, false, true);
				PlayerObject.GetComponent<CreatePlayerUI>().SetData(pPlayerInfo);
				PlayerObject.GetComponent<TrainingPlayerInfo>().SetData(pPlayerInfo);
			}
			
			// The bar is set for every item. This is how the last padding item built by
			// TrainingJoinList ends up without a bar.
			barSprite.alpha = ( bBarShow ) ? 1 : 0;
		}
		
		void OnDrop(GameObject go)
		{	
			appLog.LogError( go.GetComponent<TrainingAbleDnD>());
			appLog.LogError( go.GetComponent<TrainingJoinDnD>());
		
			if( null != go.GetComponent<TrainingAbleDnD>() )
			{
				// A drop counts only if the source actually built a drag copy, so a plain press
				// and release has no effect.
				if( null == go.GetComponent<TrainingAbleDnD>().GetDragItem() ) return;
				
				long lSerialPlayer = go.GetComponent<CreatePlayerUI>().m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
				
				List<T_stPlayerTraining> listJoin = TrainingMgr.Instance.GetTrainingJoinList( m_eTrainingType );
				
				T_stPlayerTraining infoTraining = new T_stPlayerTraining();		
				infoTraining.m_ePlayerTrainigType = m_eTrainingType;
				infoTraining.m_serialPlayer = lSerialPlayer;
				// The new entry goes into both this type's join list and the temporary list. The
				// player is then removed from the trainable pool before both lists redraw.
				listJoin.Add( infoTraining );
				TrainingMgr.Instance.m_listTrainingListTemp.Add( infoTraining );
				
				TrainingMgr.Instance.RemoveAblePlayer(infoTraining);
								
				TrainingListItemScript.SetData(m_eTrainingType);
				AbleListScript.SetData(AbleListScript.m_eCateType);
			}
			else if( null != go.GetComponent<TrainingJoinDnD>() )
			{
				if( null == go.GetComponent<TrainingJoinDnD>().GetDragItem() ) return;
				
				// Clears the source slot's DropEvent flag before the swap.
				go.GetComponent<TrainingJoinDnD>().DropEvent = false;
				
				//드랍될 곳 정보
				T_stPlayerTraining infoOldTraining = new T_stPlayerTraining();
				infoOldTraining.m_serialPlayer = go.GetComponent<TrainingJoinListItem>().GetSerialPlayer();
				infoOldTraining.m_ePlayerTrainigType = go.GetComponent<TrainingJoinListItem>().GetTrainingType();
				
				//반대로 옮겨지는 사람에게 정보를 주기 위해 현재 정보도 갖고 있자.
				T_stPlayerTraining infoNewTraining = new T_stPlayerTraining();
				infoNewTraining.m_serialPlayer = GetSerialPlayer();
				infoNewTraining.m_ePlayerTrainigType = GetTrainingType();
				
				// The source slot's player and type and this slot's player and type are passed so
				// that TrainingMgr can exchange them. Both rows are redrawn afterwards, since the
				// two types may differ.
				TrainingMgr.Instance.ChangeTrainingPlayer( infoOldTraining, infoNewTraining );
				
				go.GetComponent<TrainingJoinListItem>().TrainingListItemScript.SetData(infoOldTraining.m_ePlayerTrainigType);
				TrainingListItemScript.SetData( infoNewTraining.m_ePlayerTrainigType );
				
				appLog.LogError( infoOldTraining.m_ePlayerTrainigType + " " + infoNewTraining.m_ePlayerTrainigType );
				appLog.LogError( infoOldTraining.m_serialPlayer + " " + infoNewTraining.m_serialPlayer );
			}			
		}
		
		//현재 사용하지 않음.
		void OnDoubleClick()
		{
		}
		
		void OnClick()
		{
			
		}
		
		void OnDrag(Vector2 delta)
		{					
			// Any drag cancels a pending single click.
			firstClick = false;
		}	
		
		void OnPress( bool isPress )
		{
			m_bPushed = isPress;
			
			if( isPress == true )
			{
				if( firstClick == false )
				{
					firstTime = System.DateTime.Now;
					firstClick = true;
				}
				else if( firstClick == true )
				{
					// The second press must fall within 0.5 seconds of the first. Either way the
					// window then closes, so a third press starts a new window.
					if( firstTime.AddSeconds(0.5) > System.DateTime.Now )
					{
						DoubleClick();
					}
					
					firstClick = false;
				}
			}
		}
		
		void DoubleClick()
		{
			appLog.LogError("더블클릭!!");
			
			// Empty and ADD slots ignore double clicks.
			if( GetSerialPlayer() <= 0 ) return;
			
			appLog.LogError("TrainingMgr.Instance.m_listTrainingListTemp.Count " + TrainingMgr.Instance.m_listTrainingListTemp.Count);
			
			foreach( T_stPlayerTraining pTraining in TrainingMgr.Instance.m_listTrainingListTemp )
			{
				if( pTraining.m_serialPlayer == GetSerialPlayer() )
				{
					// Only the first entry with this serial is removed. The loop stops right away
					// because changing a List during foreach would invalidate its enumerator.
					TrainingMgr.Instance.m_listTrainingListTemp.Remove(pTraining);
					break;
				}
			}
			
			// Training info and the trainable players are rebuilt from the changed temporary list
			// before the list page is shown again.
			TrainingMgr.Instance.MakeTrainingInfo();
			TrainingMgr.Instance.MakeAblePlayers();
			
			TrainingMgr.Instance.m_pTrainingUI.GoPage(E_TrainingPage.List);
		}
		
		void OneClick()
		{
			T_stPlayerInfo infoPlayer = PlayerObject.GetComponent<CreatePlayerUI>().m_pPlayerInfo;
			
			// Empty slots, and slots without player data, open nothing.
			if( infoPlayer == null || m_lSerialPlayer == 0 )
			{
				appLog.LogError("머니예");
				return;
			}
			
			GameObject objPlayerInfoPrefab = (GameObject)appMgr.appResMgr.Instance.GetResource("pnl_PlayerInfo", "Prefabs" , appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct);
			GameObject objPlayerInfo = NGUITools.AddChild(GameObject.Find("root_UI"), objPlayerInfoPrefab);
			objPlayerInfo.transform.localPosition = new Vector3(0,0,-300);
			objPlayerInfo.GetComponent<CreatePlayerInfoUI>().SetData(infoPlayer, true, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);
			objPlayerInfo.SetActive(true);
			
			appLog.LogError("원클릭!!");
		}
	}
}
