/*
 * Holds references to a menu panel and player info UI; its click handler does nothing.
 */
using UnityEngine;

public class DetailInfoStart : MonoBehaviour
{
	public GameObject	MidMenuPanel;
	public	CreatePlayerInfoUI	playerInfoUI;

	void OnClick()
	{
	}

}
