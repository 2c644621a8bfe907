/*
 * Rebuilds the row of join slots for one training type from TrainingMgr's join list. It creates a
 * player item for each joined player, then an ADD item, then extra ADD items until the row has
 * m_con_iMinAddItem entries. Every item is a copy of JoinBasicItemObject, placed 127 units apart
 * starting at x 188, given the same layer, and set to scroll with the group's draggable panel.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;

using appMgr;

using System;

namespace appTraining
{
	public class TrainingJoinList : MonoBehaviour {
		
		const int m_con_iMinAddItem = 6;	//최소 조인아이템 갯수
		
		public GameObject JoinGroupObject;
		public GameObject JoinBasicItemObject;
	
		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () 
		{		
		}
		
		public void SetData( ePlayerTrainigType eTrainingType )
		{
			// Destroyed children are removed only at the end of the frame, so childCount stays the
			// same while this loop indexes through it.
			for( int i = 0; i<JoinGroupObject.transform.childCount; i++)
			{
				DestroyObject(JoinGroupObject.transform.GetChild(i).gameObject);
			}
			
			List<T_stPlayerTraining> listTraining = TrainingMgr.Instance.GetTrainingJoinList( eTrainingType );
			
			int iItemCount = listTraining.Count + 1;
			
			//선수+추가 버튼이라서 +1 해줌
			for( int i = 0; i <= listTraining.Count; i++ )
			{
				GameObject Item = NGUITools.AddChild(JoinGroupObject, JoinBasicItemObject);
				
				// With two players, the player items sit at x 188 and 315 and the ADD item at 442.
				Item.transform.localPosition = new Vector3(188 + i*127, -9, 0);
				
				//레이어를 묶어줌.
				Item.layer = JoinBasicItemObject.layer;				
				
				E_JoinItemType eJoinType = (i == listTraining.Count) ? E_JoinItemType.ADD : E_JoinItemType.Player ;
				
				Item.GetComponent<UIDragPanelContents>().draggablePanel = JoinGroupObject.GetComponent<UIDraggablePanel>();
				
				// Only player items get player data; the trailing ADD item receives null.
				T_stPlayerInfo infoPlayer = eJoinType == E_JoinItemType.Player ? TrainingMgr.Instance.GetPlayerData(listTraining[i]) : null;
				
				Item.GetComponent<TrainingJoinListItem>().SetData(eTrainingType, eJoinType, true, infoPlayer, JoinGroupObject.transform.parent.GetComponent<TrainingListItem>() );
				Item.name = string.Format("JoinItem_{0:D2}", i + 1);
				Item.SetActive(true);
			}
			
			//추가 버튼이 무조건 중앙에 찍는다.
			if( listTraining.Count < m_con_iMinAddItem - 1 )
			{
				// Pads the row up to six items. With two players, iItemCount starts at 3, so three
				// more ADD items go to x 569, 696 and 823, named JoinItem_04 to JoinItem_06. With
				// five or more players, nothing is added.
				for( int i = 0; i < ( m_con_iMinAddItem -1 -listTraining.Count ) ; i++ )
				{			
					GameObject Item = NGUITools.AddChild(JoinGroupObject, JoinBasicItemObject);
					Item.transform.localPosition = new Vector3(188 + iItemCount*127, -9, 0);
					
					//레이어를 묶어줌.
					Item.layer = JoinBasicItemObject.layer;
					               		
					Item.name = string.Format("JoinItem_{0:D2}", ++iItemCount);
					
					Item.GetComponent<UIDragPanelContents>().draggablePanel = JoinGroupObject.GetComponent<UIDraggablePanel>();
					// Only the last padding item hides its bar.
					Item.GetComponent<TrainingJoinListItem>().SetData(eTrainingType, E_JoinItemType.ADD, ( i == ( ( m_con_iMinAddItem - 1 -listTraining.Count ) - 1) ) ? false : true, null, JoinGroupObject.transform.parent.GetComponent<TrainingListItem>() );
					Item.SetActive(true);
				}							
			}			
		}
	}
}
