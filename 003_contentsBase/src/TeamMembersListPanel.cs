/*
 * Records the panel's local position in Start, and RePosPanel springs the panel back there with
 * NGUI's SpringPanel, adding that component the first time it is needed.
 */
using UnityEngine;

public class TeamMembersListPanel : MonoBehaviour {

	private Vector3 oriPos;

	// Use this for initialization
	void Start () 
	{
		Vector3 pos = this.gameObject.transform.localPosition;
		oriPos = new Vector3(pos.x, pos.y, pos.z);
	}

	public void RePosPanel()
	{
		SpringPanel sp = this.gameObject.GetComponent<SpringPanel>();
		if (sp == null)
		{
			this.gameObject.AddComponent<SpringPanel>();
			sp = this.gameObject.GetComponent<SpringPanel>();
			// Start must already have run, or oriPos is still the zero vector.
			sp.target = oriPos;
			sp.strength = 1000;
		}
		else
		{
			sp.target = oriPos;
			sp.strength = 1000;
			sp.enabled = true;
		}
	}
}
