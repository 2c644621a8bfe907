/*
 * Represents one selectable player card in the trade list. A click on a selected card deselects it
 * and asks the trade UI to remove the player. Otherwise, when the parent holds fewer than five
 * children, the card is selected and this object is sent by SendMessage to gobEventTarget's
 * strMethodName. Selection, highlight and card height all go through SetIconState.
 */
using UnityEngine;
using System;
using contentsBase;
using appMgr;

public class MultiPlayerListItem : MonoBehaviour {

	public SimpleInfo			m_pPlayCard;
	public T_stPlayerInfo		m_PlayerInfo = null;

	public GameObject 				gobParent;
	public GameObject 				gobSelect;
	public GameObject				gobCard;
	public bool						IsCardClick = false;
	public GameObject				gobEventTarget		= null;				/*<이벤트를 받을 오브젝트*/
	/*이벤트 받을 시 실행할 함수명 
	 * 해당 이벤트는 최소 1개의 매개변수를 가지며
	 * 메시지가 왔을 시 실행될 함수 (gobMessage)가 매개변수
	 */
	public string					strMethodName 		= "RecvMessage";

	void Start()
	{
		gobSelect.SetActive (false);
		
		// Shows the highlight at start if the player is already in the shared trade list.
		if(utilCommon.utilSingleTon<MultiPlayerTradeMgr>.Instance.m_listTradeList.Contains( m_PlayerInfo ) )
		{
			gobSelect.SetActive( true );
		}
	}

	void OnClick()
	{
		CardClick ();
	}

	void CardClick()
	{
		GameObject objUI = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI (appMgr.eUIType.MultiPlayerTrade);

		if (IsCardClick == true) {
			SetIconState( !IsCardClick );
			
			if (null != objUI)
			{
				objUI.GetComponent<MultiPlayerTradeUI>().RemoveTradeCard( m_PlayerInfo );				
			}				
		} 
		else 
		{
			if (gobParent.transform.childCount < 5)
			{
				SetIconState( !IsCardClick);	
				if ( gobEventTarget ) 
				{
					gobEventTarget.SendMessage( strMethodName, this.gameObject );
				}		
			}
		}
	}

	public void SetIconState( bool bIsUpDown = false )
	{
		// True adds the player to the shared list once and drops the card to y -55. False only
		// hides the highlight and lifts the card to y -46; it leaves the shared list unchanged.
		IsCardClick = bIsUpDown;
		if(IsCardClick == true)
		{
			if(!utilCommon.utilSingleTon<MultiPlayerTradeMgr>.Instance.m_listTradeList.Contains( m_PlayerInfo ) )
			{
				utilCommon.utilSingleTon<MultiPlayerTradeMgr>.Instance.m_listTradeList.Add( m_PlayerInfo );
			}
			gobCard.transform.localPosition = new Vector3(6, -55, -1.0f );
			gobSelect.SetActive( true );
		}
		else
		{	
			gobSelect.SetActive( false );
			gobCard.transform.localPosition = new Vector3(6, -46, -1.0f );
		}
	}


	

}
