/*
 * Stacks lobby side icons in a vertical column. AddIcon, AddIconLast and RemoveIcon edit
 * m_ListIcon, ignoring duplicate or absent icons. Each change calls SetIcons, which hides
 * HelpIconObeject and every icon in ArrIcons, then shows and places only the listed ones. List
 * order is top to bottom.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainRobbySideIcon : MonoBehaviour
{
	private void Awake()
	{
		HelpIconObeject.SetActive( false );
	}

	private void Start()
	{
		SetIcons();
	}

	public void AddIcon( GameObject goIcon )
	{
		if( true == m_ListIcon.Contains( goIcon ) )
		{
			return;
		}
		int	iCount = m_ListIcon.Count;
		if( iCount < 0 )
		{
			iCount = 0;
		}
		// Inserting at Count appends, so the new icon goes to the bottom of the stack.
		m_ListIcon.Insert( iCount, goIcon );
		SetIcons();
	}

	public void AddIconLast( GameObject goIcon )
	{
		if( true == m_ListIcon.Contains( goIcon ) )
		{
			return;
		}
		// Inserts at index 0, which puts the icon at the top of the stack.
		m_ListIcon.Insert( 0, goIcon );
		SetIcons();
	}

	public void RemoveIcon( GameObject goIcon )
	{
		if( false == m_ListIcon.Contains( goIcon ) )
		{
			return;
		}
		m_ListIcon.Remove( goIcon );
		SetIcons();
	}

	private List<GameObject> m_ListIcon					= new List<GameObject>();

	private const float m_con_fSpaceHeight   		= 76f;

	private Vector2 m_con_vecPos					= new Vector2( 10f, -149f );

	public GameObject[] ArrIcons;
	public GameObject	HelpIconObeject;

	/// <summary>
	/// 이 함수는 SideIcon을 쌓아주는 함수입니다. 
	/// 이 함수로 SideIcon을 보여주려면 아래 코멘트를 참고해서 작업해주셔야합니다 :D
	/// 쌓으려는 SideIcon이 클릭되었을 때 SideIcon을 보여주도록 아래 코드를 추가합니다.
	/// //comLobbySideIcon.AddIcon( 쌓으려는 GameObject ); <= 이거만 추가하시면됩니다 ^^
	/// </summary>
	private void SetIcons()
	{
		HelpIconObeject.SetActive( false );

		for( int iCountA = 0; iCountA < ArrIcons.Length; ++iCountA )
		{
			ArrIcons[iCountA].SetActive( false );
		}

		for( int iCountA = 0; iCountA < m_ListIcon.Count; ++iCountA )
		{
			// Example: the icon at index 2 sits at y -149 - 152 = -301; the help icon is pushed 22
			// further down, so at index 2 it would sit at -323.
			float fPosY	= (iCountA * m_con_fSpaceHeight);
			if( m_ListIcon[iCountA] == HelpIconObeject )
			{
				fPosY += 22f;
			}
			// Only x and y are set; each icon keeps its own z.
			m_ListIcon[iCountA].transform.localPosition = new Vector3( m_con_vecPos.x, m_con_vecPos.y - fPosY, m_ListIcon[iCountA].transform.localPosition.z ); 
			m_ListIcon[iCountA].SetActive( true );
		}
	}

	private enum E_RobbySideIconType
	{
		FriendlyMatch = 0,
		Max,
	}
}
