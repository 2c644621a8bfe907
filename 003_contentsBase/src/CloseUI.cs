using UnityEngine;

/// <summary>
/// Close button: a click removes targetObject (its own object when no target is set). A disabled
/// component ignores clicks.
/// </summary>
public class CloseUI : MonoBehaviour
{
	public GameObject targetObject = null;

	public virtual void OnClick()
	{
		if (!enabled)
			return;

		Destroy((null != targetObject) ? targetObject : gameObject);
	}
}
