/*
 * Holds the seven inspector-assigned substitute slot objects and a pool of hidden player cards for
 * the substitutes area. Init resolves the shared pick item from TacticsUI, or from SquadUI in
 * World Nations Cup mode. It then creates con_iSubstitutePlayers cards under gobPlayerItemPanel,
 * each linked to the pick item. GetFormationBaseItem maps a SUB_1 to SUB_7 location to its slot
 * object.
 */
using UnityEngine;
using System.Collections.Generic;

public class FormationSub : MonoBehaviour
{
	public GameObject gobSub1;
	public GameObject gobSub2;
	public GameObject gobSub3;
	public GameObject gobSub4;
	public GameObject gobSub5;
	public GameObject gobSub6;
	public GameObject gobSub7;

	public GameObject gobPlayerItemPanel;

	public GameObject gobPickItem;

	/// <summary>
	/// Cards created by Init, in creation order; each Init call appends another full set.
	/// </summary>
	public List<GameObject> listGobSub = new List<GameObject>();

	public void Init( )
	{
		if( null == gobPickItem )
		{
			if ( false == appMgr.appUIMgr.Instance.m_flagWorldNationsCup )
				gobPickItem = appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.Tactics).GetComponent< TacticsUI >().comTeamLineUpFormationMain.GetFormationPickItem();
			else
				gobPickItem = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent< SquadUI >().comTeamLineUpFormationMain.GetFormationPickItem();
		}

		// Activated unconditionally, so the pick item must be assigned or found above.
		gobPickItem.SetActive ( true );
		
		GameObject obj_PlayerInfoSmall = ( GameObject )Resources.Load( "prefabs/obj_PlayerInfoSmall" );
	
		for ( int nCount = 0; nCount < appMatch.MatchDefine.con_iSubstitutePlayers; nCount++ )
		{
			GameObject gobDummy = NGUITools.AddChild( gobPlayerItemPanel, obj_PlayerInfoSmall );

			// The prefab's UIPanel is removed; Destroy takes effect at the end of the frame,
			// unlike the DestroyImmediate used for the formation list template.
			if( null != gobDummy.GetComponent<UIPanel>())
			{
				Destroy(gobDummy.GetComponent<UIPanel>());
			}

			ItemEventFormationTwoSide comItemEventPlayerList = gobDummy.AddComponent<ItemEventFormationTwoSide>();
			comItemEventPlayerList.PickGameObject = gobPickItem;

			gobDummy.SetActive ( false );
			listGobSub.Add( gobDummy );
		}
	}

    public GameObject GetFormationBaseItem(contentsBase.eLocationPlayer type)
	{
        GameObject gobItem = null;
		switch( type )
		{
        case contentsBase.eLocationPlayer.SUB_1:		    gobItem = gobSub1; break;
        case contentsBase.eLocationPlayer.SUB_2:		    gobItem = gobSub2; break;
        case contentsBase.eLocationPlayer.SUB_3:		    gobItem = gobSub3; break;
        case contentsBase.eLocationPlayer.SUB_4:		    gobItem = gobSub4; break;
        case contentsBase.eLocationPlayer.SUB_5:		    gobItem = gobSub5; break;
        case contentsBase.eLocationPlayer.SUB_6:		    gobItem = gobSub6; break;
        case contentsBase.eLocationPlayer.SUB_7:		    gobItem = gobSub7; break;
		// Any location outside SUB_1 to SUB_7 logs an error and yields null, so callers must check
		// the result.
		default:
			appLog.LogError ( "eLocationPlayerd가 잘못됐습니다." ); return null;
		}

		return gobItem;
	}
}
