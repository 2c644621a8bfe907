using UnityEngine;
using appMgr;
using appMatch;
using utilCommon;

/// <summary>
/// Script of the live match scene (sc_MatchUI). EffectPanel holds the effects drawn over the pitch;
/// the top menu hides it while one of its pages covers the pitch. The scene registers as the Match
/// screen, which the broadcast and tactics popups send back to the lobby (OnGoToMainRobby); leaving
/// it takes the whole match prefab away. Each frame the match's broadcast is asked for and played
/// (MatchDataMgr.UpdateBroadcast); what it changes refreshes the top menu's player record page.
/// </summary>
public class Match : MonoBehaviour
{
    public GameObject EffectPanel;
    public MatchUITopMenu TopMenu;

    void Start()
    {
        utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.Match, gameObject, true, true);
    }

    void Update()
    {
        if (utilSingleTon<MatchDataMgr>.Instance.UpdateBroadcast(Time.deltaTime) && null != TopMenu)
            TopMenu.SetRefreshPlayingSection();
    }

    void OnDestroy()
    {
        utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.Match);
        if (null != transform.parent)
            Destroy(transform.parent.gameObject);
    }

    void OnGoToMainRobby()
    {
        utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true);
        CLoadScene.Allocator(eUIType.MainRobby).ChangeScene();
    }
}
