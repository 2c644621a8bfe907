/*
 * Places the world tour map sprite at the map coordinates held by WorldTourDataMgr when the object
 * wakes, and passes scene and level changes on to the balloon button control.
 */
using UnityEngine;
using utilCommon;

public class WorldTourUIMapControl : MonoBehaviour 
{
    public WorldTourUIMapDragControl WorldTourUIMapDragControlScript;
    public WorldTourUIBalloonButtonControl WorldTourUIBalloonButtonControlScript;

    public UISprite WorldTourMapSprite;
    
    void Awake()
    {
        WorldTourMapSprite.transform.localPosition = new Vector3(utilSingleTon<WorldTourDataMgr>.Instance.m_con_fMapX, utilSingleTon<WorldTourDataMgr>.Instance.m_con_fMapY);
    }

    public void SetUI(WorldTourUI.SceneType eSceneType, WorldTourUI.LevelType eLevelType)
    {
        WorldTourUIBalloonButtonControlScript.SetUI(eSceneType, eLevelType);
    }

    private void initializeUI()
    {
        
    }
}
