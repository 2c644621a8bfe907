/*
 * At start, sizes this object's box collider to the full screen, anchored at its top-left corner.
 */
using UnityEngine;

public class ResizeBlockAllCollider : MonoBehaviour
{
	void Start ()
	{
		Vector3 vcScreenSize = new Vector3(Screen.width, Screen.height , 1f);
		gameObject.GetComponent<BoxCollider>().size = vcScreenSize;
		gameObject.GetComponent<BoxCollider>().center = new Vector3(vcScreenSize.x/2f, -vcScreenSize.y/2f);
	}

}
