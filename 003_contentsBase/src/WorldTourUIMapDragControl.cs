/*
 * Lets the player pan the world tour map by dragging. Each NGUI drag delta is added to the x and y
 * of the map sprite's parent, so the sprite moves with its parent. Before each move,
 * CheckMoveAbleMap tests the left edge by comparing the sprite's scale with this object's scale.
 * When that limit is reached it snaps the parent back and drops the drag step. Start records the
 * sprite's starting local position, and OnPress only logs.
 */
using UnityEngine;

public class WorldTourUIMapDragControl : MonoBehaviour
{
    private const float m_con_fTopAreaHeight = 78f;
    private const float m_con_fBottomAreaHeight = 56f;
    public WorldTourUIMapControl WorldTourUIMapControlScript;

    private Vector2 vecMapLocalPositionOriginal;

    void Start()
    {
        vecMapLocalPositionOriginal = WorldTourUIMapControlScript.WorldTourMapSprite.transform.localPosition;
    }
    
    /// <summary>
    /// Runs for each drag message. The check comes first because it may reposition the parent
    /// itself, and in that case this step's delta is discarded.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        if (false == CheckMoveAbleMap())
        {
            return;
        }

        Vector3 posTomove = WorldTourUIMapControlScript.WorldTourMapSprite.transform.parent.localPosition;
        // Only x and y take the delta; z keeps the parent's current value.
        posTomove = new Vector3(WorldTourUIMapControlScript.WorldTourMapSprite.transform.parent.localPosition.x + delta.x, WorldTourUIMapControlScript.WorldTourMapSprite.transform.parent.localPosition.y + delta.y,
                                 WorldTourUIMapControlScript.WorldTourMapSprite.transform.parent.localPosition.z);
        WorldTourUIMapControlScript.WorldTourMapSprite.transform.parent.localPosition = posTomove;
    }

    void OnPress(bool bPress)
    {
        appLog.Log("OnPress : " + bPress);
    }

    private bool CheckMoveAbleMap()
    {
        // The sprite's position relative to its parent's parent: its own offset plus the offset
        // the drags have built up on its parent.
        Vector3 mapScreenLocalPos = WorldTourUIMapControlScript.WorldTourMapSprite.transform.localPosition + WorldTourUIMapControlScript.WorldTourMapSprite.transform.parent.localPosition;
        Vector3 mapScreenLocalScale = WorldTourUIMapControlScript.WorldTourMapSprite.transform.localScale;

        appLog.LogWarning(mapScreenLocalPos);
        appLog.LogWarning(mapScreenLocalScale);
        appLog.LogWarning(mapScreenLocalScale - this.transform.localScale);
        appLog.LogWarning(mapScreenLocalPos.x + (mapScreenLocalScale - this.transform.localScale).x);
        appLog.LogWarning(this.transform.localScale);
        appLog.LogWarning(mapScreenLocalScale);

        // Limit test on x: the sprite's position plus its extra width over this object (the
        // x-scale difference) must stay above 0. Example: sprite x-scale 2048, own x-scale 1024,
        // sprite local x 0 and parent x -1100 give -1100 + 1024 = -76, so the map is not moved.
        if (0 >= mapScreenLocalPos.x + (mapScreenLocalScale - this.transform.localScale).x)
        {
            // Snaps the parent's x to minus the scale difference (-1024 in the example), lowers y
            // by 1 and keeps z.
            Vector3 pinnedPos = new Vector3(0 - (mapScreenLocalScale - this.transform.localScale).x,
                                            WorldTourUIMapControlScript.WorldTourMapSprite.transform.parent.localPosition.y - 1,
                                            WorldTourUIMapControlScript.WorldTourMapSprite.transform.parent.localPosition.z);
            WorldTourUIMapControlScript.WorldTourMapSprite.transform.parent.localPosition = pinnedPos;
            return false;
        }
        return true;
    }
}
