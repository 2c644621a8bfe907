/*
 * Sorts the rows of the team line-up screen by one of many player columns, then lays them out
 * again from top to bottom. SortPlayerList is the entry point. It advances the shared direction in
 * m_eTLUSO, records the column in m_eTLUST, fetches the line-up UI object and passes it to
 * OnSortByType, which picks a comparer and sorts SquadUI.m_lstPlayerItemList in place. Each column
 * comparer first sends rows showing the empty notice to the end through CheckEmpty. Those from the
 * transfer columns onward also send "-" labels to the end through CheckInvalidData. The rest parse
 * the row's displayed label text and multiply the result by m_eTLUSO, so that field must be
 * updated before any sort runs.
 */
using UnityEngine;
using utilCommon;
using appMgr;

public class TeamLineUpSort {
	/// <summary>
	/// The numeric values matter. Comparers multiply their raw -1 or 1 by the cast value, so eAsc
	/// (1) keeps the natural ascending result and eDesc (-1) inverts it. eOriginal (0) is never
	/// used as a multiplier, because OnSortByType only sorts when the direction is eAsc or eDesc.
	/// </summary>
	public enum eTeamLineUpSortOrder
	{
		eOriginal = 0,
		eDesc = -1,
		eAsc = 1,
	}
	
	/// <summary>
	/// The column to sort by. Every member has its own case in OnSortByType's switch that names its
	/// comparer, so a new member needs both a new case and a new comparer method.
	/// </summary>
	public enum eTeamLineUpSortType
	{
		ePosition = 0,
		eAge,
		eStamina,
		eMp,
		eGoal,
		eAssist,
		eYC,
		eRC,
		eMom,
		eRa,
		eVa,
		ePr,
		eTransfer_Va,
		eTransfer_Time,
		
		eAtk,
		eDef,
		ePhy,
		eMen,
		eGK,
		
		ePas,
		eCrs,
		eSht,
		eSpc,
		eDrb,
		eTch,
		ePrs,
		eMmk,
		eZdf,
		eTck,
		eInt,
		eCon,
		
		ePce,
		eAcc,
		eAgi,
		eStr,
		eSta,
		eAsp,
		
		eCrt,
		eVsn,
		eTen,
		eDec,
		eAgr,
		eInf,
		
		eRfx,
		eDfc,
		eKik,
		e1on1,
		eHnd,
		eAbh,
	}
	
	/// <summary>
	/// The current direction, read by every comparer during a sort. The field has no initializer,
	/// so it starts at the enum's zero value, eOriginal. The first SortPlayerList call on the
	/// default column therefore moves it to eDesc.
	/// </summary>
	public eTeamLineUpSortOrder		m_eTLUSO;
	/// <summary>
	/// The column last requested. SortPlayerList compares the requested column with this one to
	/// decide whether to keep cycling the direction or restart at eDesc.
	/// </summary>
	public eTeamLineUpSortType		m_eTLUST = eTeamLineUpSortType.ePosition;

	/// <summary>
	/// No setup. The fields hold eOriginal and ePosition until the first SortPlayerList call.
	/// </summary>
	public TeamLineUpSort()
	{
		
	}
	
