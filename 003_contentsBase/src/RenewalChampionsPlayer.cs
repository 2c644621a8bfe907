/*
 * Builds a horizontal champions player ranking from the league manager's player list, keeping only
 * entries whose rank category matches the selected menu type. SetScroll clears earlier items,
 * filters the shared m_tlChampLeaguePlayerInfo list and clones the m_dbcScrollItem template once
 * per kept entry under the draggable panel. It then places each clone by hand and fills it. Start
 * must run before ClearScroll or SetScroll, because ResetScrollPos restores the panel position and
 * clip range captured there; before that they would reset to zero. Start also sets the type to
 * MOM, overwriting any value given through BottoneType beforehand.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using netCommon;
using utilCommon;
using appCommon;

public class RenewalChampionsPlayer : MonoBehaviour
{
	public UIPanel m_pnlScroll;
	public UIDraggablePanel m_dbpScroll;
	public UIDragPanelContents m_dbcScrollItem;
	/// <summary>
	/// Clones made by the last SetScroll, in rank order. It is null after ClearScroll, and an empty
	/// list when SetScroll returns early.
	/// </summary>
	private List<RenewalChampionsPlayerItem> m_pScrollItem;
	public UILabel m_lblLevel;

	/// <summary>
	/// Panel position and clip range captured in Start and restored by ResetScrollPos, so each
	/// rebuild starts scrolled to the beginning.
	/// </summary>
	private Vector3 m_vScrollInitPos = Vector3.zero;
	private Vector4 m_vScrollClipPos = Vector4.zero;

	/// <summary>
	/// Selects which eCategoryPlayerRank SetScroll keeps. NONE and LAST match no case in its
	/// switch, so they produce an empty list.
	/// </summary>
	public enum PLAYERRECORDMENUTYPE
	{
		NONE = -1,
		MOM = 0,
		GOAL,
		ASSIST,
		INTERCEPT,
		GOODDEFENSE,

		LAST
	}
	private PLAYERRECORDMENUTYPE m_eBottonType = PLAYERRECORDMENUTYPE.NONE;

	/// <summary>
	/// Only stores the choice; SetScroll must be called afterwards for the list to change.
	/// </summary>
	public PLAYERRECORDMENUTYPE BottoneType
	{
		get { return m_eBottonType; }
		set { m_eBottonType = value; }
	}

	private void Start()
	{
		appLog.Log("RenewalRegularPlayer::Start()");
		m_vScrollInitPos = m_dbpScroll.transform.localPosition;
		m_vScrollClipPos = m_pnlScroll.clipRange;

		m_eBottonType = PLAYERRECORDMENUTYPE.MOM;
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.A))
		{

		}

		if (Input.GetKeyDown(KeyCode.B))
		{
			SetScroll();
		}
	}

	public void SetScroll()
	{
		appLog.Log("RenewalRegularPlayer::SetScroll()");

		// The level label is set before the data checks, so it updates even when the list ends up
		// empty.
		m_lblLevel.text = "Lv." + utilSingleTon<RenewalLeagueMgr>.Instance.m_nChampLevel.ToString();

		// ClearScroll also restores the saved scroll position and sets m_pScrollItem to null,
		// which is why a fresh list is created right after.
		ClearScroll();
		m_pScrollItem = new List<RenewalChampionsPlayerItem>();

		// A null or empty source list returns here, leaving no items and the template in whatever
		// active state it already had.
		if (null == utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo)
		{
			return;
		}

		if (0 >= utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo.Count)
		{
			return;
		}

		List<T_stStatistics_PlayerRanksInGame> pData = new List<T_stStatistics_PlayerRanksInGame>();


		// Every matching entry overwrites these. Each switch branch keeps a single category, so
		// the values left after the loop fit every built item. If nothing matches they stay empty,
		// but then no items are built.
		string szDesc = string.Empty;
		string szTypeIcon = string.Empty;
		// Filtering keeps the source order, so the rank shown below is the position in this
		// filtered list, not a value read from the data.
		for (int i = 0; i < utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo.Count; i++)
		{
			switch (m_eBottonType)
			{
				case PLAYERRECORDMENUTYPE.ASSIST:
					{
						if (eCategoryPlayerRank.eCategoryPlayerRank_Assist == utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo[i].m_eCategoryPlayerRank)
						{
							pData.Add(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo[i]);
							szDesc = "$KeyString:UI_RANK_menu_21";
							szTypeIcon = "PR_top_icon02";
						}
					}
					break;
				case PLAYERRECORDMENUTYPE.GOAL:
					{
						if (eCategoryPlayerRank.eCategoryPlayerRank_Goal == utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo[i].m_eCategoryPlayerRank)
						{
							pData.Add(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo[i]);
							szDesc = "$KeyString:UI_RANK_menu_22";
							szTypeIcon = "PR_top_icon01_02";
						}
					}
					break;
				case PLAYERRECORDMENUTYPE.GOODDEFENSE:
					{
						if (eCategoryPlayerRank.eCategoryPlayerRank_GoodDefense == utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo[i].m_eCategoryPlayerRank)
						{
							pData.Add(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo[i]);
							szDesc = "$KeyString:UI_RANK_menu_25";
							szTypeIcon = "PR_top_icon04";
						}
					}
					break;
				case PLAYERRECORDMENUTYPE.INTERCEPT:
					{
						if (eCategoryPlayerRank.eCategoryPlayerRank_Intercept == utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo[i].m_eCategoryPlayerRank)
						{
							pData.Add(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo[i]);
							szDesc = "$KeyString:UI_RANK_menu_23";
							szTypeIcon = "PR_top_icon03";
						}
					}
					break;
				case PLAYERRECORDMENUTYPE.MOM:
					{
						if (eCategoryPlayerRank.eCategoryPlayerRank_ManOfMatch == utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo[i].m_eCategoryPlayerRank)
						{
							pData.Add(utilSingleTon<RenewalLeagueMgr>.Instance.m_tlChampLeaguePlayerInfo[i]);
							szDesc = "$KeyString:UI_RANK_menu_24";
							szTypeIcon = "PR_top_icon05";
						}
					}
					break;

			}

		}
		// The template is activated before cloning so that the copies made by NGUITools.AddChild
		// start active. It is deactivated after the loop so that only the clones show.
		m_dbcScrollItem.gameObject.SetActive(true);

		for (int i = 0; i < pData.Count; i++)
		{
			m_pScrollItem.Add(NGUITools.AddChild(m_dbpScroll.gameObject, m_dbcScrollItem.gameObject).GetComponent<RenewalChampionsPlayerItem>());

			// Item 0 sits at x=10 at full size. Item 1 sits at 1*245+29=274, and items 2 and up at
			// i*234+39.5 (2 gives 507.5, 3 gives 741.5). Items from 1 on are lowered 16 units, get
			// nation, emblem and team name moved to fixed heights and a resized team background,
			// and have the my-player marker narrowed to 0.87 of its width.
			if (i > 1)
			{
				m_pScrollItem[i].transform.localPosition = new Vector3((i * 234) + 39.5f, m_dbcScrollItem.transform.localPosition.y - 16f, m_dbcScrollItem.transform.localPosition.z);

				m_pScrollItem[i].m_sprNation.transform.localPosition = new Vector3(m_pScrollItem[i].m_sprNation.transform.localPosition.x - 5f , -334f, m_pScrollItem[i].m_sprNation.transform.localPosition.z);
				m_pScrollItem[i].m_sprEmblem.transform.localPosition = new Vector3(m_pScrollItem[i].m_sprEmblem.transform.localPosition.x, -333f, m_pScrollItem[i].m_sprEmblem.transform.localPosition.z);
				m_pScrollItem[i].m_lblTeamName.transform.localPosition = new Vector3(m_pScrollItem[i].m_lblTeamName.transform.localPosition.x, -333f, m_pScrollItem[i].m_lblTeamName.transform.localPosition.z);
				m_pScrollItem[i].m_sprMyTemBG.transform.localScale = new Vector3(225f, 362f, 1f);
				m_pScrollItem[i].m_sprMyPlayer.transform.localScale = new Vector3(m_pScrollItem[i].m_sprMyPlayer.transform.localScale.x * 0.87f, m_pScrollItem[i].m_sprMyPlayer.transform.localScale.y, m_pScrollItem[i].m_sprMyPlayer.transform.localScale.z);
				m_pScrollItem[i].m_sprMyPlayer.transform.localPosition = new Vector3(m_pScrollItem[i].m_sprMyPlayer.transform.localPosition.x + 5f, m_pScrollItem[i].m_sprMyPlayer.transform.localPosition.y + 13f ,  m_pScrollItem[i].m_sprMyPlayer.transform.localPosition.z);

			}
			else if (i == 1)
			{
				m_pScrollItem[i].transform.localPosition = new Vector3((i * 245) + 29, m_dbcScrollItem.transform.localPosition.y - 16f, m_dbcScrollItem.transform.localPosition.z);

				m_pScrollItem[i].m_sprNation.transform.localPosition = new Vector3(m_pScrollItem[i].m_sprNation.transform.localPosition.x - 5f, -334f, m_pScrollItem[i].m_sprNation.transform.localPosition.z);
				m_pScrollItem[i].m_sprEmblem.transform.localPosition = new Vector3(m_pScrollItem[i].m_sprEmblem.transform.localPosition.x, -333f, m_pScrollItem[i].m_sprEmblem.transform.localPosition.z);
				m_pScrollItem[i].m_lblTeamName.transform.localPosition = new Vector3(m_pScrollItem[i].m_lblTeamName.transform.localPosition.x, -333f, m_pScrollItem[i].m_lblTeamName.transform.localPosition.z);
				m_pScrollItem[i].m_sprMyTemBG.transform.localScale = new Vector3(225f, 362f, 1f);
				m_pScrollItem[i].m_sprMyPlayer.transform.localScale = new Vector3(m_pScrollItem[i].m_sprMyPlayer.transform.localScale.x * 0.87f, m_pScrollItem[i].m_sprMyPlayer.transform.localScale.y, m_pScrollItem[i].m_sprMyPlayer.transform.localScale.z);
				m_pScrollItem[i].m_sprMyPlayer.transform.localPosition = new Vector3(m_pScrollItem[i].m_sprMyPlayer.transform.localPosition.x + 5f, m_pScrollItem[i].m_sprMyPlayer.transform.localPosition.y + 13f, m_pScrollItem[i].m_sprMyPlayer.transform.localPosition.z);
			}
			else
			{
				m_pScrollItem[i].transform.localPosition = new Vector3((i * 254) + 10, m_dbcScrollItem.transform.localPosition.y, m_dbcScrollItem.transform.localPosition.z);
			}

			// Every item after the first gets a grey rank background and a card scaled to 0.8, so
			// only the top entry keeps full size and colour.
			if (i != 0)
			{
				m_pScrollItem[i].m_sprRankBG.color = new Color(135f / 255f, 138f / 255f, 142f / 255f);
				m_pScrollItem[i].m_goPalyerCard.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
			}
			
			m_pScrollItem[i].m_sprMyTemBG.gameObject.SetActive(true);
			m_pScrollItem[i].gameObject.layer = m_dbcScrollItem.gameObject.layer;
			// Zero-padded names such as item_0003 keep name order equal to index order for up to
			// 9999 items.
			m_pScrollItem[i].name = string.Format("item_{0:D4}", i);

			T_stPlayerInfo kInfo = pData[i];

			m_pScrollItem[i].m_goPlayCard.SetData(kInfo, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);

			m_pScrollItem[i].m_lblRank.text = (i + 1).ToString();
			// Score text is the raw rank value followed by the description string of the chosen
			// category.
			m_pScrollItem[i].m_lblScore.text = pData[i].m_fRankValue.ToString() + " " + szDesc;
			m_pScrollItem[i].m_sprTypeIcon.spriteName = szTypeIcon;
			appLog.Log("pData[i].m_indexTeamEmblem : " + pData[i].m_indexTeamEmblem);
			m_pScrollItem[i].m_sprEmblem.spriteName = UIDefineInfo.GetEmblemImage(pData[i].m_indexTeamEmblem);
			m_pScrollItem[i].m_lblTeamName.text = pData[i].m_strTeamName;

			// The local team's basic data is read from table row 0 on every pass. The my-player
			// marker stays only on entries whose team name equals that team's name.
			appDataTeamBasic pTeamBasicData = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0L);
			appLog.Log("pTeamBasicData.m_stTeamBasic.m_strTeamName : " + pTeamBasicData.m_stTeamBasic.m_strTeamName + ", pData[i].m_strTeamName :  " + pData[i].m_strTeamName);
			if (pTeamBasicData.m_stTeamBasic.m_strTeamName != pData[i].m_strTeamName)
			{
				m_pScrollItem[i].m_sprMyPlayer.gameObject.SetActive(false);
			}

			m_pScrollItem[i].gameObject.SetActive(true);
		}
		m_dbcScrollItem.gameObject.SetActive(false);
	}

	/// <summary>
	/// Destroys the clones from the end backwards, so removing an element never shifts an index
	/// still to be visited, then nulls the list. When nothing was built it only resets the scroll
	/// and nulls the field.
	/// </summary>
	public void ClearScroll()
	{
		appLog.Log("RenewalRegularPlayer::ClearScroll()");

		ResetScrollPos();

		if (null != m_pScrollItem)
		{
			if (0 < m_pScrollItem.Count)
			{
				for (int i = m_pScrollItem.Count - 1; 0 <= i; i--)
				{
					NGUITools.Destroy(m_pScrollItem[i].gameObject);
					m_pScrollItem.Remove(m_pScrollItem[i]);
				}
				m_pScrollItem.Clear();
			}
		}
		m_pScrollItem = null;
	}

	private void ResetScrollPos()
	{
		appLog.Log("RenewalRegularPlayer::ResetScrollPos()");
		m_dbpScroll.transform.localPosition = m_vScrollInitPos;
		m_pnlScroll.clipRange = m_vScrollClipPos;
	}
}
