/*
 * Handles press, pick, short click and drop on one team member item in the TeamLineUp SquadUI,
 * where child 0 holds a TeamMembersItem with the player data. Picking copies that player into
 * PickGameObject's child and turns on the pick item and the up/down scroll collider objects. An
 * accepted OnDrop on another item swaps the two players by serial, first in UIDefineInfo and then
 * in SquadUI, and turns those colliders off again. ChangeFormationClicked opens the formation
 * popup and is reached by name, for example through Lineup.OnClick's default RecvFuncName. The
 * World Nations Cup and regular-season branches run the same steps on the same SquadUI.
 */
using UnityEngine;

public class ItemEventMember : ItemEvent
{
    /// <summary>
    /// When not empty, OnPress swaps this name with the item background's sprite name, so after one
    /// swap the field holds the name that was replaced and the next call restores it.
    /// </summary>
    public string PressDownSpriteName = string.Empty ;

    protected override void PickRecv()
    {
        appLog.Log("PickRecv") ;

        if(appMgr.appUIMgr.Instance.m_flagWorldNationsCup == true)
        {
            /////////////////////////////////////////////////////////
            // World Nations Cup
            /////////////////////////////////////////////////////////

            SquadUI comTeamLineUp = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>() ;
            comTeamLineUp.gobTeamMembersPickItem.SetActive( true ) ;
            // Player data is read from child 0 of this item and written into child 0 of
            // PickGameObject, so both hierarchies need a TeamMembersItem at that position.
            contentsBase.T_stPlayerInfo playerInfo = gameObject.transform.GetChild(0).gameObject.GetComponent<TeamMembersItem>().m_pPlayerInfo ;
            PickGameObject.gameObject.transform.GetChild(0).GetComponent<TeamMembersItem>().SetData(playerInfo, false) ;
            appLog.Log( "충돌체 true" ) ;
            comTeamLineUp.m_pSqaudUpScrollCol.SetActive( true ) ;
            comTeamLineUp.m_pSqaudDownScrollCol.SetActive( true ) ;
        }
        else
        {
            /////////////////////////////////////////////////////////
            // 일반 시즌 게임
            /////////////////////////////////////////////////////////

            SquadUI comSquadUI = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>() ;
            comSquadUI.gobTeamMembersPickItem.SetActive( true ) ;
            contentsBase.T_stPlayerInfo playerInfo = gameObject.transform.GetChild(0).gameObject.GetComponent<TeamMembersItem>().m_pPlayerInfo ;
            PickGameObject.gameObject.transform.GetChild(0).GetComponent<TeamMembersItem>().SetData(playerInfo, false) ;
            appLog.Log( "충돌체 true" ) ;
            comSquadUI.m_pSqaudUpScrollCol.SetActive( true ) ;
            comSquadUI.m_pSqaudDownScrollCol.SetActive( true ) ;
        }
    }

    protected override void ShortClickRecv()
    {
        // GetComponentInChildren takes the first TeamMembersItem anywhere below this object,
        // unlike the GetChild(0) lookups in the other handlers.
        contentsBase.T_stPlayerInfo playerInfo = gameObject.GetComponentInChildren<TeamMembersItem>().m_pPlayerInfo ;
        appLog.Log(playerInfo) ;
        appLog.Log(gameObject) ;
        appLog.Log(appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp )) ;

