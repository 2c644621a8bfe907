/*
 * Draws one check button as pressed or normal by swapping its sprite, its optional label colour
 * and any UIImageButton sprites. On click it asks its owning list to press it and release the
 * others.
 */
using UnityEngine;

public class UICheckButtonEvt : MonoBehaviour
{
	public UICheckButtonList checkList;
	public UISprite sprite;

	public string m_NormalSprite;
	public string m_PressSprite;

	public UILabel label;
	public Color m_NormalColor 	= new Color(0, 0, 0, 1);
	public Color m_PressColor 	= new Color(0, 0, 0, 1);



	public void SetButton(bool bIsPress)
	{
		if ( UIListMenu.m_bDetailLog )
			appLog.Log( string.Format("[{0}] : UICheckButtonEvt.Setbutton : {1}", gameObject.name, bIsPress) );

		sprite.spriteName = bIsPress ? m_PressSprite : m_NormalSprite;
		if(null != label)
		{
			label.color = bIsPress ? m_PressColor : m_NormalColor;
		}

		// An image button on the same object keeps its own sprites, so normal and disabled follow
		// the state while hover and press always use the pressed sprite.
		UIImageButton kImgBtn = GetComponent<UIImageButton>();
		if(null == kImgBtn)
			return;

		//이미지 버튼이 같이 있는 오브젝트일 경우 클릭 이미지 스프라이트 파일 변경
		kImgBtn.normalSprite		= bIsPress ? m_PressSprite : m_NormalSprite;
		kImgBtn.disabledSprite		= bIsPress ? m_PressSprite : m_NormalSprite;
		kImgBtn.hoverSprite			= m_PressSprite;
		kImgBtn.pressedSprite		= m_PressSprite;
	}


	public void OnClick()
	{
		if ( null == checkList)
			return;

		checkList.SetButton(this);
	}
}
