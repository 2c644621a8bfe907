/*
 * Holds the widget references of one prize card that RenewalFAMoney clones and fills; a click only
 * logs.
 */
using UnityEngine;

public class RenewalFAMoneyItem : MonoBehaviour 
{
    public UISprite       m_sprDot;
    public UILabel        m_lblMoney;
    public UILabel        m_lblRanking;
	public UISprite       m_sprBG;

    void OnClick()
    {
		appLog.Log("RenewalFAMoneyItem::OnClick()");
    }
}
