/*
 * Passes one side's team data and own-team flag to its basic header and then to its stadium panel.
 */
using UnityEngine;

using appCommon;

using appMgr;
using utilCommon;
using contentsBase;
public class TeamInfoOtherTop : MonoBehaviour {
	public TeamInfoOtherBasic BasicInfo;
	public TeaminfootherStadium StadiumInfo;


	public void SetData(bool bIsMyTeamInfo, T_stTeamInfoDetail pTeamInfo)
	{
		BasicInfo.SetData(bIsMyTeamInfo, pTeamInfo);
		StadiumInfo.SetData(bIsMyTeamInfo, pTeamInfo);
	}
}
