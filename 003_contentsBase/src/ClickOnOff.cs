/*
 * On click, activates every object in OnTarget and then deactivates every object in OffTarget, so
 * an object listed in both ends up inactive.
 */
using UnityEngine;
using utilCommon;
using appMgr;

public class ClickOnOff : MonoBehaviour
{
    public GameObject[] OnTarget;
    public GameObject[] OffTarget;

    void OnClick()
    {
        foreach (GameObject go in OnTarget)
        {
            go.SetActive(true);
        }

        foreach (GameObject go in OffTarget)
        {
            go.SetActive(false);
        }
    }
}
