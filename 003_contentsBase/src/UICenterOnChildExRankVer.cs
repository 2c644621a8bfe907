using UnityEngine;

/// <summary>
/// UICenterOnChildEx for the ranking tab strips (TapPaging), whose children are TapPageItems.
/// </summary>
public class UICenterOnChildExRankVer : UICenterOnChildEx
{
	protected override void OnCentered(GameObject goCentered)
	{
		goCentered.GetComponent<TapPageItem>().ScaleOnOff(true);
	}
}
