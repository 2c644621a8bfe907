/*
 * Lazily builds the team and personal strategy panels as children of this object from local
 * prefabs, caching the component of each and calling its SetData only when the panel is first
 * created. A component assigned beforehand is returned as is, without SetData being called here.
 */
using UnityEngine;
using contentsBase;
using utilCommon;
using appMgr;
using appCommon;

public class TeamLineUpStrategy : MonoBehaviour
{

    public TeamStrategy comTeamStrategy; // ĳ��.
    public PersonalStrategy comPersonalStrategy; // ĳ��.

    /// <summary>
    /// ���� ��翡 ����Ī.
    /// </summary>
    public TeamStrategy GetTeamStrategyComponent()
    {
        // Unity's overloaded null check also treats a destroyed component as missing, so the panel
        // is then recreated and set up again.
        if (null == comTeamStrategy)
        {
            CreateTeamStrategy();

            // ������ ����.
            comTeamStrategy.SetData();
        }

        return comTeamStrategy;
    }

    /// <summary>
    /// ���� ��翡 ����Ī.
    /// </summary>
    public PersonalStrategy GetPersonalStrategyComponent()
    {
        if (null == comPersonalStrategy)
        {
            CreatePersonalStrategy();

            // ������ ����.
            comPersonalStrategy.SetData();
        }

        return comPersonalStrategy;
    }

    /// <summary>
    /// ���� ���.
    /// </summary>
    void CreateTeamStrategy()
    {
        GameObject resource = (GameObject)utilSingleTon<appMgr.appResMgr>.Instance.GetResource( "obj_TeamStrategy", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct );

        // ����.
        GameObject CreateObject;       
        // AddChild instantiates the prefab under this object, so the panel is destroyed along with
        // it.
        CreateObject = NGUITools.AddChild( gameObject, resource );

        // ĳ��.
        comTeamStrategy = CreateObject.GetComponent<TeamStrategy>();
        // Activating here makes the panel show even if the prefab is stored inactive.
        CreateObject.SetActive( true );
    }

     /// <summary>
    /// ���� ���.
    /// </summary>
    void CreatePersonalStrategy()
    {
        GameObject resource = (GameObject)utilSingleTon<appMgr.appResMgr>.Instance.GetResource( "obj_PersonalStrategy", "Prefabs", appMgr.appResMgr.eResourceType.eResourceType_Local, appMgr.appResMgr.eResourceLoadType.eResourceLoadType_Direct );

        // ����.
        GameObject CreateObject;       
        CreateObject = NGUITools.AddChild( gameObject, resource );

        // ĳ��.
        comPersonalStrategy = CreateObject.GetComponent<PersonalStrategy>();
        CreateObject.SetActive( true );
    }
}
