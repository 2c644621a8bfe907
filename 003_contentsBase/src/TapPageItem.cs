/*
 * Handles one tab of a dragged tab strip whose parent holds a UICenterOnChildExRankVer. That
 * component remembers the centred and selected tab. Selecting a tab resets the previous one,
 * springs the panel to centre this tab, enlarges and recolours its label, and sends its index to
 * m_goSendObject. Dragging only resets the previous tab.
 */
using UnityEngine;

public class TapPageItem : MonoBehaviour {

	public		UILabel	comValue;
	public		Vector3	vScaleFromVal;
	public		Vector3	vScaleToVal;
	public		Color	coNormalColor;
	public		Color	coSelectColor;
	public		GameObject	m_goSendObject;
	public		string	m_sMethodName;
	public	float	springStrength 				= 8.0f;
	public	float	fDuration					= 0.2f;
	/// <summary>
	/// This tab's x offset inside the grid, set by TapPaging as cellWidth times index.
	/// </summary>
	public	float	m_fGridValueWidth			= 0.0f;


	void	OnDrag ()
	{
		appLog.Log("OnDrag       "+gameObject.name);
		UICenterOnChildExRankVer	comUICenterOnChild = gameObject.transform.parent.GetComponent<UICenterOnChildExRankVer>();

		if(null != comUICenterOnChild.centeredObject)
		{
			comUICenterOnChild.centeredObject.GetComponent<TapPageItem>().ScaleOnOff(false);
		}

		if(null != comUICenterOnChild.selectObject)
		{
			TweenColor.Begin(comUICenterOnChild.selectObject.GetComponent<TapPageItem>().comValue.gameObject, 0.2f, coNormalColor);
		}
	}

	void	OnClick()
	{
		appLog.Log("OnClick");
		string	sPrefix	= "item_";
		// The index is the name with its first five characters (the length of "item_") removed, so
		// "item_3" gives 3; a remainder that is not a number makes Convert.ToInt32 throw.
		int		nStep	= System.Convert.ToInt32(name.Substring(sPrefix.Length, name.Length - sPrefix.Length));
		
		SetTap();
	}

	private	void	SendTapIndex(int nIdx)
	{
		m_goSendObject.SendMessage(m_sMethodName, nIdx, SendMessageOptions.DontRequireReceiver );// 해당 메세지가 없어도 에러메세지 뜨지 마라
	}
	
	public void ScaleOnOff(bool IsOn)
	{
		Vector3	vRealVal	= comValue.transform.localScale;
		
		if (true == IsOn) 
		{
			vRealVal		= vScaleToVal;
			TweenColor.Begin(comValue.gameObject, 0.2f, coSelectColor);

			string	sPrefix	= "item_";
			int		nStep	= System.Convert.ToInt32(name.Substring(sPrefix.Length, name.Length - sPrefix.Length));
			// Only selection notifies the receiver: the method named by m_sMethodName gets the
			// index parsed from the name, with no error if it is missing.
			m_goSendObject.SendMessage(m_sMethodName, nStep, SendMessageOptions.DontRequireReceiver );// 해당 메세지가 없어도 에러메세지 뜨지 마라
		}
		else 			
		{
			vRealVal			= vScaleFromVal;
			TweenColor.Begin(comValue.gameObject, 0.2f, coNormalColor);
		}
		
		TweenScale.Begin(comValue.gameObject, fDuration, vRealVal);
	}

	public void	SetTap()
	{
		appLog.Log("TapPageItem::SetTap()        "+gameObject.name);
		UICenterOnChildExRankVer	comUICenterOnChild	= gameObject.transform.parent.GetComponent<UICenterOnChildExRankVer>();
		
		if(null != comUICenterOnChild.centeredObject) 
		{
			comUICenterOnChild.centeredObject.GetComponent<TapPageItem>().ScaleOnOff(false);
		}
		
		if(null != comUICenterOnChild.selectObject)
		{
			TweenColor.Begin(comUICenterOnChild.selectObject.GetComponent<TapPageItem>().comValue.gameObject, 0.2f, coNormalColor);
		}
		
		// 탭 중앙 위치로 이동
		UIDragPanelContents	dbcScript = gameObject.GetComponent<UIDragPanelContents>();
		Vector3				vPosition = new Vector3 (m_fGridValueWidth, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
		
		// Centres the tab: with a clip width of 400 and a grid offset of 300, (300 - 200) * -1
		// gives -100, while the first tab at 0 gives 200.
		vPosition.x	= (vPosition.x - dbcScript.draggablePanel.panel.clipRange.z / 2) * -1;
		SpringPanel.Begin (dbcScript.draggablePanel.gameObject, vPosition, springStrength);
		
		ScaleOnOff(true);
		
		TweenColor.Begin(comValue.gameObject, 0.2f, coSelectColor);
		
		// 나중을 위해 변수 설정
		comUICenterOnChild.centeredObject	= gameObject;
		comUICenterOnChild.selectObject		= gameObject;
	}
}
