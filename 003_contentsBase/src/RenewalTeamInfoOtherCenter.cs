/*
 * Holds inspector-assigned NGUI labels and sprites for a side-by-side comparison of two teams, My
 * and Other. It covers attack, defence, physical, mental and GK, with one label and one sprite for
 * each category on each side, and it has no logic of its own.
 */
using UnityEngine;
using contentsBase;

public class RenewalTeamInfoOtherCenter : MonoBehaviour
{
    public UILabel comMyAtk;
    public UILabel comMyDef;
    public UILabel comMyPhy;
    public UILabel comMyMen;
    public UILabel comMyGK;

    public UILabel comOtherAtk;
    public UILabel comOtherDef;
    public UILabel comOtherPhy;
    public UILabel comOtherMen;
    public UILabel comOtherGK;

    public UISprite m_sprMyAtk;
    public UISprite m_sprMyDef;
    public UISprite m_sprMyPhy;
    public UISprite m_sprMyMen;
    public UISprite m_sprMyGK;

    public UISprite m_sprOtherAtk;
    public UISprite m_sprOtherDef;
    public UISprite m_sprOtherPhy;
    public UISprite m_sprOtherMen;
    public UISprite m_sprOtherGK;
}
