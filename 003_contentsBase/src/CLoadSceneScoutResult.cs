/// <summary>
/// Shows the scout result by attaching the "pfb_ScoutResult" prefab at the origin through the UI
/// manager singleton; no scene load or server request is made.
/// </summary>
public class CLoadSceneScoutResult : CLoadScene
{
    public CLoadSceneScoutResult(){}

    public override void ChangeScene()
    {
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPrefab("Prefabs/03_Trade/pfb_ScoutResult", 
                                                                        false, 
                                                                        null, 
                                                                        new UnityEngine.Vector3(0f, 0f, 0f));
    }
}
