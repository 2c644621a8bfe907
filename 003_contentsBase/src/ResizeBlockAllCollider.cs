using UnityEngine;

/// <summary>
/// Sizes the collider to the full screen in pixels so it blocks all input. The centre at (w/2,
/// -h/2) fits a top-left pivot.
/// </summary>
public class ResizeBlockAllCollider : MonoBehaviour
{
	void Start ()
	{
		Vector3 vcTemp = new Vector3(Screen.width, Screen.height , 1f);
		gameObject.GetComponent<BoxCollider>().size = vcTemp;
		gameObject.GetComponent<BoxCollider>().center = new Vector3(vcTemp.x/2f, -vcTemp.y/2f);
	}

}
