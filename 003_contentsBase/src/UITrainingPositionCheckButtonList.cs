/*
 * Turns a checked position button into a position category by name prefix and loads
 * TrainingableList with that category.
 */
using System;
using UnityEngine;
using utilCommon;

public class UITrainingPositionCheckButtonList : UICheckButtonList
{
    public TrainingableList ableList;
	
	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

    public override void SetButton(UICheckButtonEvt cbEvt)
    {
        base.SetButton(cbEvt);

        // The first two characters of the button name are a one-based number, so "03…" gives index
        // 2. A non-numeric or shorter name throws.
        int iIndex = Convert.ToInt32(cbEvt.name.Substring(0, 2)) -1;

        appLog.LogError(iIndex);
        ableList.SetData((UIDefineInfo.PositionCate)iIndex);
    }
}
