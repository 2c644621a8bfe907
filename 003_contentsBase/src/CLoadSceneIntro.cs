/// <summary>
/// Switches to the intro scene by starting an asynchronous load of level "01_Intro" and attaching
/// the intro prefab at the origin through the UI manager, without waiting for the load.
/// </summary>
public class CLoadSceneIntro : CLoadScene
{
    public CLoadSceneIntro(){}

    public override void ChangeScene()
    {
        UnityEngine.Application.LoadLevelAsync("01_Intro");
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPrefab("Prefabs/01_Intro/pfb_Intro", 
                                                                        false, 
                                                                        null, 
                                                                        new UnityEngine.Vector3(0f, 0f, 0f));
    }
}
