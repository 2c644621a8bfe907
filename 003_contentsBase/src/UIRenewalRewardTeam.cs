/*
 * Holds inspector-assigned sprite, label and two atlas references for a team reward row, with no
 * behavior of its own.
 */
using UnityEngine;

public class UIRenewalRewardTeam : MonoBehaviour
{
    public UISprite m_sprBG = null;
    public UISprite m_sprLight = null;
    public UISprite m_sprFlucIcon = null;
    public UISprite m_sprRewardIcon = null;
    public UILabel m_lblVlaue1 = null;
    public UILabel m_lblVlaue2 = null;
    public UILabel m_lblValue3 = null;
    public UIAtlas m_alsReward = null;
    public UIAtlas m_alsItem = null;

}
