/*
 * Builds a summary panel: a title with a numeric value above a vertical list of rows, each with a
 * field name, a value and a colored dot. SetTitle, AddItem and Clear each run the child lookups on
 * first use, so they can be called in any order. AddItem clones a hidden template row under the
 * list object and records each clone, so Clear can destroy them all and restart the layout.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Resources;

public class MatchUIReplayAnalysisPlayer_PielPanelSummary : MonoBehaviour 
{
    private GameObject m_objPrefab = null;
    private UILabel m_lblTItle = null;
    private UILabel m_lblValue = null;
    public GameObject m_objList = null;
    public List<GameObject> m_ListAnalysis = null;
    public UISprite m_sprLine = null;
    /// <summary>
    /// Set only by InitializeUI; it guards the one-time child lookups and the creation of the item
    /// list.
    /// </summary>
    bool m_bInitialized = false;

    private void InitializeUI()
    {
        m_objPrefab = transform.FindChild("obj_Prefab").gameObject;

        m_objList = transform.FindChild("obj_List").gameObject;

        m_lblTItle = transform.FindChild("lbl_Title").gameObject.GetComponent<UILabel>();
        m_lblValue = transform.FindChild("lbl_Value").gameObject.GetComponent<UILabel>();

        m_ListAnalysis = new List<GameObject>();

        // The template stays hidden so only its clones show; AddItem switches each clone on.
        m_objPrefab.SetActive(false);

        NGUITools.AddChild(gameObject, m_objList);
        m_objList.name = "obj_ItemList";

        m_bInitialized = true;
    }
 
    public void SetTitle(string strTitle, int iValue)
    {
        if (m_bInitialized == false)
        {
            InitializeUI();
        }

        m_lblTItle.text = strTitle;
        // A negative value hides both the title and value labels, though the title text is still
        // updated; 12 shows "12", while -1 shows neither label.
        if (iValue >= 0)
        {
            m_lblTItle.gameObject.SetActive(true);
            m_lblValue.gameObject.SetActive(true);
            m_lblValue.text = iValue.ToString();
        }
        else
        {
            m_lblTItle.gameObject.SetActive(false);
            m_lblValue.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Unlike the other public methods, this does not trigger initialization.
    /// </summary>
    public void SetLineActive(bool bActive)
    {
        m_sprLine.gameObject.SetActive(bActive);
    }
    
    public void AddItem(string strField, int iValue, Color color, bool bPercent = false)
    {
        if (m_bInitialized == false)
        {
            InitializeUI();
        }

        GameObject objItem = NGUITools.AddChild(m_objList, m_objPrefab);
        int iCount = m_ListAnalysis.Count;
        // The row index prefix keeps names distinct even when field names repeat, for example
        // "obj_3:Goals".
        objItem.name = "obj_" + iCount + ":" + strField;
        m_ListAnalysis.Add(objItem);
        objItem.SetActive(true);

        UILabel lblField = objItem.transform.FindChild("lbl_FieldName").gameObject.GetComponent<UILabel>();
        UILabel lblValue = objItem.transform.FindChild("lbl_Value").gameObject.GetComponent<UILabel>();
        UISprite sprColorDot = objItem.transform.FindChild("spr_ColorDot").gameObject.GetComponent<UISprite>();

        lblField.text = strField;
        lblValue.text = iValue.ToString() + ((bPercent) ? "%" : string.Empty);
        sprColorDot.color = color;

        // Rows stack 35 units down from the template: index 0 sits on it, and index 3 is 105 units
        // lower.
        objItem.transform.localPosition = m_objPrefab.transform.localPosition + new Vector3(0f, -35 * iCount, 0f);
        lblField.gameObject.SetActive(true);
        lblValue.gameObject.SetActive(true);
        sprColorDot.gameObject.SetActive(true);
    }
    
    public void Clear()
    {
        if (m_bInitialized == false)
        {
            InitializeUI();
        }

        foreach (GameObject objItem in m_ListAnalysis)
        {
            DestroyObject(objItem);
        }

        // Emptying the list resets the count, so the next AddItem starts again at the top
        // position.
        m_ListAnalysis.Clear();
    }
}
