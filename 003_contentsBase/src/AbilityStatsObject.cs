/*
 * Writes one integer per stat label, colored by its value, then shows the truncated integer
 * average of the whole list in the title. For example, 70, 81 and 90 give 241 / 3 = 80.
 */
using UnityEngine;
using System.Collections.Generic;
using appCommon;
using contentsBase;
using utilCommon;

public class AbilityStatsObject : MonoBehaviour {

	public UILabel		comTitle;
	public UILabel[]	arrComStatsLabels = null;

	public void SetStatsData(List<int> listVal)
	{
		int iTotalAvg = 0;

		int nIndex = 0;
		// Walks the labels, not the list, so listVal needs at least as many entries as there are
		// labels.
		foreach(UILabel comLabel in arrComStatsLabels)
		{
			iTotalAvg += listVal[nIndex];
			comLabel.text = listVal[nIndex].ToString();
			comLabel.color = UIDefineInfo.TransStatusColor(listVal[nIndex]);
			++nIndex;
		}

		// Divides by the list's count, not the label count, so extra unlabeled values still count
		// toward the average.
		iTotalAvg /= listVal.Count;
		comTitle.text = iTotalAvg.ToString();
		comTitle.color = UIDefineInfo.TransStatusTitleColor(iTotalAvg);
	}
}
