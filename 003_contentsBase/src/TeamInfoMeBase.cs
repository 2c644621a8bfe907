/*
 * Switches the base panel between the info, emblem and uniform sub-views. BaseTypeClicked adjusts
 * the uniform selection on comCommon, then calls ChangeBaseType. ChangeBaseType remembers the last
 * requested type, so calling it with no argument applies that choice again. The emblem and uniform
 * views open only once the team-me data holds emblem or uniform entries. Otherwise CheckData asks
 * the lobby server for the list and leaves the view unchanged. Start advances the renewal tutorial
 * one frame later for a tutorial sponsor.
 */
using appCommon;
using appMgr;
using netCommon;
using System.Collections;
using UnityEngine;

public class TeamInfoMeBase : MonoBehaviour
{
    #region 변수
    /// <summary>
    /// Stays -1 until a type is passed in; ChangeBaseType() before that matches no branch and
    /// changes nothing.
    /// </summary>
    private int m_iType = -1;

    public eBaseType m_eBT = eBaseType.eNormal;
    public TeamInfoMeBaseCommon comCommon = null;
    public TeamInfoMeBaseInfo comInfo = null;
    public TeamInfoMeBaseEmblem comEmblem = null;
    public TeamInfoMeBaseUniform comUniform = null;

    public enum eBaseType
    {
        eNormal,
        eEmblem,
        eUniform,
    }

    #endregion 변수

    public void SetData()
    {
        comCommon.SetData();
        comCommon.gameObject.SetActive( true );
        comInfo.gameObject.SetActive( true );
        comUniform.gameObject.SetActive( false );
        comEmblem.gameObject.SetActive( false );
    }

    public void BaseTypeClicked( int val )
    {
        appLog.Log( "BaseTypeClicked!! : " + val );

        if( val == ( int )eBaseType.eNormal )
        {
            comCommon.UiniformSelect_None();
        }
        else if( val == ( int )eBaseType.eEmblem )
        {
            comCommon.UiniformSelect_None();
        }
        else if( val == ( int )eBaseType.eUniform )
        {
            // -1 means no uniform is selected, so the first one (0) is selected and the uniform
            // view opens with a selection.
            if( comCommon.m_nSelectUniform == -1 )
            {
                comCommon.UniformClicked( 0 );
            }
        }

        //여기에서 띄운다.
        ChangeBaseType( val );
    }

    public void ChangeBaseType( int val = -1 )
    {
        appLog.Log( "ChangeBaseType : " + val );

        // If TeamInfoMe is not registered, teamInfoMe stays null and hiding the shop button is
        // skipped.
        GameObject pTeamMe = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.TeamInfoMe );
        TeamInfoMe teamInfoMe = null;

        if( pTeamMe != null )
        {
            teamInfoMe = pTeamMe.GetComponent<TeamInfoMe>();
        }

        if( val == -1 )
        {
            val = m_iType;
        }
        else
        {
            // Stored even when CheckData fails below, so a later ChangeBaseType() tries the same
            // type again.
            m_iType = val;
        }

        if( val == ( int )eBaseType.eNormal )
        {
            comInfo.gameObject.SetActive( true );
            comUniform.gameObject.SetActive( false );
            comEmblem.gameObject.SetActive( false );
            m_eBT = eBaseType.eNormal;

            if( teamInfoMe != null )
            {
                teamInfoMe.comBottom.m_pGoShopBtn.SetActive( false );
            }
        }
        else if( val == ( int )eBaseType.eEmblem )
        {
            if( CheckData() == true )
            {
                comEmblem.gameObject.SetActive( true );
                comEmblem.SetData();

                comUniform.gameObject.SetActive( false );
                comInfo.gameObject.SetActive( false );
                m_eBT = eBaseType.eEmblem;
            }
        }
        else if( val == ( int )eBaseType.eUniform )
        {
            if( CheckData() == true )
            {
                comUniform.gameObject.SetActive( true );
                comUniform.SetData();

                comEmblem.gameObject.SetActive( false );
                comInfo.gameObject.SetActive( false );
                m_eBT = eBaseType.eUniform;
            }
        }
    }

    private bool CheckData()
    {
        appDataTeamInfoMe kTeamMeData = ( appDataTeamInfoMe )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamInfoMe, 0 );

        if( kTeamMeData == null )
        {
            appLog.LogError( "appDataTeamInfoMe 정보가 없습니다." );
            return false;
        }

        // Requests the list only when both dictionaries are empty; if either has entries it
        // returns true. kLogin is used without a null check.
        if( kTeamMeData.m_dicUniform.Count == 0 && kTeamMeData.m_dicEmblem.Count == 0 ) //전혀 처음에 안눌러봤다..
        {
            appDataLogin kLogin = ( appDataLogin )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Login, 0 );

            //엠블렘 , 유니폼 리스트를 달라고 보낸다.
            contentsBase.CPT_TEAM_UB_RQ_UNI_EM_LIST packList = new contentsBase.CPT_TEAM_UB_RQ_UNI_EM_LIST();
            packList.m_keyRoute = kLogin.m_serialUser;
            UIDefineInfo.AddLoadingPage();
            appLog.Log( "CPT_TEAM_UB_RQ_UNI_EM_LIST 보냄" );
            theAppMain.Instance.m_client.Send2Server( packList, SERVER_TYPE.SERVER_Lobby );

            return false;
        }
        else
        {
            return true;
        }
    }

    private void Start()
    {
        StartCoroutine( StartNextFrame() );
    }

    private IEnumerator StartNextFrame()
    {
        // Waits one frame before checking the sponsor.
        yield return null;

        if( utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor( utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor ) )
        {
            utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
        }
    }
}
