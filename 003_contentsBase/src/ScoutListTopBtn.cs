/*
 * Switches a sort-header button between a bar icon and an arrow that points one of two ways,
 * turned by a 0 or 180 degree rotation about z. Each click shows the arrow, flips its direction
 * and sends strMethodName to gobEventTarget with this GameObject as the argument.
 */
using UnityEngine;

public class ScoutListTopBtn : MonoBehaviour 
{
	public UISprite sprArrowIcon = null;
	public UISprite sprBarIcon = null;

	public bool IsArrowIconUpDown = false;

	public GameObject gobEventTarget = null;
	public string strMethodName = "RecvMessage";

	public void SetIconState(bool bIsUse, bool bIsUpDown = false)
	{
		IsArrowIconUpDown = bIsUpDown;
		if (IsArrowIconUpDown)
			sprArrowIcon.transform.localRotation = Quaternion.AngleAxis(0, new Vector3(0,0,1));
		else
			sprArrowIcon.transform.localRotation = Quaternion.AngleAxis(180, new Vector3(0,0,1));

		if (bIsUse)
		{
			sprArrowIcon.gameObject.SetActive(true);
			sprBarIcon.gameObject.SetActive(false);
		}
		else
		{
			sprArrowIcon.gameObject.SetActive(false);
			sprBarIcon.gameObject.SetActive(true);
		}
	}

	void OnClick()
	{
		SetIconState(true, !IsArrowIconUpDown);

		if (gobEventTarget)
		{
			gobEventTarget.SendMessage(strMethodName, gameObject);
		}
	}
}
