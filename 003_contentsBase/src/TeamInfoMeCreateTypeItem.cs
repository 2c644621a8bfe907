/*
 * Displays one skill attribute card with its title, icon, description and skill rows cloned from a
 * template, and reports clicks to its owner. SetData builds the card in a dimmed state at 0.95
 * scale. OnClick brightens it, scales it to full size and sends the component to gobEventTarget
 * under strMethodName.
 */
using UnityEngine;
using contentsBase;
using dataCommon;
using appCommon;
using appMgr;

public class TeamInfoMeCreateTypeItem : MonoBehaviour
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

    #region - colorguide
    public string strMethodName = "SkillAttributeTypeItemClick";
    #endregion

    public void SetData(GameObject gobRecv, hdSkillManagerAttribute phdData)
    {
        gobEventTarget = gobRecv;

        m_phdSkillManagerAttribute = phdData;

        Color col = UIDefineInfo.GetColorDataTable(phdData.m_strOutlineColor);

        comMainIconLeftBottom.color = col;


        comTitle.text = phdData.m_strAttributeName;
        comMainIcon.spriteName = UIDefineInfo.GetParsingString(phdData.m_strIcon, '/');
        comDesc.text = phdData.m_strDesc;
        
        int nIndex = 0;
        foreach (hdSkill phdSkillData in phdData.m_linkSkill.GetLinked())
        {
            Debug.Log("phdSkillData.GetIndex() : " + phdSkillData.GetIndex());
            // The skill with index 5 gets no row and does not advance nIndex, so the remaining
            // rows stay evenly spaced.
            if (phdSkillData.GetIndex() == 5)
            {
            }
            else
            {
                GameObject gob = NGUITools.AddChild(this.gameObject, gobBasicSkillItem);

                gob.GetComponent<TeamInfoMeCreateSkillItem>().SetData(phdSkillData, col);
                // Rows stack downward 44 units apart, starting at -286; for example, the third row
                // sits at -374. They keep the template's x.
                gob.transform.localPosition = new Vector3(gobBasicSkillItem.transform.localPosition.x, -286 - (44f * nIndex), 0f);
                // Setting Transform.parent keeps the world position, so the layout computed under
                // this object is kept while the row moves under gobRoot.
                gob.transform.parent = gobRoot.transform;

                ++nIndex;
            }

        }
        // The template is destroyed here, so SetData builds rows only once per card.
        Destroy(gobBasicSkillItem);
        // Every card starts dimmed and shrunk. Only OnClick, and dimming by the owner, change this
        // state afterwards.
        gobDisable.SetActive(true);
        gobRoot.transform.localScale = new Vector3(0.95f, 0.95f, 1f);
    }

    void OnClick()
    {
        appLog.Log("syncdone");
        gobDisable.SetActive(false);
        TweenScale.Begin(gobRoot, 0.2f, new Vector3(1f, 1f, 1f)).method = UITweener.Method.EaseInOut;
        // Sends this component as the argument. With the default name, TeamInfoMeCreate receives
        // it in SkillAttributeTypeItemClick.
        gobEventTarget.SendMessage(strMethodName, gameObject.GetComponent<TeamInfoMeCreateTypeItem>(), SendMessageOptions.DontRequireReceiver);
    }
}
