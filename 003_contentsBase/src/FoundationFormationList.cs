/*
 * On Start, clones the template button once per key of FoundationUI's formation dictionary, in key
 * enumeration order, placing each copy 52 units below the previous one and handing it the
 * formation name and data. The background is then stretched to 10 plus 52 per button, so four
 * formations give a height of 218, and the template itself is destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FoundationFormationList : MonoBehaviour
{
    public FoundationUI foundationUI;
    public GameObject basicButton;
    public UISprite formationBGSprite;
    // Use this for initialization
    void Start ()
    {   
        SetData();
	}

    void SetData()
    {
        IEnumerator iter = foundationUI.m_DicFormation.Keys.GetEnumerator();
        int iIndex = 0;

        while (iter.MoveNext())
        {
            string strFormation = (string)iter.Current;

            GameObject gob = NGUITools.AddChild(gameObject, basicButton);
            gob.transform.localPosition = new Vector3(basicButton.transform.localPosition.x, basicButton.transform.localPosition.y - (52 * iIndex), basicButton.transform.localPosition.z);
            gob.layer = basicButton.layer;
            gob.name = string.Format("btn_formation_{0:D2}", iIndex);

            iIndex++;

            gob.GetComponent<FoundationFormationItem>().SetData(strFormation, foundationUI.m_DicFormation[strFormation]);
        }

        formationBGSprite.transform.localScale = new Vector3(formationBGSprite.transform.localScale.x,  10 + (52 * iIndex), formationBGSprite.transform.localScale.z);

        DestroyObject(basicButton);
    }

    void OnShow()
    {
    }
}