	/// <summary>
	/// The public entry into sorting. Repeated calls for the same column cycle the direction
	/// through descending, ascending and original, and switching to another column always starts at
	/// descending. Example from a fresh instance: ePosition gives eDesc, ePosition again gives
	/// eAsc, a third ePosition gives eOriginal, and a fourth gives eDesc. Calling eAge right after
	/// the first ePosition gives eDesc, not eAsc. Any exception from the UI lookup, the sort or the
	/// layout is logged and not rethrown.
	/// </summary>
	public void SortPlayerList(eTeamLineUpSortType eTLUST)
	{	
		// The direction advances on every call, before the column check. The else-if chain makes
		// sure only one step is taken; separate ifs would carry eDesc on through eAsc to eOriginal
		// within a single call.
		if(m_eTLUSO==eTeamLineUpSortOrder.eDesc)
			m_eTLUSO = eTeamLineUpSortOrder.eAsc;
		else if(m_eTLUSO==eTeamLineUpSortOrder.eAsc)
			m_eTLUSO = eTeamLineUpSortOrder.eOriginal;
		else if(m_eTLUSO==eTeamLineUpSortOrder.eOriginal)
			m_eTLUSO = eTeamLineUpSortOrder.eDesc;
		
		// A new column discards the step just taken and restarts at eDesc, so the first request
		// for any other column always puts the highest values first.
		if(m_eTLUST!=eTLUST)
		{
			m_eTLUST = eTLUST;
			m_eTLUSO = eTeamLineUpSortOrder.eDesc;
		}
		appLog.Log("SortPlayerList : " + eTLUST);
		
		//프로퍼티의 값을 검사하여 정렬 실행
		try
		{
			// When the line-up UI is not found, nothing is sorted or moved. m_eTLUSO and m_eTLUST
			// have still been changed, so the next request continues the cycle from the new state.
			GameObject gobTeamLineUp = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.TeamLineUp);
			if(gobTeamLineUp != null)
			{
				// Reorders SquadUI.m_lstPlayerItemList in place. The loops below place rows by
				// list index, so they must run after this call for the screen to show the new
				// order.
				OnSortByType(gobTeamLineUp, eTLUST);
				
				// Running vertical offset. Row i's parent ends up at y = -64 * i, so the first row
				// sits at 0, the second at -64 and the third at -128. List order thus becomes
				// on-screen order, 64 units apart.
				float y = 0;
				if( utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup )
				{						
					// Each item's parent transform is moved, not the item itself, with x and z
					// reset to 0 in local space. The component lookup is repeated for every
					// iteration and index.
					for(int i = 0;i < gobTeamLineUp.GetComponent<SquadUI>().m_lstPlayerItemList.Count;i++)
					{
						gobTeamLineUp.GetComponent<SquadUI>().m_lstPlayerItemList[i].transform.parent.localPosition = new Vector3(0, y, 0);
						y -= 64;
					}
				}
				else
				{	
					for(int i = 0;i < gobTeamLineUp.GetComponent<SquadUI>().m_lstPlayerItemList.Count;i++)
					{
						gobTeamLineUp.GetComponent<SquadUI>().m_lstPlayerItemList[i].transform.parent.localPosition = new Vector3(0, y, 0);
						y -= 64;
					}
				}
			}
		}
		catch(System.Exception e)
		{
			// Parse failures inside a comparer, such as non-numeric label text, end up here as
			// well. The layout loops are then skipped, and only this log line records the failure.
			appLog.LogError("정렬 중 Exception : " + e.Message);
		}
	}

	/// <summary>
	/// Has the same shape as List&lt;T&gt;.Sort's Comparison delegate, so callCompare.Invoke can be
	/// passed straight to Sort as a method group.
	/// </summary>
	private delegate int deleCompare(TeamMembersItem item1, TeamMembersItem item2);
	/// <summary>
	/// Chooses a comparer from the current direction and column, then sorts the line-up's item list
	/// in place. The list is sorted only when m_eTLUSO is eAsc or eDesc, and with eOriginal the
	/// list keeps its current order. It reads m_eTLUSO, which the comparers also read, so
	/// SortPlayerList must set the direction before calling this.
	/// </summary>
	private void OnSortByType(GameObject gobTeamLineUp, eTeamLineUpSortType eTLUST)
	{
		deleCompare callCompare = null;
		appLog.Log("OnSortByType : " + eTLUST + " " + m_eTLUSO);
		
		if(m_eTLUSO == eTeamLineUpSortOrder.eOriginal)
		{
			callCompare = this.ComparePlayer_Original;
		}
		else
		{
			// Maps each column to its comparer, and every eTeamLineUpSortType member has a case
			// here. Some pairs read a label whose name differs from the column's, for example eStr
			// reads comPhy_Balance and eTen reads comMen_Determination. Check the comparer body
			// before assuming what a column sorts by.
			switch(eTLUST)
			{
				case eTeamLineUpSortType.ePosition:
					callCompare = this.ComparePlayer_Position;
					break;
				case eTeamLineUpSortType.eAge:
					callCompare = this.ComparePlayer_Age;
					break;
				case eTeamLineUpSortType.eStamina:
					callCompare = this.ComparePlayer_Stamina;
					break;
				case eTeamLineUpSortType.eMp:
					callCompare = this.ComparePlayer_Mp;
					break;
				case eTeamLineUpSortType.eGoal:
					callCompare = this.ComparePlayer_Goal;
					break;
				case eTeamLineUpSortType.eAssist:
					callCompare = this.ComparePlayer_Assist;
					break;
				case eTeamLineUpSortType.eYC:
					callCompare = this.ComparePlayer_YellowCard;
					break;
				case eTeamLineUpSortType.eRC:
					callCompare = this.ComparePlayer_RedCard;
					break;
				case eTeamLineUpSortType.eMom:
					callCompare = this.ComparePlayer_Mom;
					break;
				case eTeamLineUpSortType.eRa:
					callCompare = this.ComparePlayer_Rating;
					break;
				case eTeamLineUpSortType.eVa:
					callCompare = this.ComparePlayer_Va;
					break;
				case eTeamLineUpSortType.ePr:
					callCompare = this.ComparePlayer_Pr;
					break;
				case eTeamLineUpSortType.eTransfer_Va:
					callCompare = this.ComparePlayer_TrasnsferVa;
					break;
				case eTeamLineUpSortType.eTransfer_Time:
					callCompare = this.ComparePlayer_TrasnsferTime;
					break;
					
				case eTeamLineUpSortType.eAtk:
					callCompare = this.ComparePlayer_Atk;
					break;
				case eTeamLineUpSortType.eDef:
					callCompare = this.ComparePlayer_Def;
					break;
				case eTeamLineUpSortType.ePhy:
					callCompare = this.ComparePlayer_Phy;
					break;
				case eTeamLineUpSortType.eMen:
					callCompare = this.ComparePlayer_Men;
					break;
				case eTeamLineUpSortType.eGK:
					callCompare = this.ComparePlayer_GK;
					break;
					
	 			case eTeamLineUpSortType.ePas:
					callCompare = this.ComparePlayer_Pas;
					break;
				case eTeamLineUpSortType.eCrs:
					callCompare = this.ComparePlayer_Crs;
					break;
				case eTeamLineUpSortType.eSht:
					callCompare = this.ComparePlayer_Sht;
					break;
				case eTeamLineUpSortType.eSpc:
					callCompare = this.ComparePlayer_Spc;
					break;
				case eTeamLineUpSortType.eDrb:
					callCompare = this.ComparePlayer_Drb;
					break;
				case eTeamLineUpSortType.eTch:
					callCompare = this.ComparePlayer_Tch;
					break;
					
	 			case eTeamLineUpSortType.ePrs:
					callCompare = this.ComparePlayer_Prs;
					break;
				case eTeamLineUpSortType.eMmk:
					callCompare = this.ComparePlayer_Mmk;
					break;
				case eTeamLineUpSortType.eZdf:
					callCompare = this.ComparePlayer_Zdf;
					break;
				case eTeamLineUpSortType.eTck:
					callCompare = this.ComparePlayer_Tck;
					break;
				case eTeamLineUpSortType.eInt:
					callCompare = this.ComparePlayer_Int;
					break;
				case eTeamLineUpSortType.eCon:
					callCompare = this.ComparePlayer_Con;
					break;
					
				case eTeamLineUpSortType.ePce:
					callCompare = this.ComparePlayer_Pce;
					break;
				case eTeamLineUpSortType.eAcc:
					callCompare = this.ComparePlayer_Acc;
					break;
				case eTeamLineUpSortType.eAgi:
					callCompare = this.ComparePlayer_Agi;
					break;
				case eTeamLineUpSortType.eStr:
					callCompare = this.ComparePlayer_Str;
					break;
				case eTeamLineUpSortType.eSta:
					callCompare = this.ComparePlayer_Sta;
					break;
				case eTeamLineUpSortType.eAsp:
					callCompare = this.ComparePlayer_Asp;
					break;

				case eTeamLineUpSortType.eCrt:
					callCompare = this.ComparePlayer_Crt;
					break;
				case eTeamLineUpSortType.eVsn:
					callCompare = this.ComparePlayer_Vsn;
					break;
				case eTeamLineUpSortType.eTen:
					callCompare = this.ComparePlayer_Ten;
					break;
				case eTeamLineUpSortType.eDec:
					callCompare = this.ComparePlayer_Dec;
					break;
				case eTeamLineUpSortType.eAgr:
					callCompare = this.ComparePlayer_Agr;
					break;
				case eTeamLineUpSortType.eInf:
					callCompare = this.ComparePlayer_Inf;
					break;
	 			
				case eTeamLineUpSortType.eRfx:
					callCompare = this.ComparePlayer_Rfx;
					break;
				case eTeamLineUpSortType.eDfc:
					callCompare = this.ComparePlayer_Dfc;
					break;
				case eTeamLineUpSortType.eKik:
					callCompare = this.ComparePlayer_Kik;
					break;
				case eTeamLineUpSortType.e1on1:
					callCompare = this.ComparePlayer_1on1;
					break;
				case eTeamLineUpSortType.eHnd:
					callCompare = this.ComparePlayer_Hnd;
					break;
				case eTeamLineUpSortType.eAbh:
					callCompare = this.ComparePlayer_Abh;
					break;
			}
			
			if( utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup )
			{
				// List.Sort is not a stable sort. Rows whose comparer returns 0, such as equal
				// values or two empty rows, may swap places from one sort to the next.
				gobTeamLineUp.GetComponent<SquadUI>().m_lstPlayerItemList.Sort(callCompare.Invoke);
			}
			else
			{
				gobTeamLineUp.GetComponent<SquadUI>().m_lstPlayerItemList.Sort(callCompare.Invoke);
			}
		}

	}
	
	int ComparePlayer_Original(TeamMembersItem item1, TeamMembersItem item2)
	{
		string szItem1 = item1.transform.parent.name;
		string szItem2 = item2.transform.parent.name;
		
		return string.Compare(szItem1, szItem2);
	}
	
	// 포지션 순
	int ComparePlayer_Position(TeamMembersItem item1, TeamMembersItem item2)
	{
		// CheckEmpty returns -100 when neither row is empty, and any other value is returned as
		// final. That value is not multiplied by m_eTLUSO, so empty rows stay at the bottom in
		// both directions.
		int iCompareByEmpty = CheckEmpty(item1 ,item2);
		if(iCompareByEmpty != -100)
			return iCompareByEmpty;
		
		// Compares each player's best position by the numeric order of UIDefineInfo.PositionType.
		// Players with the same best position tie at 0, and there is no second key to break the
		// tie.
		UIDefineInfo.PositionType eType1 = UIDefineInfo.ConvertBestPosition(item1.m_pPlayerInfo);
		UIDefineInfo.PositionType eType2 = UIDefineInfo.ConvertBestPosition(item2.m_pPlayerInfo);
		
		// With eDesc (-1), eType1 < eType2 gives -1 * -1 = 1, which places item1 after item2, so
		// larger enum values come first. With eAsc (1), the same pair gives -1.
		if(eType1 < eType2)
			return -1 * (int)m_eTLUSO;
		else if(eType1 > eType2)
			return 1 * (int)m_eTLUSO;
		else
			return 0;
	}
	
	// 나이 순
	int ComparePlayer_Age(TeamMembersItem item1, TeamMembersItem item2)
	{
		// The age label is parsed with int.Parse on every comparison. There is no "-" check in
		// this comparer, so the label must hold a plain integer or the whole sort stops with an
		// exception.
		int iCompareByEmpty = CheckEmpty(item1 ,item2);
		if(iCompareByEmpty != -100)
			return iCompareByEmpty;
		
		// age
		if(int.Parse(item1.comNormalAge.text) < int.Parse(item2.comNormalAge.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comNormalAge.text) > int.Parse(item2.comNormalAge.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;	
	}
	
	// 체력 순
	int ComparePlayer_Stamina(TeamMembersItem item1, TeamMembersItem item2)
	{
		// Sorts by the comStamina label, which is a different label from comPhy_Stamina used by
		// eSta. The label must parse as an int, because no "-" check runs here.
		int iCompareByEmpty = CheckEmpty(item1 ,item2);
		if(iCompareByEmpty != -100)
			return iCompareByEmpty;
		
		if(int.Parse(item1.comStamina.text) < int.Parse(item2.comStamina.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comStamina.text) > int.Parse(item2.comStamina.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;	
	}	
	
	// 출전 순
	int ComparePlayer_Mp(TeamMembersItem item1, TeamMembersItem item2)
	{
		// Sorts by the comMatch label using the same empty-then-integer scheme. Equal counts tie
		// at 0.
		int iCompareByEmpty = CheckEmpty(item1 ,item2);
		if(iCompareByEmpty != -100)
			return iCompareByEmpty;
		
		if(int.Parse(item1.comMatch.text) < int.Parse(item2.comMatch.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comMatch.text) > int.Parse(item2.comMatch.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}	
	
	// 골 순
	int ComparePlayer_Goal(TeamMembersItem item1, TeamMembersItem item2)
	{
		// Sorts by the comGoal label. A non-integer label raises a parse exception, which
		// SortPlayerList catches.
		int iCompareByEmpty = CheckEmpty(item1 ,item2);
		if(iCompareByEmpty != -100)
			return iCompareByEmpty;
		
		if(int.Parse(item1.comGoal.text) < int.Parse(item2.comGoal.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comGoal.text) > int.Parse(item2.comGoal.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}	

	// 어시스트 순
	int ComparePlayer_Assist(TeamMembersItem item1, TeamMembersItem item2)
	{
		// Sorts by the comAssist label using the same empty-then-integer scheme as the comparers
		// above.
		int iCompareByEmpty = CheckEmpty(item1 ,item2);
		if(iCompareByEmpty != -100)
			return iCompareByEmpty;
		
		if(int.Parse(item1.comAssist.text) < int.Parse(item2.comAssist.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comAssist.text) > int.Parse(item2.comAssist.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}	

	// 옐로우카드 순
	int ComparePlayer_YellowCard(TeamMembersItem item1, TeamMembersItem item2)
	{
		// Sorts by the comYellowCard label. With eDesc, a row showing 3 comes before a row showing
		// 1.
		int iCompareByEmpty = CheckEmpty(item1 ,item2);
		if(iCompareByEmpty != -100)
			return iCompareByEmpty;
		
		if(int.Parse(item1.comYellowCard.text) < int.Parse(item2.comYellowCard.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comYellowCard.text) > int.Parse(item2.comYellowCard.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}

	// 레드카드 순
	int ComparePlayer_RedCard(TeamMembersItem item1, TeamMembersItem item2)
	{
		// Sorts by the comRedCard label. The label must be integer text.
		int iCompareByEmpty = CheckEmpty(item1 ,item2);
		if(iCompareByEmpty != -100)
			return iCompareByEmpty;
		
		if(int.Parse(item1.comRedCard.text) < int.Parse(item2.comRedCard.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comRedCard.text) > int.Parse(item2.comRedCard.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}

	// MOM 순
	int ComparePlayer_Mom(TeamMembersItem item1, TeamMembersItem item2)
	{
		// Sorts by the comMOM label. The label must be integer text.
		int iCompareByEmpty = CheckEmpty(item1 ,item2);
		if(iCompareByEmpty != -100)
			return iCompareByEmpty;
		
		if(int.Parse(item1.comMOM.text) < int.Parse(item2.comMOM.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comMOM.text) > int.Parse(item2.comMOM.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}	

	/// <summary>
	/// Parses the rating label as a float using the current culture's number format. For example,
	/// "6.5" against "7.0" with eDesc returns 1, so the 7.0 row comes first.
	/// </summary>
	int ComparePlayer_Rating(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCompareByEmpty = CheckEmpty(item1 ,item2);
		if(iCompareByEmpty != -100)
			return iCompareByEmpty;
		
		// a점수
		if(float.Parse(item1.comRating.text) < float.Parse(item2.comRating.text))
			return -1 * (int)m_eTLUSO;
		else if(float.Parse(item1.comRating.text) > float.Parse(item2.comRating.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}

	/// <summary>
	/// Sorts by the comContractPay label after removing its currency formatting.
	/// </summary>
	int ComparePlayer_Va(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCompareByEmpty = CheckEmpty(item1 ,item2);
		if(iCompareByEmpty != -100)
			return iCompareByEmpty;
		
		// Removes every "$" first. The commas are removed before parsing, so "$1,250" becomes
		// 1250. Text that still isn't an integer after that, or that is beyond int range, throws.
		string szItem1 = item1.comContractPay.text.Replace("$", string.Empty);
		string szItem2 = item2.comContractPay.text.Replace("$", string.Empty);
		
		int iItem1 = int.Parse(szItem1.Replace(",", string.Empty));
		int iItem2 = int.Parse(szItem2.Replace(",", string.Empty));
		
		if(iItem1 < iItem2)
			return -1 * (int)m_eTLUSO;
		else if(iItem1 > iItem2)
			return 1 * (int)m_eTLUSO;
		else
			return 0;
	}

	/// <summary>
	/// Sorts by the comContract label after removing the "y" characters.
	/// </summary>
	int ComparePlayer_Pr(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCompareByEmpty = CheckEmpty(item1 ,item2);
		if(iCompareByEmpty != -100)
			return iCompareByEmpty;
		
		// Every "y" is removed, not just a trailing one, so "3y" becomes 3. Any other leftover
		// text makes int.Parse throw.
		string szItem1 = item1.comContract.text.Replace("y", string.Empty);
		string szItem2 = item2.comContract.text.Replace("y", string.Empty);
		
		int iItem1 = int.Parse(szItem1);
		int iItem2 = int.Parse(szItem2);
		
		if(iItem1 < iItem2)
			return -1 * (int)m_eTLUSO;
		else if(iItem1 > iItem2)
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}

	/// <summary>
	/// Sorts by the comBettingMoney label. This is the first comparer, in declaration order, to
	/// apply the "-" placeholder check.
	/// </summary>
	int ComparePlayer_TrasnsferVa(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		// After the empty check, a row whose label is exactly "-" goes after rows with real values
		// in either direction, because CheckInvalidData's result is not multiplied by m_eTLUSO.
		iCheckEmpty = CheckInvalidData(item1.comBettingMoney.text, item2.comBettingMoney.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
			
		if(int.Parse(item1.comBettingMoney.text) < int.Parse(item2.comBettingMoney.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comBettingMoney.text) > int.Parse(item2.comBettingMoney.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}

	/// <summary>
	/// Sorts by the comEndTime label as a plain integer. It must be numeric once the "-" case has
	/// been handled.
	/// </summary>
	int ComparePlayer_TrasnsferTime(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comEndTime.text, item2.comEndTime.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comEndTime.text) < int.Parse(item2.comEndTime.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comEndTime.text) > int.Parse(item2.comEndTime.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}

	/// <summary>
	/// Uses the same three steps as every comparer below: empty rows last, "-" labels last, then
	/// the parsed integer signed by m_eTLUSO.
	/// </summary>
	int ComparePlayer_Atk(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comAbility_Atk.text, item2.comAbility_Atk.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comAbility_Atk.text) < int.Parse(item2.comAbility_Atk.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comAbility_Atk.text) > int.Parse(item2.comAbility_Atk.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}

	/// <summary>
	/// Reads comAbility_Def. Ties return 0 with no second key.
	/// </summary>
	int ComparePlayer_Def(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comAbility_Def.text, item2.comAbility_Def.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comAbility_Def.text) < int.Parse(item2.comAbility_Def.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comAbility_Def.text) > int.Parse(item2.comAbility_Def.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}

	/// <summary>
	/// Reads comAbility_Phy.
	/// </summary>
	int ComparePlayer_Phy(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comAbility_Phy.text, item2.comAbility_Phy.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comAbility_Phy.text) < int.Parse(item2.comAbility_Phy.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comAbility_Phy.text) > int.Parse(item2.comAbility_Phy.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}

	/// <summary>
	/// Reads comAbility_Men.
	/// </summary>
	int ComparePlayer_Men(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comAbility_Men.text, item2.comAbility_Men.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comAbility_Men.text) < int.Parse(item2.comAbility_Men.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comAbility_Men.text) > int.Parse(item2.comAbility_Men.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
	
	/// <summary>
	/// Reads comAbility_GK.
	/// </summary>
	int ComparePlayer_GK(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comAbility_GK.text, item2.comAbility_GK.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comAbility_GK.text) < int.Parse(item2.comAbility_GK.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comAbility_GK.text) > int.Parse(item2.comAbility_GK.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}

	/// <summary>
	/// Reads comAtk_Pass. A label holding decimals or spaces throws inside int.Parse.
	/// </summary>
	int ComparePlayer_Pas(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comAtk_Pass.text, item2.comAtk_Pass.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comAtk_Pass.text) < int.Parse(item2.comAtk_Pass.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comAtk_Pass.text) > int.Parse(item2.comAtk_Pass.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}

	/// <summary>
	/// Reads comAtk_Cross.
	/// </summary>
	int ComparePlayer_Crs(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comAtk_Cross.text, item2.comAtk_Cross.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comAtk_Cross.text) < int.Parse(item2.comAtk_Cross.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comAtk_Cross.text) > int.Parse(item2.comAtk_Cross.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}

	/// <summary>
	/// Reads comAtk_Shoot.
	/// </summary>
	int ComparePlayer_Sht(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comAtk_Shoot.text, item2.comAtk_Shoot.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comAtk_Shoot.text) < int.Parse(item2.comAtk_Shoot.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comAtk_Shoot.text) > int.Parse(item2.comAtk_Shoot.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comAtk_OffTheBall for the ePas group's eSpc column.
	/// </summary>
	int ComparePlayer_Spc(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comAtk_OffTheBall.text, item2.comAtk_OffTheBall.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comAtk_OffTheBall.text) < int.Parse(item2.comAtk_OffTheBall.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comAtk_OffTheBall.text) > int.Parse(item2.comAtk_OffTheBall.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comAtk_Dribble.
	/// </summary>
	int ComparePlayer_Drb(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comAtk_Dribble.text, item2.comAtk_Dribble.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comAtk_Dribble.text) < int.Parse(item2.comAtk_Dribble.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comAtk_Dribble.text) > int.Parse(item2.comAtk_Dribble.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comAtk_Touch.
	/// </summary>
	int ComparePlayer_Tch(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comAtk_Touch.text, item2.comAtk_Touch.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comAtk_Touch.text) < int.Parse(item2.comAtk_Touch.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comAtk_Touch.text) > int.Parse(item2.comAtk_Touch.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comDef_Pressure.
	/// </summary>
	int ComparePlayer_Prs(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comDef_Pressure.text, item2.comDef_Pressure.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comDef_Pressure.text) < int.Parse(item2.comDef_Pressure.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comDef_Pressure.text) > int.Parse(item2.comDef_Pressure.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comDef_Marking.
	/// </summary>
	int ComparePlayer_Mmk(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comDef_Marking.text, item2.comDef_Marking.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comDef_Marking.text) < int.Parse(item2.comDef_Marking.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comDef_Marking.text) > int.Parse(item2.comDef_Marking.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comDef_Positioning for the eZdf column.
	/// </summary>
	int ComparePlayer_Zdf(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comDef_Positioning.text, item2.comDef_Positioning.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comDef_Positioning.text) < int.Parse(item2.comDef_Positioning.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comDef_Positioning.text) > int.Parse(item2.comDef_Positioning.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comDef_Tackle.
	/// </summary>
	int ComparePlayer_Tck(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comDef_Tackle.text, item2.comDef_Tackle.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comDef_Tackle.text) < int.Parse(item2.comDef_Tackle.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comDef_Tackle.text) > int.Parse(item2.comDef_Tackle.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comDef_Intercept.
	/// </summary>
	int ComparePlayer_Int(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comDef_Intercept.text, item2.comDef_Intercept.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comDef_Intercept.text) < int.Parse(item2.comDef_Intercept.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comDef_Intercept.text) > int.Parse(item2.comDef_Intercept.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comDef_Concentration.
	/// </summary>
	int ComparePlayer_Con(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comDef_Concentration.text, item2.comDef_Concentration.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comDef_Concentration.text) < int.Parse(item2.comDef_Concentration.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comDef_Concentration.text) > int.Parse(item2.comDef_Concentration.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comPhy_Speed for the ePce column.
	/// </summary>
	int ComparePlayer_Pce(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comPhy_Speed.text, item2.comPhy_Speed.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comPhy_Speed.text) < int.Parse(item2.comPhy_Speed.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comPhy_Speed.text) > int.Parse(item2.comPhy_Speed.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comPhy_Accel.
	/// </summary>
	int ComparePlayer_Acc(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comPhy_Accel.text, item2.comPhy_Accel.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comPhy_Accel.text) < int.Parse(item2.comPhy_Accel.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comPhy_Accel.text) > int.Parse(item2.comPhy_Accel.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comPhy_Agility.
	/// </summary>
	int ComparePlayer_Agi(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comPhy_Agility.text, item2.comPhy_Agility.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comPhy_Agility.text) < int.Parse(item2.comPhy_Agility.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comPhy_Agility.text) > int.Parse(item2.comPhy_Agility.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comPhy_Balance for the eStr column.
	/// </summary>
	int ComparePlayer_Str(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comPhy_Balance.text, item2.comPhy_Balance.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comPhy_Balance.text) < int.Parse(item2.comPhy_Balance.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comPhy_Balance.text) > int.Parse(item2.comPhy_Balance.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comPhy_Stamina. This is not the comStamina label that eStamina uses.
	/// </summary>
	int ComparePlayer_Sta(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comPhy_Stamina.text, item2.comPhy_Stamina.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comPhy_Stamina.text) < int.Parse(item2.comPhy_Stamina.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comPhy_Stamina.text) > int.Parse(item2.comPhy_Stamina.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comPhy_Jump for the eAsp column.
	/// </summary>
	int ComparePlayer_Asp(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comPhy_Jump.text, item2.comPhy_Jump.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comPhy_Jump.text) < int.Parse(item2.comPhy_Jump.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comPhy_Jump.text) > int.Parse(item2.comPhy_Jump.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comMen_Creativity.
	/// </summary>
	int ComparePlayer_Crt(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comMen_Creativity.text, item2.comMen_Creativity.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comMen_Creativity.text) < int.Parse(item2.comMen_Creativity.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comMen_Creativity.text) > int.Parse(item2.comMen_Creativity.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comMen_Vision.
	/// </summary>
	int ComparePlayer_Vsn(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comMen_Vision.text, item2.comMen_Vision.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comMen_Vision.text) < int.Parse(item2.comMen_Vision.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comMen_Vision.text) > int.Parse(item2.comMen_Vision.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comMen_Determination for the eTen column.
	/// </summary>
	int ComparePlayer_Ten(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comMen_Determination.text, item2.comMen_Determination.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comMen_Determination.text) < int.Parse(item2.comMen_Determination.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comMen_Determination.text) > int.Parse(item2.comMen_Determination.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comMen_Decision.
	/// </summary>
	int ComparePlayer_Dec(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comMen_Decision.text, item2.comMen_Decision.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comMen_Decision.text) < int.Parse(item2.comMen_Decision.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comMen_Decision.text) > int.Parse(item2.comMen_Decision.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comMen_Aggressive.
	/// </summary>
	int ComparePlayer_Agr(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comMen_Aggressive.text, item2.comMen_Aggressive.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comMen_Aggressive.text) < int.Parse(item2.comMen_Aggressive.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comMen_Aggressive.text) > int.Parse(item2.comMen_Aggressive.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comMen_Influence.
	/// </summary>
	int ComparePlayer_Inf(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comMen_Influence.text, item2.comMen_Influence.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comMen_Influence.text) < int.Parse(item2.comMen_Influence.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comMen_Influence.text) > int.Parse(item2.comMen_Influence.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comGK_Reflex.
	/// </summary>
	int ComparePlayer_Rfx(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comGK_Reflex.text, item2.comGK_Reflex.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comGK_Reflex.text) < int.Parse(item2.comGK_Reflex.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comGK_Reflex.text) > int.Parse(item2.comGK_Reflex.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comGK_Command for the eDfc column.
	/// </summary>
	int ComparePlayer_Dfc(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comGK_Command.text, item2.comGK_Command.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comGK_Command.text) < int.Parse(item2.comGK_Command.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comGK_Command.text) > int.Parse(item2.comGK_Command.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comGK_GoalKick.
	/// </summary>
	int ComparePlayer_Kik(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comGK_GoalKick.text, item2.comGK_GoalKick.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comGK_GoalKick.text) < int.Parse(item2.comGK_GoalKick.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comGK_GoalKick.text) > int.Parse(item2.comGK_GoalKick.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comGK_OneOnOne.
	/// </summary>
	int ComparePlayer_1on1(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comGK_OneOnOne.text, item2.comGK_OneOnOne.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comGK_OneOnOne.text) < int.Parse(item2.comGK_OneOnOne.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comGK_OneOnOne.text) > int.Parse(item2.comGK_OneOnOne.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comGK_Handling.
	/// </summary>
	int ComparePlayer_Hnd(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comGK_Handling.text, item2.comGK_Handling.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comGK_Handling.text) < int.Parse(item2.comGK_Handling.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comGK_Handling.text) > int.Parse(item2.comGK_Handling.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}
		
	/// <summary>
	/// Reads comGK_ArialAbility. The label text must be an integer or exactly "-".
	/// </summary>
	int ComparePlayer_Abh(TeamMembersItem item1, TeamMembersItem item2)
	{
		int iCheckEmpty = CheckEmpty(item1 ,item2);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		iCheckEmpty = CheckInvalidData(item1.comGK_ArialAbility.text, item2.comGK_ArialAbility.text);
		if(iCheckEmpty != -100)
			return iCheckEmpty;
		
		if(int.Parse(item1.comGK_ArialAbility.text) < int.Parse(item2.comGK_ArialAbility.text))
			return -1 * (int)m_eTLUSO;
		else if(int.Parse(item1.comGK_ArialAbility.text) > int.Parse(item2.comGK_ArialAbility.text))
			return 1 * (int)m_eTLUSO;
		else
			return 0;		
	}

	/// <summary>
	/// Puts rows whose empty-notice object is active in the hierarchy after filled rows. The fixed
	/// results ignore m_eTLUSO, so an empty row against a filled row returns 1, the reverse returns
	/// -1, and two empty rows tie at 0. The value -100 means neither row is empty and the caller
	/// should keep comparing; it cannot clash with a real result, which is always -1, 0 or 1.
	/// activeInHierarchy is false when any parent is inactive, so such a row counts as filled.
	/// </summary>
	int CheckEmpty(TeamMembersItem item1, TeamMembersItem item2)
	{
		// empty check
		if(item1.gobEmptyNotice.activeInHierarchy == true && item2.gobEmptyNotice.activeInHierarchy == true)
			return 0;
		else if(item1.gobEmptyNotice.activeInHierarchy == true)
			return 1;
		else if(item2.gobEmptyNotice.activeInHierarchy == true)
			return -1;
		else
			return -100;
	}
	
	/// <summary>
	/// Applies the same scheme to label text. Only text equal to exactly "-" counts as no data, and
	/// it goes last in either direction. Empty or whitespace text returns -100 and is then parsed
	/// by the caller, which throws for it. A null string throws here on the Equals call.
	/// </summary>
	int CheckInvalidData(string szItem1, string szItem2)
	{
		if(szItem1.Equals("-") == true && szItem2.Equals("-") == true)
			return 0;
		else if(szItem1.Equals("-") == true)
			return 1;
		else if(szItem2.Equals("-") == true)
			return -1;
		else
			return -100;
	}
	
}
