/*
 * Holds a link to the found-player list UI and, on an NGUI click, switches on the button's
 * E_ScoutFindButtonType.
 */
using UnityEngine;

namespace appScout
{
	public class ScoutFindButton : MonoBehaviour
	{
		public ScoutUIFoundPlayerList FoundUI;
		
		public E_ScoutFindButtonType m_eFindButtonType;
		
		private void OnClick()
		{
			switch (this.m_eFindButtonType)
			{
			case E_ScoutFindButtonType.FindPopupOpen:
			{
				break;
			}
			case E_ScoutFindButtonType.FindPopupClose:
			{
				break;
			}
			case E_ScoutFindButtonType.FindPlayer:
			{
				break;
			}
			}
		}
	}
}
