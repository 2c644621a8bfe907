/*
 * Lays out and fills one map balloon: a title plate, a stem bar and a circle marker, placed over a
 * point on the world tour map. SetData stores the data, and SetUILeague or SetUITeam fill the text
 * and state sprites and load the anchor, bar height, direction and button offset from
 * WorldTourDataMgr's balloon tables. SetData then sizes each sprite from the title width and
 * places it relative to that anchor. SetUsable picks the plate look from unlock state, and OnClick
 * reads and writes the selection held on the shared WorldTourUI.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using utilCommon;
using dataCommon;

public class WorldTourUIBalloonButton : MonoBehaviour
{
	/// <summary>
	/// Width of the plate's left head area; the title is centered in the space after it.
	/// </summary>
	private const float m_con_fheadWidth = 21f;

	/// <summary>
	/// Width kept on the plate for the point count and state icon, added to the title width to size
	/// the plate.
	/// </summary>
	private const float m_con_fCountWidth = 108f;

	public GameObject BodyGroup;

	public UILabel TitleLabel;

	public UILabel PointLabel;

	public UISprite StateSprite;

	public UISprite BarSprite;

	public UISprite BGSprite;

	public GameObject CircleGroup;

	public UISprite CircleSprite;

	public UISprite BarLineSprite;

	public UISprite ClearSprite;

	/// <summary>
	/// Map point the circle marker sits on; SetUILeague or SetUITeam set it before SetData does the
	/// layout.
	/// </summary>
	public Vector3 m_vPosition;

	public bool m_bFind = true;

	public bool m_bRegionGroup;

	/// <summary>
	/// Length of the stem bar between the plate and the circle.
	/// </summary>
	private float m_fLineBarHeight = 50f;

	/// <summary>
	/// True puts the plate above the anchor with the bar hanging down; false flips the bar and puts
	/// the plate below.
	/// </summary>
	private bool m_bTopToBottom = true;

	/// <summary>
	/// League or team record shown here; its type must match the scene type, because every reader
	/// casts it.
	/// </summary>
	public IBaseData m_pData;

	/// <summary>
	/// Horizontal offset shared by the plate, bar line, clear mark, title and collider.
	/// </summary>
	private float m_fButtonX;

	public WorldTourUIBalloonButton()
	{
	}

	/// <summary>
	/// The bar height, direction and offset arguments are stored first, but SetUILeague and
	/// SetUITeam replace them with balloon table values. They survive only when SetUITeam returns
	/// early, and other scene types skip filling. Layout must follow filling because sizes depend
	/// on the title text.
	/// </summary>
	public void SetData(WorldTourUI.SceneType eSceneType, WorldTourUI.LevelType eLevelType, IBaseData pData, bool bTopToBottom, float fLineBarHeight, float fButtonX, bool bSortLeft)
	{
		this.m_pData = pData;
		this.m_fButtonX = fButtonX;
		this.m_fLineBarHeight = fLineBarHeight;
		this.m_bTopToBottom = bTopToBottom;
		switch (eSceneType)
		{
		case WorldTourUI.SceneType.LeagueLevel:
			this.SetUILeague(eLevelType);
			break;
		case WorldTourUI.SceneType.TeamLevel:
			this.SetUITeam(eLevelType);
			break;
		}
		appLog.Log(this.TitleLabel.text);
		// The drawn title width is its relative width times the font's pixel height. For example,
		// relative width 4 at size 20 and pixel size 1 gives 80, so the plate is 188 wide and the
		// bar line is 188 / 1.5 ≈ 125.
		float fFontHeight = this.TitleLabel.font.size * this.TitleLabel.font.pixelSize;
		float fLabelWidth = this.TitleLabel.relativeSize.x * fFontHeight;
		float fBGWidth = fLabelWidth + m_con_fCountWidth;
		this.BGSprite.transform.localScale = new Vector3(fBGWidth, this.BGSprite.transform.localScale.y, this.BGSprite.transform.localScale.z);
		this.BarLineSprite.transform.localScale = new Vector3(fBGWidth / 1.5f, this.BarLineSprite.transform.localScale.y, this.BarLineSprite.transform.localScale.z);
		this.BarSprite.transform.localScale = new Vector3(2f, this.m_fLineBarHeight, this.BarSprite.transform.localScale.z);
		this.BarSprite.transform.localRotation = Quaternion.identity;
		// Rotation is reset to identity first so repeated calls don't stack; bottom-to-top turns
		// the bar 180 degrees about z.
		this.BarSprite.transform.Rotate((!this.m_bTopToBottom) ? new Vector3(0f, 0f, 180f) : Vector3.zero);
		float x = this.BGSprite.transform.localScale.x;
		float fHalfWidth = x / 2f;
		float fOffsetY = 0f;
		// With bar 50 and plate height 40, top-to-bottom lifts the balloon 50 + 40 - 6 = 84, and
		// bottom-to-top gives -(50 - 6) = -44.
		if (this.m_bTopToBottom)
		{
			fOffsetY = this.BarSprite.transform.localScale.y + this.BGSprite.transform.localScale.y - 6f;
		}
		else
		{
			fOffsetY = -(this.BarSprite.transform.localScale.y - 6f);
		}
		// Subtracting half the plate width centers the balloon horizontally on the anchor.
		base.transform.localPosition = new Vector3(this.m_vPosition.x - fHalfWidth, this.m_vPosition.y + fOffsetY, this.m_vPosition.z);
		this.BGSprite.transform.localPosition = new Vector3(this.m_fButtonX, 0f, 0f);
		this.BarLineSprite.transform.localPosition = new Vector3(20f + this.m_fButtonX, -4.3f, this.BarLineSprite.transform.localPosition.z);
		this.ClearSprite.transform.localPosition = new Vector3(-9.42f + this.m_fButtonX, 7.2f, this.ClearSprite.transform.localPosition.z);
		// Centers the title between the 21-wide head and the 108-wide count area: a 188-wide plate
		// gives 21 + (188 - 21 - 108) / 2 = 50.5 from the plate's left edge.
		this.TitleLabel.transform.localPosition = new Vector3(this.BGSprite.transform.localPosition.x + m_con_fheadWidth + (this.BGSprite.transform.localScale.x - m_con_fheadWidth - m_con_fCountWidth) / 2f, this.TitleLabel.transform.localPosition.y, this.TitleLabel.transform.localPosition.z);
		// The point label sits 52.5 in from the plate's right edge, and the state icon sits 4 to
		// the right of it.
		this.PointLabel.transform.localPosition = new Vector3(this.BGSprite.transform.localScale.x + this.BGSprite.transform.localPosition.x - 21f - 31.5f, this.PointLabel.transform.localPosition.y, this.PointLabel.transform.localPosition.z);
		this.StateSprite.transform.localPosition = new Vector3(this.PointLabel.transform.localPosition.x + 4f, this.StateSprite.transform.localPosition.y, this.StateSprite.transform.localPosition.z);
		this.StateSprite.transform.localScale *= 0.8f;
		// The circle takes back the vertical offset so it lands on the anchor, centered on the
		// balloon's horizontal middle.
		this.CircleGroup.transform.localPosition = new Vector3(fHalfWidth - this.CircleSprite.transform.localScale.x / 2f, -(fOffsetY - this.CircleSprite.transform.localScale.y / 2f), this.CircleGroup.transform.localPosition.z);
		// When flipped, the bar moves one bar width right and starts at the circle's middle;
		// otherwise it hangs from the plate's bottom edge.
		this.BarSprite.transform.localPosition = new Vector3((!this.m_bTopToBottom) ? (fHalfWidth - this.BarSprite.transform.localScale.x / 2f + this.BarSprite.transform.localScale.x) : (fHalfWidth - this.BarSprite.transform.localScale.x / 2f), (!this.m_bTopToBottom) ? (-this.CircleSprite.transform.localScale.y / 2f) : (-this.BGSprite.transform.localScale.y + this.CircleSprite.transform.localScale.y / 2f), this.CircleGroup.transform.localPosition.z);
		// The collider is optional; without one the method ends after layout, and with one it is
		// resized to cover exactly the plate.
		BoxCollider boxCollider = base.GetComponent<BoxCollider>();
		if (null == boxCollider)
		{
			return;
		}
		boxCollider.center = new Vector3(x / 2f + this.m_fButtonX, -this.BGSprite.transform.localScale.y / 2f, boxCollider.center.z);
		boxCollider.size = new Vector3(x, this.BGSprite.transform.localScale.y, boxCollider.size.z);
	}

	/// <summary>
	/// m_pData must be an hdSingleTourLeague and the league balloon table must hold its index, or
	/// the cast or lookup throws. The anchor is the map origin plus the table offset, with y
	/// lowered by 210.
	/// </summary>
	public void SetUILeague(WorldTourUI.LevelType eLevelType)
	{
		hdSingleTourLeague hdSingleTourLeague = (hdSingleTourLeague)this.m_pData;
		this.TitleLabel.text = hdSingleTourLeague.m_szLeagueName;
		S_WorldTourBalloon s_WorldTourBalloon = WorldTourDataMgr.Instance.m_DicLeagueBallonInfo[hdSingleTourLeague.GetIndex()];
		float x = WorldTourDataMgr.Instance.m_con_fMapX + s_WorldTourBalloon.vecPosition.x;
		float y = WorldTourDataMgr.Instance.m_con_fMapY - 210f + s_WorldTourBalloon.vecPosition.y;
		this.m_vPosition = new Vector3(x, y);
		this.m_fButtonX = s_WorldTourBalloon.fButtonX;
		this.m_fLineBarHeight = s_WorldTourBalloon.fLineBarHeight;
		this.m_bTopToBottom = s_WorldTourBalloon.bTopToBottom;
		T_stSingleTourPlayLeagueInfo playLeagueInfo = WorldTourDataMgr.Instance.GetPlayLeagueInfo((ushort)eLevelType, hdSingleTourLeague.GetIndex());
		bool bUsable = false;
		List<IBaseData> listLeagueTeam = WorldTourDataMgr.Instance.GetListLeagueTeam((ushort)eLevelType, hdSingleTourLeague.GetIndex());
		// A league with no play record shows Closed or KickOff from its unlock check, with the
		// clear mark and points hidden.
		if (playLeagueInfo == null)
		{
			bUsable = WorldTourDataMgr.Instance.GetCheckUnlockLeague(eLevelType, hdSingleTourLeague.GetIndex());
			this.ClearSprite.gameObject.SetActive(false);
			this.PointLabel.gameObject.SetActive(false);
			this.StateSprite.spriteName = ((!bUsable) ? "WT_Tit_Closed" : "WT_Tit_KickOff");
			this.StateSprite.MakePixelPerfect();
			this.StateSprite.gameObject.SetActive(true);
		}
		else
		{
			bUsable = true;
			// A started league counts as cleared when the cleared-team value equals its target
			// completion count. Cleared shows the clear mark and summed points; otherwise only the
			// KickOff icon shows.
			bool bCleared = WorldTourDataMgr.Instance.GetClearTeamIndex((ushort)eLevelType, hdSingleTourLeague.GetIndex()) == playLeagueInfo.m_nTagetCompletionCount;
			this.ClearSprite.gameObject.SetActive(bCleared);
			this.PointLabel.text = string.Format("{0}Pts.", playLeagueInfo.m_nSumPoint);
			this.PointLabel.gameObject.SetActive(bCleared);
			this.StateSprite.spriteName = "WT_Tit_KickOff";
			this.StateSprite.MakePixelPerfect();
			this.StateSprite.gameObject.SetActive(!bCleared);
		}
		// False selects the league variant of the plate sprite.
		this.SetUsable(false, bUsable);
	}

	public void SetUITeam(WorldTourUI.LevelType eLevelType)
	{
		// The team name comes from the first formation row with the team's deck number. With no
		// match the method returns and leaves the title, icons and plate look unchanged.
		hdSingleTourTeam hdSingleTourTeam = (hdSingleTourTeam)this.m_pData;
		dataLinkBase tableData = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Tactics_Formation);
		hdTactcis_Formation hdTactcis_Formation = null;
		foreach (hdTactcis_Formation current in tableData.GetLinked())
		{
			if (current.m_nPlayerDeckNum == hdSingleTourTeam.m_nPlayerDeckNum)
			{
				hdTactcis_Formation = current;
				break;
			}
		}
		if (hdTactcis_Formation == null)
		{
			return;
		}
		this.TitleLabel.text = hdTactcis_Formation.m_strTeamName;
		ushort groupIndex;
		ushort unitIndex;
		ushort teamIndex;
		WorldTourDataMgr.Instance.GetIndexTeamIndexData(hdSingleTourTeam, out groupIndex, out unitIndex, out teamIndex);
		// Team balloons are keyed by unit and team index, so unit 3 and team 7 give key 307; a
		// missing key throws.
		ushort key = (ushort)(unitIndex * 100 + teamIndex);
		S_WorldTourBalloon s_WorldTourBalloon = WorldTourDataMgr.Instance.m_DicTeamBallonInfo[key];
		float x = WorldTourDataMgr.Instance.m_con_fMapX + s_WorldTourBalloon.vecPosition.x;
		float y = WorldTourDataMgr.Instance.m_con_fMapY - 210f + s_WorldTourBalloon.vecPosition.y;
		this.m_vPosition = new Vector3(x, y);
		this.m_fButtonX = s_WorldTourBalloon.fButtonX;
		this.m_fLineBarHeight = s_WorldTourBalloon.fLineBarHeight;
		this.m_bTopToBottom = s_WorldTourBalloon.bTopToBottom;
		T_stSingleTourPlayTeamInfo playTeamInfo = WorldTourDataMgr.Instance.GetPlayTeamInfo(groupIndex, unitIndex, teamIndex);
		bool bUsable = false;
		// An unplayed team is open when its lift condition is 0; otherwise the unlock check on
		// m_nConditionParam1 decides. Its points are set to 0 and hidden.
		if (playTeamInfo == null)
		{
			if (hdSingleTourTeam.m_byLiftConditionTeam == 0)
			{
				bUsable = true;
			}
			else
			{
				bUsable = WorldTourDataMgr.Instance.GetCheckUnlockTeam(hdSingleTourTeam.m_nConditionParam1);
			}
			this.PointLabel.text = string.Format("{0}Pts.", 0);
			this.StateSprite.spriteName = ((!bUsable) ? "WT_Tit_Closed" : "WT_Tit_KickOff");
			this.StateSprite.MakePixelPerfect();
			this.StateSprite.gameObject.SetActive(true);
			this.PointLabel.gameObject.SetActive(false);
			this.ClearSprite.gameObject.SetActive(false);
		}
		else
		{
			bUsable = true;
			this.PointLabel.text = string.Format("{0}Pts.", playTeamInfo.m_nBestPoint);
			this.PointLabel.gameObject.SetActive(false);
			// A best rank of 1 to 4 shows the clear mark and a rank sprite; 0 or above 4 shows
			// KickOff. The best points text is filled but stays hidden.
			bool active = playTeamInfo.m_nBestRank <= 4 && 0 != playTeamInfo.m_nBestRank;
			this.ClearSprite.gameObject.SetActive(active);
			if (active)
			{
				this.StateSprite.spriteName = WorldTourUI.GetRankSprite(playTeamInfo.m_nBestRank);
			}
			else
			{
				this.StateSprite.spriteName = "WT_Tit_KickOff";
			}
			this.StateSprite.MakePixelPerfect();
			this.StateSprite.gameObject.SetActive(true);
		}
		this.SetUsable(true, bUsable);
	}

	/// <summary>
	/// Unusable greys the plate with the Off sprite, no bar line and the title at half alpha;
	/// usable picks the team or league On sprite.
	/// </summary>
	private void SetUsable(bool bTeam, bool bUse)
	{
		this.BGSprite.spriteName = ((!bUse) ? "WT_Map_Tit_Off" : ((!bTeam) ? "WT_Map_Tit_On" : "WT_Map_Tit_On_Team"));
		this.BarLineSprite.gameObject.SetActive(bUse);
		this.TitleLabel.alpha = ((!bUse) ? 0.5f : 1f);
	}

	/// <summary>
	/// NGUI calls this on a click, and the branch taken follows the shared WorldTourUI scene type.
	/// </summary>
	private void OnClick()
	{
		WorldTourUI.SceneType eSceneType = WorldTourDataMgr.Instance.m_pWorldTourUI.m_eSceneType;
		appLog.LogWarning("OnClickEvent : " + eSceneType);
		switch (eSceneType)
		{
		case WorldTourUI.SceneType.LeagueLevel:
			// The first click on another league selects it and refreshes the side list and bottom
			// info. Clicking the selected league again switches the scene to TeamLevel, flags the
			// list change and rebuilds the side window and map.
			if (WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex != ((hdSingleTourLeague)this.m_pData).GetIndex())
			{
				WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex = ((hdSingleTourLeague)this.m_pData).GetIndex();
				WorldTourDataMgr.Instance.m_pWorldTourUI.SideWindowScript.SideListScript.SetUI(eSceneType, WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType);
				WorldTourDataMgr.Instance.m_pWorldTourUI.SideWindowScript.SetBottomInfo(eSceneType, WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType, WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);
			}
			else
			{
				WorldTourDataMgr.Instance.m_pWorldTourUI.m_eSceneType = WorldTourUI.SceneType.TeamLevel;
				WorldTourDataMgr.Instance.m_pWorldTourUI.m_bListChange = true;
				appLog.LogWarning("WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex : " + WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);
				WorldTourDataMgr.Instance.m_pWorldTourUI.SideWindowScript.SetUI(WorldTourDataMgr.Instance.m_pWorldTourUI.m_eSceneType, WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType);
				WorldTourDataMgr.Instance.m_pWorldTourUI.MapControlScript.SetUI(WorldTourDataMgr.Instance.m_pWorldTourUI.m_eSceneType, WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType);
			}
			break;
		case WorldTourUI.SceneType.TeamLevel:
		{
			ushort groupIndex;
			ushort unitIndex;
			ushort teamIndex;
			WorldTourDataMgr.Instance.GetIndexTeamIndexData((hdSingleTourTeam)this.m_pData, out groupIndex, out unitIndex, out teamIndex);
			appLog.LogWarning(string.Concat(new object[]
			{
				groupIndex,
				" ",
				unitIndex,
				" ",
				teamIndex
			}));
			appLog.LogWarning(string.Concat(new object[]
			{
				"OnClickEvent - ",
				eSceneType,
				" : ",
				teamIndex
			}));
			// The first click on another team records the previous selection, selects this team,
			// refreshes the list and shows the map. A repeat click does something only while the
			// map view is up: it sends a team-info request with the team's AI serial if tour info
			// exists.
			if (WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectTeamIndex != teamIndex)
			{
				WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectTeamIndexPrev = WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectTeamIndex;
				WorldTourDataMgr.Instance.m_pWorldTourUI.m_usSelectTeamIndex = teamIndex;
				WorldTourDataMgr.Instance.m_pWorldTourUI.SideWindowScript.SideListScript.SetUI(eSceneType, WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType);
				WorldTourDataMgr.Instance.m_pWorldTourUI.SetUIMap(WorldTourUI.MapType.Map);
				WorldTourDataMgr.Instance.m_pWorldTourUI.MapControlScript.SetUI(WorldTourDataMgr.Instance.m_pWorldTourUI.m_eSceneType, WorldTourDataMgr.Instance.m_pWorldTourUI.m_eLevelType);
			}
			else
			{
				if (WorldTourDataMgr.Instance.m_pWorldTourUI.m_eMapType != WorldTourUI.MapType.Map)
				{
					return;
				}
				appLog.LogWarning("OnClickEvent - " + eSceneType + " : SendPacket");
				T_stSingleTourTeamInfo tourTeamInfo = WorldTourDataMgr.Instance.GetTourTeamInfo(((hdSingleTourTeam)this.m_pData).m_nLeagueTeamIndex);
				if (tourTeamInfo != null)
				{
					WorldTourDataMgr.Instance.SendPacketWorldTourTeamInfo(tourTeamInfo.m_nAISerialTeam);
				}
			}
			break;
		}
		}
	}
}
