using UnityEngine;

/// <summary>
/// Adds only a field; all button behaviour comes from UIImageButton.
/// </summary>
public class UIImageButtonEx : UIImageButton {
	//mouseover시 보여줄 알파값
	public float alphaColor = 0;
}
