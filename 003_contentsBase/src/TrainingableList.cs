/*
 * Fills a scrolling grid with the players that TrainingMgr lists as trainable for one position
 * category. SetData turns NONE into ALL and springs the panel back to its origin when the category
 * changes. It then destroys the previous items and adds one item and one background per player,
 * laid out in two columns. Each item gets a state flag derived from the player's stamina and is
 * given the player data to display.
 */
using System.Collections.Generic;
using UnityEngine;
using utilCommon;
using contentsBase;
using appCommon;

/// <summary>
/// The trainingable list.
/// </summary>
public class TrainingableList : MonoBehaviour
{
    /// <summary>
    /// The able basic item object.
    /// </summary>
    public GameObject AbleBasicItemObject;

    /// <summary>
    /// The able basic item B.
    /// </summary>
    public GameObject AbleBasicItemBGObject;
    
    /// <summary>
    /// The able group object.
    /// </summary>
    public GameObject AbleGroupObject;

    /// <summary>
    /// The m e category type.
    /// </summary>
    public UIDefineInfo.PositionCate m_eCateType = UIDefineInfo.PositionCate.NONE;

    private void Start()
    {
    }

    private void Update()
    {
    }

    /// <summary>
    /// Sets the data.
    /// </summary>
    /// <param name="eCateType">E cate type.</param>
    public void SetData(UIDefineInfo.PositionCate eCateType)
    {
        // NONE is treated as ALL, so neither the lookup below nor the stored category ever uses
        // NONE.
        if (eCateType == UIDefineInfo.PositionCate.NONE)
        {
            eCateType = UIDefineInfo.PositionCate.ALL;
        }

        // The scroll position is reset only when the category changes, so refreshing the same
        // category keeps it. A SpringPanel is added if the object lacks one, and it springs to x
        // 0, y 0 while keeping the current z.
        if (eCateType != this.m_eCateType)
        {
            SpringPanel springPanel = this.transform.GetComponent<SpringPanel>();
            if (null == springPanel)
            {
                springPanel = this.transform.gameObject.AddComponent<SpringPanel>();
            }

            springPanel.target = new Vector3(0, 0, this.transform.localPosition.z);
            springPanel.enabled = true;
        }

        this.m_eCateType = eCateType;
        appLog.LogError(this.m_eCateType);
        // Old children are destroyed before new ones are added, including the previous
        // obj_BGGroup. If the category has no list, the method returns with the group left empty.
        for (int i = 0; i < this.AbleGroupObject.transform.childCount; i++)
        {
            Object.DestroyObject(this.AbleGroupObject.transform.GetChild(i).gameObject);
        }

        List<T_stPlayerInfo> list;

        if (!utilSingleTon<TrainingMgr>.Instance.m_dicPosAblePlayers.TryGetValue(eCateType, out list))
        {
            return;
        }

        GameObject parentBG = NGUITools.AddChild(this.AbleGroupObject);
        parentBG.name = "obj_BGGroup";

        for (int i = 0; i < list.Count; i++)
        {
            GameObject child = NGUITools.AddChild(this.AbleGroupObject, this.AbleBasicItemObject);
            GameObject childBG = NGUITools.AddChild(parentBG, this.AbleBasicItemBGObject);

            // Items sit in two columns 113 units apart, with rows stepping 113 units down from
            // (737, -92). Example: i = 3 is in the right column of the second row, at (850, -205).
            float px = (i % 2 == 0) ? (0.0f) : (113.0f);

            child.transform.localPosition = new Vector3(737 + px, -92 - (i / 2) * 113, 0);
            childBG.transform.localPosition = child.transform.localPosition;
            childBG.transform.localScale = new Vector3(90, 103);
            child.layer = this.AbleBasicItemObject.layer;
            child.name = string.Format("AbleItem_{0:D2}", i + 1);
            childBG.name = string.Format("AbleBG_{0:D2}", i + 1);
            childBG.GetComponent<UISprite>().depth = -20;
            // The state is 1 for stamina of 30 or less, 0 for 31 to 50, and -1 above 50. It is
            // passed to SetFlag together with the player's location.
            int ePlayerState = -1;
            int iStamina = UIDefineInfo.GetPlayerStamina(list[i]);

            if (iStamina <= 30)
            {
                ePlayerState = 1;
            }
            else if (iStamina <= 50)
            {
                ePlayerState = 0;
            }

            child.GetComponent<CreatePlayerUI>().SetFlagTraining(true);
            child.GetComponent<CreatePlayerUI>().SetFlag((int)list[i].m_stPlayerInfoBasic.m_eLocationPlayer, ePlayerState, false, true);
            child.GetComponent<CreatePlayerUI>().SetData(list[i]);
            child.GetComponent<TrainingPlayerInfo>().SetData(list[i]);
            child.SetActive(true);
            childBG.SetActive(true);
        }
    }
}
