/*
 * Moves this object each frame from its starting local position toward a fixed end point and
 * shrinks it by the cosine of the progress, over up to 100 steps. Start must run first so the
 * start position and scale are captured before Update blends them.
 */
using UnityEngine;
using appCommon;
using appMgr;
using netCommon;
using contentsBase;
using utilCommon;

public class GoContinet : MonoBehaviour {

    Vector3 startPosition;
    Vector3 endPosition;

    Vector3 oriScale;
    /// <summary>
    /// Static, so every instance shares one step counter, and each instance's Update advances it.
    /// </summary>
    static int iCount = 0;
	// Use this for initialization
	void Start () {
        startPosition = transform.localPosition;
        oriScale = transform.localScale;

        endPosition = new Vector3(209.8f, -245.8f);
    }

    void Update()
    {
        if (iCount > 100) return;

        // Progress runs 0.00 to 0.99. At iCount 50 the object sits halfway, with scale cos(0.5) ≈
        // 0.88 of the original.
        float ratio = 0.01f * iCount;
        float value = 1 - ratio;
        float posClampValue = ratio;

        if (posClampValue >= 1) return;

        Vector3 lerpPosition = (startPosition * value) + (endPosition * posClampValue);
        transform.localPosition = lerpPosition;

        var scale = Mathf.Cos(ratio);
        appLog.LogError(ratio + " " + scale);

        transform.localScale = oriScale * scale;

        iCount++;
    }
}
