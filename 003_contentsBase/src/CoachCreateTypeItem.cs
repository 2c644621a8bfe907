/*
 * Shows one skill-manager attribute as a selectable card. SetData fills the title, icon,
 * description and one row per linked skill, then shows the card dimmed and scaled to 95%. OnClick
 * removes the dim overlay, tweens the card back to full size and sends this component to
 * gobEventTarget under strMethodName.
 */
using UnityEngine;
using utilCommon;
using contentsBase;

public class CoachCreateTypeItem : MonoBehaviour
{
    public UILabel comTitle;
    public UISprite comMainIcon;
    public UISprite comMainIconLeftBottom;
    public UILabel comDesc;
    public GameObject gobRoot;
    public GameObject gobDisable;
    public GameObject gobBasicSkillItem;
    public GameObject gobEventTarget;

    public hdSkillManagerAttribute m_phdSkillManagerAttribute;
    /// <summary>
    /// Receiver method name; change it to route clicks to another handler on gobEventTarget.
    /// </summary>
    public string strMethodName = "CoachTypeItemClick";

    public void SetData(GameObject gobRecv, hdSkillManagerAttribute phdData)
    {
        gobEventTarget = gobRecv;
        m_phdSkillManagerAttribute = phdData;

        Color coOutLine = UIDefineInfo.GetColorDataTable(phdData.m_strOutlineColor);
        comMainIconLeftBottom.color = coOutLine;
        comTitle.text = phdData.m_strAttributeName;
        comMainIcon.spriteName = UIDefineInfo.GetParsingString(phdData.m_strIcon, '/', 0);
        comDesc.text = phdData.m_strDesc;
        // Rows sit 44 units apart from y -286, e.g. the third skill (iCount 2) at -374.
        int iCount = 0;
        foreach (hdSkill phdSkill in phdData.m_linkSkill.GetLinked())
        {
            GameObject gobSkillItem = NGUITools.AddChild(gameObject, gobBasicSkillItem);
            gobSkillItem.GetComponent<CoachCreateSkillItem>().SetData(phdSkill, coOutLine);
            gobSkillItem.transform.localPosition = new Vector3(0, -286 - (44*iCount), 0);
            // Reparenting keeps world position, so the offset above is measured from this object,
            // not from gobRoot.
            gobSkillItem.transform.parent = gobRoot.transform;
            iCount++;
        }

        // gobBasicSkillItem is the row template and is destroyed here, so later calls have no
        // template to copy.
        Destroy(gobBasicSkillItem);
        gobDisable.SetActive(true);

        gobRoot.transform.localScale = new Vector3(0.95f, 0.95f, 1.0f);
    }

    void OnClick()
    {        
        appLog.Log("눌림");
        gobDisable.SetActive(false);

        TweenScale.Begin(gobRoot, 0.2f, new Vector3(1.0f, 1.0f, 1.0f)).method = UITweener.Method.EaseInOut;

        // DontRequireReceiver keeps a missing handler on the target from raising an error.
        gobEventTarget.SendMessage(strMethodName, gameObject.GetComponent<CoachCreateTypeItem>(), SendMessageOptions.DontRequireReceiver);
    }

}
