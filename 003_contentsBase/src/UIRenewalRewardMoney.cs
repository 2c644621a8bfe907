using UnityEngine;

/// <summary>
/// Money reward row: the same background and icons as the other reward rows, with a title, the
/// amount and the money icon in place of the value labels.
/// </summary>
public class UIRenewalRewardMoney : MonoBehaviour
{
    public UISprite m_sprBG = null;
    public UISprite m_sprLight = null;
    public UISprite m_sprFlucIcon = null;
    public UISprite m_sprRewardIcon = null;
    public UILabel m_lblTitle = null;
    public UILabel m_lblMoneyValue = null;
    public UISprite m_sprMoneyIcon = null;
}
