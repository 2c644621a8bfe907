/*
 * On click, asks the menu script to open the assigned page object.
 */
using UnityEngine;

public class MatchUITopMenuButton : MonoBehaviour {

	public GameObject PageObject;
	public MatchUITopMenu menuScript;
	private void OnClick()
	{
		menuScript.OnGoPage(PageObject);
	}
}
