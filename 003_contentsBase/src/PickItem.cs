/*
 * Hides the first child on Awake and moves the object by each drag delta in local space.
 */
using UnityEngine;

public class PickItem : MonoBehaviour {    

    void Awake()
    {
        this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
    }


    public void PositDrag(Vector2 delta)
    {
        this.transform.localPosition += (Vector3)delta;
    }
}
