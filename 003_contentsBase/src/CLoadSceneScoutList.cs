/// <summary>
/// Shows the scout list by attaching the "pfb_ScoutList" prefab at the origin through the UI
/// manager singleton; no scene load or server request is made.
/// </summary>
public class CLoadSceneScoutList : CLoadScene
{
    public CLoadSceneScoutList(){}

    public override void ChangeScene()
    {
        utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPrefab("Prefabs/03_Trade/pfb_ScoutList", 
                                                                        false, 
                                                                        null, 
                                                                        new UnityEngine.Vector3(0f, 0f, 0f));
    }
}
