/*
 * Handles pick and short click on a PlayerInfoSmall entry. PickRecv copies the entry's player into
 * PickGameObject in TeamLineup_Formation style. A short click shows the player in SquadUI during
 * the World Nations Cup and in TacticsUI otherwise, then records this entry as that screen's
 * current selection. ItemEventSelectOneSide resolves drops and accepts only objects that carry
 * this component; OnDrop and MembersItemChange here only write to the log.
 */
using UnityEngine;

public class ItemEventSelect : ItemEvent
{
    protected override void PickRecv()
    {
        appLog.Log("PickRecv") ;

        contentsBase.T_stPlayerInfo playerInfo = gameObject.GetComponent<PlayerInfoSmall>().m_pPlayerInfo ;
        PickGameObject.gameObject.GetComponent<PlayerInfoSmall>().SetData( playerInfo, PlayerInfoSmall.ePlayerInfoSmallType.TeamLineup_Formation ) ;
    }

    protected override void ShortClickRecv()
    {
        appLog.Log("ShortClickRecv") ;

        contentsBase.T_stPlayerInfo playerInfo = gameObject.GetComponent<PlayerInfoSmall>().m_pPlayerInfo ;

        if(appMgr.appUIMgr.Instance.m_flagWorldNationsCup == true)
        {
            appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>().SetPlayerInfo( playerInfo, new Vector3( 0.0f, 0.0f, -300.0f), true, null );
            // The selection is recorded after SetPlayerInfo. Null is passed as the source object,
            // unlike ItemEventMember.
            appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>().comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall = GetComponent<PlayerInfoSmall>() ;
        }
        else
        {
            appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.Tactics ).GetComponent<TacticsUI>().SetPlayerInfo( playerInfo, new Vector3( 0.0f, 0.0f, -300.0f), true, null );            
            appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.Tactics ).GetComponent<TacticsUI>().comTeamLineUpPlayerSelectMain.m_pCurPlayerInfoSmall = GetComponent<PlayerInfoSmall>() ;
        }
    }

    protected override void OnPress( bool IsPress )
    {
        base.OnPress( IsPress ) ;
    }

    public void OnDrop(GameObject go)
    {
        appLog.Log( go.name + "  나?" ) ;
    }

    public static void MembersItemChange( GameObject pickGOB, GameObject targetGOB )
    {
        appLog.Log( "MembersItemChange : "  ) ;
    }
}
