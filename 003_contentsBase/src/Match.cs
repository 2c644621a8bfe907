using UnityEngine;
using appMgr;
using utilCommon;

/// <summary>
/// Script of the live match scene (sc_MatchUI). EffectPanel holds the effects drawn over the pitch;
/// the top menu hides it while one of its pages covers the pitch. The scene registers as the Match
/// screen, which the broadcast and tactics popups send back to the lobby (OnGoToMainRobby); leaving
/// it takes the whole match prefab away.
/// </summary>
public class Match : MonoBehaviour
{
    public GameObject EffectPanel;

    void Start()
    {
        utilSingleTon<appUIMgr>.Instance.RegisterUI(eUIType.Match, gameObject, true, true);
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
