/*
 * Holds the sprite and label references that RenewalChampionsMoney fills for each prize row; a
 * click only logs.
 */
using UnityEngine;

public class RenewalChampionsMoneyItem : MonoBehaviour
{
    public UISprite m_sprDot = null;
    public UILabel m_lblMoney = null;
    public UILabel m_lblRanking = null;
    public UISprite m_sprBG = null;
    
    private void OnClick()
    {
        appLog.Log("RenewalChampionsMoneyItem::OnClick()");
    }
}
