using UnityEngine;

/// <summary>
/// A tab checkbox of the player info menus: it knows which menu it stands for (CheckMenuType),
/// can be checked or unchecked from code (Set), and can be pressed from code (positOnClick) as if
/// the player had tapped it.
/// </summary>
public class UICheckboxEx : UICheckbox
{
	public AssistUtil.ePlayerInfoCheckMenuType CheckMenuType;

	public new void Set(bool bCheck)
	{
		base.Set(bCheck);
	}

	/// <summary>
	/// 눌린 것처럼 : 이미 선택된 탭이면 그대로.
	/// </summary>
	public void positOnClick()
	{
		if (isChecked)
			return;

		gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
}