        // In either mode SquadUI shows the player at position (0, 0, -300) and receives this item
        // as the source object.
        if(appMgr.appUIMgr.Instance.m_flagWorldNationsCup == true)
        {
            /////////////////////////////////////////////////////////
            // World Nations Cup
            /////////////////////////////////////////////////////////
            appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>().SetPlayerInfo( playerInfo, new Vector3( 0.0f, 0.0f, -300.0f), true, gameObject );
        }
        else
        {
            /////////////////////////////////////////////////////////
            // 일반 시즌
            /////////////////////////////////////////////////////////

            appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>().SetPlayerInfo( playerInfo, new Vector3( 0.0f, 0.0f, -300.0f), true, gameObject );
        }
    }

    protected override void OnPress( bool IsPress )
    {
        // Base handling runs first, then the sprite swap. Example: field "B_on" and sprite "B";
        // one call sets the sprite to "B_on" and the field to "B", and the next call swaps them
        // back.
        base.OnPress( IsPress ) ;

        if( string.Empty != PressDownSpriteName )
        {
            UISlicedSprite comSprite = gameObject.GetComponentInChildren<TeamMembersItem>().ItemBGSprite.GetComponent<UISlicedSprite>() ;

            string strSpriteName = comSprite.spriteName ;
            comSprite.spriteName = PressDownSpriteName ;
            PressDownSpriteName = strSpriteName ;
        }
    }

    public void OnDrop(GameObject go)
    {
        appLog.Log(go.name + "  OnDrop") ;

        // When OnDropCheck rejects the dragged object, no swap happens and the scroll colliders
        // are left as they are.
        if( OnDropCheck( go ) == false )
        {
            appLog.Log("OnDrop base.OnDropCheck(go) == false") ;
            return ;
        }

        // Clearing the shared ready flag marks the drag as used; ItemEventSelectOneSide.OnDrop
        // ignores drops while the flag is false.
        m_IsReadyToDrop = false ;

        // go is the dragged item and this object is the target; each needs a TeamMembersItem on
        // child 0 whose player info supplies the serial.
        TeamMembersItem pickItem   = go.transform.GetChild(0).GetComponent<TeamMembersItem>() ;
        TeamMembersItem targetItem = gameObject.transform.GetChild(0).GetComponent<TeamMembersItem>() ;

        long pickSerial   = pickItem.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer ;
        long targetSerial = targetItem.m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer ;

        // Serials are swapped in the UIDefineInfo tactics data first, then in SquadUI, which then
        // runs UpdateUI_TeamWork.
        UIDefineInfo.PlayerTacticsSwap( pickSerial, targetSerial ) ;

        if(appMgr.appUIMgr.Instance.m_flagWorldNationsCup)
        {
            // World Nations Cup
            SquadUI comTeamLineUp = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>() ;
            comTeamLineUp.PlayerSwap( pickSerial, targetSerial ) ;
            comTeamLineUp.UpdateUI_TeamWork() ;
            appLog.Log( "충돌체 false" ) ;
            // Turns off the scroll colliders that PickRecv turned on.
            comTeamLineUp.m_pSqaudUpScrollCol.SetActive( false ) ;
            comTeamLineUp.m_pSqaudDownScrollCol.SetActive( false ) ;
        }
        else
        {
            // 일반
            SquadUI comSquadUI = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>() ;
            comSquadUI.PlayerSwap( pickSerial, targetSerial ) ;
            comSquadUI.UpdateUI_TeamWork() ;
            appLog.Log( "충돌체 false" ) ;
            comSquadUI.m_pSqaudUpScrollCol.SetActive( false ) ;
            comSquadUI.m_pSqaudDownScrollCol.SetActive( false ) ;
        }
    }

    /// <summary>
    /// Adds the formation popup under gobTeamMembersPanel and passes this object to
    /// FormationPopup.SetData. Nothing opens when the lineup kind is ePlayerKind_2 or when a popup
    /// instance already exists.
    /// </summary>
    void ChangeFormationClicked()
    {
        if( appMgr.appUIMgr.Instance.m_flagWorldNationsCup == true )
        {
            SquadUI comTeamLineUp = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>() ;

            // Unity names instantiated copies with a "(Clone)" suffix, so finding that name means
            // a popup is already open, and a repeated click adds no second one.
            if( ( comTeamLineUp.eTeamLineupPlayerKind == contentsBase.ePlayerKind.ePlayerKind_2 ) || ( null != GameObject.Find( "pnl_FormationPopup(Clone)" ) ) )
            {
                return ;
            }

            GameObject objPrefab = ( GameObject )utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource( "pnl_FormationPopup" , "Prefabs" , appMgr.appResMgr.eResourceType.eResourceType_Local , appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct ) ;
            GameObject objPanel  = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>().gobTeamMembersPanel ;
            // NGUITools.AddChild instantiates the loaded prefab as a child of the team members
            // panel.
            GameObject objAdd    = NGUITools.AddChild( objPanel , objPrefab ) ;
            objAdd.GetComponent<FormationPopup>().SetData( gameObject ) ;
            return ;
        }
        else
        {
            SquadUI comSquadUI = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>() ;

            if( comSquadUI.eTeamLineupPlayerKind == contentsBase.ePlayerKind.ePlayerKind_2 || ( null != GameObject.Find( "pnl_FormationPopup(Clone)" ) ) )
            {
                return ;
            }

            GameObject objPrefab = ( GameObject )utilCommon.utilSingleTon<appMgr.appResMgr>.Instance.GetResource( "pnl_FormationPopup" , "Prefabs" , appMgr.appResMgr.eResourceType.eResourceType_Local , appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct ) ;
            GameObject objPanel  = appMgr.appUIMgr.Instance.GetUI( appMgr.eUIType.TeamLineUp ).GetComponent<SquadUI>().gobTeamMembersPanel ;
            GameObject objAdd    = NGUITools.AddChild( objPanel , objPrefab ) ;
            objAdd.GetComponent<FormationPopup>().SetData( gameObject ) ;
        }
    }
}
