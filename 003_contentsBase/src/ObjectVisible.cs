/*
 * A click shows or hides the target object according to the chosen mode; with no target, nothing
 * happens.
 */
using UnityEngine;

public class ObjectVisible : MonoBehaviour {
	public GameObject targetObject;
	public enum E_ObjectVisible
	{
		SHOW,
		HIDE,
		
	}
	public E_ObjectVisible m_eObjectVisible;
		
	void OnClick()
	{
		OnVisible();
	}

	public void	OnVisible()
	{
		if(null == targetObject)
		{
			return;
		}

		targetObject.SetActive(m_eObjectVisible == E_ObjectVisible.SHOW);
	}
}
