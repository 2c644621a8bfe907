/*
 * Provides SetDisableObject, which deactivates the assigned target object.
 */
using UnityEngine;

public class SetDisable : MonoBehaviour
{
	public GameObject gobTarget;

	void SetDisableObject()
	{
		gobTarget.SetActive(false);
	}
}
