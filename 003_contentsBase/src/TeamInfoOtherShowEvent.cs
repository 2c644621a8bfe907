/*
 * Opens the team info view for a stored team serial when its object is clicked. SetData must
 * supply the serial first, since a serial of zero makes the click do nothing.
 */
using UnityEngine;

using appCommon;

using appMgr;
using utilCommon;
using contentsBase;

public class TeamInfoOtherShowEvent : MonoBehaviour {
	private long m_lSerialTeam;
	
	public void SetData(long lSerialTeam)
	{
		m_lSerialTeam = lSerialTeam;
	}


	private void OnClick()
	{
		ShowTeamInfo();
	}

	public void ShowTeamInfo()
	{
		if(m_lSerialTeam == 0)
		{
			return;
		}

		utilSingleTon<appUIMgr>.Instance.ShowTeamInfo(m_lSerialTeam, null, false);
	}
}
