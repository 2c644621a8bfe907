/*
 * Forwards two player ids and the goalkeeper flag to the detail view, and marks itself initialized
 * once that has run.
 */
using UnityEngine;
using appCommon;
using contentsBase;
using utilCommon;

public class PlayerCompareRecord : MonoBehaviour {

	public PlayerCompareRecordDetail 	comPlayerCompareRecordDetail;
	public bool							IsInit = false;

	public void	SetData(long n64LeftPlayer, long n64RightPlayer, bool bGK)
	{
		comPlayerCompareRecordDetail.SetData(n64LeftPlayer, n64RightPlayer, bGK);
		IsInit = true;
	}
}
