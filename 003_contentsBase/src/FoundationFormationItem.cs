/*
 * Holds one formation button's label and data; a click makes the shared FoundationUI show that
 * formation index and calls OnVisible on the attached ObjectVisible.
 */
using UnityEngine;

public class FoundationFormationItem : MonoBehaviour
{
    public FoundationUI foundationUI;
    public UILabel FormationLabel;

    S_CreateFormation m_stCreateFormation;

    public void SetData(string strFormation, S_CreateFormation data)
    {
        m_stCreateFormation = data;
        FormationLabel.text = strFormation;
    }

    void OnClick()
    {
        foundationUI.SetFormationUI(m_stCreateFormation.m_iFormationIdx);
        GetComponent<ObjectVisible>().OnVisible();
    }    
}
