// A small replacement for NGUI's SpringPanel, written from the project's callers: springs a panel
// to a target local position over the following frames (moving its clip range back as it goes, so
// that its contents scroll), then stops and runs onFinished.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	UIPanel mPanel;

	// Starts (or restarts) springing the panel on go to pos; a callback set before is kept.
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null)
			sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	// Starts (or restarts) springing the panel on go to pos, with onFinished (null for none).
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength, OnFinished onFinished)
	{
		SpringPanel sp = Begin(go, pos, strength);
		sp.onFinished = onFinished;
		return sp;
	}

	void Update()
	{
		Transform t = transform;
		Vector3 before = t.localPosition;
		Vector3 after = NGUIMath.Lerp(before, target, NGUIMath.SpringFactor(strength, Time.deltaTime));
		bool done = (after - target).sqrMagnitude < 0.01f;
		if (done)
			after = target;

		Move(after - before);

		if (done)
		{
			enabled = false;
			if (onFinished != null)
				onFinished();
		}
	}

	void Move(Vector3 offset)
	{
		if (mPanel == null)
			mPanel = GetComponent<UIPanel>();
		if (mPanel != null)
		{
			mPanel.MoveRelative(offset);
		}
		else
		{
			Transform t = transform;
			t.localPosition = t.localPosition + offset;
		}
	}
}
