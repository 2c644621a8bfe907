/*
 * One shootout slot: a label shows O for a goal or X for a miss, with a cover sprite over misses.
 * The result lives only in the label, and IsGoal reads it back from there, so a hidden slot never
 * counts as a goal.
 */
using UnityEngine;

public class MatchUIShootOutListItem : MonoBehaviour
{
    public UISprite paneltyCoverSprite;
    public UILabel paneltyLabel;

    public void SetData(bool bGoal , bool bShow)
    {
        paneltyLabel.text = bGoal ? "O" : "X" ;
        paneltyCoverSprite.gameObject.SetActive(bGoal == false && bShow );
        paneltyLabel.gameObject.SetActive(bShow);
    }
    public void Clear()
    {
        paneltyLabel.gameObject.SetActive(false);
        paneltyCoverSprite.gameObject.SetActive(false);
    }

    public bool IsGoal()
    {
        if (paneltyLabel.gameObject.activeSelf && paneltyLabel.text == "O")
            return true;
        else
            return false;
    }
}
