/*
 * Creates the pool of hidden player cards for the starting eleven, con_iStarterPlayers of them, as
 * children of this object. Each card carries an ItemEventFormationTwoSide linked to the shared
 * pick item, which is found the same way as for substitutes.
 */
using UnityEngine;
using System.Collections.Generic;

public class FormationTop11 : MonoBehaviour
{
	public GameObject gobPickItem;
	
	public List<GameObject> listGobTop11 = new List<GameObject>();
	
	/// <summary>
	/// Each call appends another set to listGobTop11; the pick item is looked up only if unassigned
	/// and is then activated.
	/// </summary>
	public void Init()
	{		
		if( null == gobPickItem )
		{
			if ( false == appMgr.appUIMgr.Instance.m_flagWorldNationsCup )
				gobPickItem =  appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Tactics).GetComponent<TacticsUI>().comTeamLineUpFormationMain.GetFormationPickItem();
			else
				gobPickItem = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.TeamLineUp).GetComponent<SquadUI>().comTeamLineUpFormationMain.GetFormationPickItem();
		}

		gobPickItem.SetActive( true );
		
		GameObject obj_PlayerInfoSmall = ( GameObject )Resources.Load( "prefabs/obj_PlayerInfoSmall" );
		
		for( int nCount = 0; nCount < appMatch.MatchDefine.con_iStarterPlayers; nCount++ )
		{
			GameObject gobDummy = NGUITools.AddChild( gameObject, obj_PlayerInfoSmall );		
			
			if( null != gobDummy.GetComponent<UIPanel>())
			{
				Destroy(gobDummy.GetComponent<UIPanel>());
			}

			ItemEventFormationTwoSide comItemEventPlayerList = gobDummy.AddComponent<ItemEventFormationTwoSide>();
			comItemEventPlayerList.PickGameObject = gobPickItem;

			gobDummy.SetActive ( false );
			listGobTop11.Add( gobDummy );
		}		
	}
}
