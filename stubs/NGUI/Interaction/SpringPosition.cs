// A small replacement for NGUI's SpringPosition, written from the project's callers: springs its
// object's local position to a target over the following frames, then stops and sends
// callWhenFinished to eventReceiver.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public GameObject eventReceiver;
	public string callWhenFinished;

	void Update()
	{
		Transform t = transform;
		Vector3 before = t.localPosition;
		Vector3 after = NGUIMath.Lerp(before, target, NGUIMath.SpringFactor(strength, Time.deltaTime));
		bool done = (after - target).sqrMagnitude < 0.01f;
		t.localPosition = done ? target : after;

		if (done)
		{
			enabled = false;
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
				eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		}
	}
}
