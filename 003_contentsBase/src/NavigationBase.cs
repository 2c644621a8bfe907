/*
 * Builds a horizontal tab bar at Awake by cloning gobBasicItem once per name in arrStrNaviName,
 * then lays the tabs out and gives each a generated background sprite; the first tab starts
 * selected and its content panel starts shown. NaviBasicItemClicked handles a tab click. It dims
 * the tab briefly, swaps the on and off sprite, height and label position between the old and new
 * tab, and slides the matching panels of arrGobContents in and out. It then notifies
 * gobEventTarget. m_gobSelectBG, m_gobDisable and m_bClickPossible carry the selection, the
 * outgoing panel and a short click lock between calls. In two cases a click sends a lobby server
 * request and stops instead: the mail box's second tab, and the first tab when the
 * m_flagWorldNationsCup flags are set.
 */
using appCommon;
using appMgr;
using contentsBase;
using netCommon;
using System.Collections;
using System.Collections.Generic;
using utilCommon;
using UnityEngine;

public class NavigationBase : MonoBehaviour
{
	/// <summary>
	/// Chooses what the click message to gobEventTarget carries: the tab's int index, or the
	/// clicked tab GameObject itself.
	/// </summary>
	public enum eNaviBaseEventType
	{
		Index,
		GameObject
	}

	/// <summary>
	/// Background pieces from the scene; Awake destroys every one of their GameObjects and then
	/// sets this field to null.
	/// </summary>
	public UISprite[] arrComNaviBG;

	/// <summary>
	/// Each name becomes a cloned tab's GameObject name and label text. A click finds its tab index
	/// by matching the clicked object's name here, so with duplicate names the first match wins.
	/// </summary>
	public string[] arrStrNaviName;

	/// <summary>
	/// Indexed by tab index wherever it is non-empty, so it needs at least as many panels as there
	/// are tab names.
	/// </summary>
	public GameObject[] arrGobContents;

	/// <summary>
	/// Only x is used: Awake splits it evenly among the tabs for their spacing and collider width.
	/// </summary>
	public Vector2 vSize;

	/// <summary>
	/// The template must have a BoxCollider and a UILabel, and its first child serves as the tab's
	/// background holder.
	/// </summary>
	public GameObject gobBasicItem;

	public eNaviBaseEventType NaviBaseEventType;

	public GameObject gobEventTarget;

	public float fAlphaDuration = 0.1f;

	public string strMethodName = "NaviBtnClicked";

	/// <summary>
	/// Holds the cloned tabs in arrStrNaviName order, so list index i is tab i.
	/// </summary>
	private List<GameObject> m_listNaviItem = new List<GameObject>();

	/// <summary>
	/// This is the background holder (first child) of the selected tab. Its parent is used to find
	/// the previous tab's index on the next click.
	/// </summary>
	private GameObject m_gobSelectBG;

	/// <summary>
	/// This is the content panel currently sliding out. It is deactivated by FinishAnimation, or
	/// earlier if another switch starts first.
	/// </summary>
	private GameObject m_gobDisable;

	public GameObject goFinishEvent;

	/// <summary>
	/// FinishAnimation sends this message with iFinishNavi only when the string is non-empty and
	/// goFinishEvent is set.
	/// </summary>
	public string strFinishEvent = string.Empty;

	public int iFinishNavi;

	/// <summary>
	/// Cleared for the 0.3 s dimming in CoDarkLabel; clicks arriving meanwhile are dropped.
	/// </summary>
	private bool m_bClickPossible = true;

	public bool m_flagForHelp;

	private static Dictionary<string, int> mn;
	
	/// <summary>
	/// Gives press feedback by scaling the label colour by 0.85 and each sprite directly under
	/// obj_BG by 0.8. For example, a white label becomes (0.85, 0.85, 0.85). After 0.3 s it
	/// restores the saved colours. If lbl_Name, obj_BG or the UILabel is missing, it exits before
	/// touching the click lock.
	/// </summary>
	private IEnumerator CoDarkLabel(GameObject gob)
	{
		float fMinimumDelay = 0.3f;
		Transform trLabel = gob.transform.FindChild("lbl_Name");
		Transform trBG = gob.transform.FindChild("obj_BG");
		if (null == trLabel || null == trBG)
		{
			yield break;
		}
		UILabel lblName = trLabel.gameObject.GetComponent<UILabel>();
		if (null == lblName)
		{
			yield break;
		}
		Color colOrg = lblName.color;
		float fLabelColorRate = 0.85f;
		float fBGColorRate = 0.8f;
		lblName.color = new Color(colOrg.r * fLabelColorRate, colOrg.g * fLabelColorRate, colOrg.b * fLabelColorRate);
		m_bClickPossible = false;
		// These arrays run parallel to the child index. Children without a UISprite stay null and
		// are skipped on restore.
		UISprite[] arrSprBG = new UISprite[trBG.childCount];
		Color[] arrColBG = new Color[trBG.childCount];
		for (int i = 0; i < trBG.childCount; i++)
		{
			arrSprBG[i] = trBG.GetChild(i).gameObject.GetComponent<UISprite>();
			if (arrSprBG[i] != null)
			{
				arrColBG[i] = arrSprBG[i].color;
				arrSprBG[i].color = new Color(arrColBG[i].r * fBGColorRate, arrColBG[i].g * fBGColorRate, arrColBG[i].b * fBGColorRate);
			}
		}
		yield return new WaitForSeconds(fMinimumDelay);
		m_bClickPossible = true;
		lblName.color = colOrg;
		for (int j = 0; j < arrSprBG.Length; j++)
		{
			if (arrSprBG[j] != null)
			{
				arrSprBG[j].color = arrColBG[j];
				// The three-component Color constructor set alpha to 1 while dimmed; alpha is
				// forced to 1 again here after the restore.
				arrSprBG[j].alpha = 1f;
			}
		}
	}

	/// <summary>
	/// Takes the clicked tab as an object. The order is fixed: special requests first, then the
	/// click lock, then the visuals, the index lookup, the panel slide and the notification.
	/// m_gobSelectBG is updated last because the previous-index search still needs the old
	/// selection.
	/// </summary>
	public void NaviBasicItemClicked(object val)
	{
		// The comparison is a reference check against the first cloned tab. When it matches under
		// both flags, only the squad request goes out and the selection does not change.
		if (appUIMgr.Instance.m_flagWorldNationsCup && WncMgr.Instance.FlagAddFromSelectPlayer && GetItem()[0] == val)
		{
			SendWncPlayerListPacket();
			return;
		}

		// False means the mail box inventory path took over, so the normal tab switch is skipped.
		if (!OnMailBoxInventory(val))
		{
			return;
		}

		GameObject gob = (GameObject)val;
		if (!m_bClickPossible)
		{
			return;
		}
		base.StartCoroutine(CoDarkLabel(gob));
		appLog.Log("▶ 진입(NaviBasicItemClicked) : " + gob.name);
		// The previous tab is reverted only when a different tab was clicked. It gets
		// Top_Navi_Off, its height is taken from the atlas sprite and then tweened to 44, and its
		// label is moved to y -22. These are the same off-state values SetNoNaviBG uses.
		if (null != m_gobSelectBG && m_gobSelectBG != gob.transform.GetChild(0).gameObject)
		{
			TweenAlphaEx.Begin(m_gobSelectBG, fAlphaDuration, 1f);
			UISprite comSprOffNaviBG = m_gobSelectBG.GetComponentInChildren<UISprite>();
			comSprOffNaviBG.spriteName = "Top_Navi_Off";
			UIAtlas.Sprite spriteOff = comSprOffNaviBG.atlas.GetSprite(comSprOffNaviBG.spriteName);
			if (spriteOff != null)
			{
				comSprOffNaviBG.transform.localScale = new Vector3(comSprOffNaviBG.transform.localScale.x, spriteOff.outer.height, comSprOffNaviBG.transform.localScale.z);
			}
			TweenScale.Begin(m_gobSelectBG.GetComponentInChildren<UISprite>().gameObject, fAlphaDuration, new Vector3(m_gobSelectBG.GetComponentInChildren<UISprite>().transform.localScale.x, 44f, m_gobSelectBG.GetComponentInChildren<UISprite>().transform.localScale.z));
			UILabel lblOffName = m_gobSelectBG.transform.parent.GetComponentInChildren<UILabel>();
			if (null != lblOffName)
			{
				lblOffName.transform.localPosition = new Vector3(lblOffName.transform.localPosition.x, -22f, lblOffName.transform.localPosition.z);
			}
		}
		// The new tab gets the on state: Top_Navi_On, a height tweened to 51 and the label at y
		// -25.5.
		TweenAlphaEx.Begin(gob.transform.GetChild(0).gameObject, fAlphaDuration, 1f);
		UISprite comSprOnNaviBG = gob.GetComponentInChildren<UISprite>();
		comSprOnNaviBG.spriteName = "Top_Navi_On";
		UIAtlas.Sprite spriteOn = comSprOnNaviBG.atlas.GetSprite(comSprOnNaviBG.spriteName);
		if (spriteOn != null)
		{
			comSprOnNaviBG.transform.localScale = new Vector3(comSprOnNaviBG.transform.localScale.x, spriteOn.outer.height, comSprOnNaviBG.transform.localScale.z);
		}
		TweenScale.Begin(gob.GetComponentInChildren<UISprite>().gameObject, fAlphaDuration, new Vector3(gob.GetComponentInChildren<UISprite>().transform.localScale.x, 51f, gob.GetComponentInChildren<UISprite>().transform.localScale.z));
		UILabel lblOnName = gob.transform.GetComponentInChildren<UILabel>();
		if (null != lblOnName)
		{
			lblOnName.transform.localPosition = new Vector3(lblOnName.transform.localPosition.x, -25.5f, lblOnName.transform.localPosition.z);
		}

		int iSelect = -1;
		for (int i = 0; i < arrStrNaviName.Length; i++)
		{
			if (arrStrNaviName[i] == gob.name)
			{
				iSelect = i;
				break;
			}
		}
		if (iSelect == -1)
		{
			appLog.LogError("arrNaviName에서 선택된 버튼을 찾을 수 없습니다. " + gob.name);
			return;
		}
		// The previous index is found by locating the parent of the old background holder among
		// the cloned tabs.
		int iPrev = -1;
		for (int j = 0; j < m_listNaviItem.Count; j++)
		{
			if (m_listNaviItem[j] == m_gobSelectBG.transform.parent.gameObject)
			{
				iPrev = j;
				break;
			}
		}
		if (iSelect == -1)
		{
			appLog.LogError("m_listNaviItem에서 선택된 버튼을 찾을 수 없습니다. " + gob.name);
			return;
		}
		if (0 < arrGobContents.Length)
		{
			Vector3 vOutPos = default(Vector3);
			Vector3 vInPos = default(Vector3);
			Vector2 appliedScreen = appConfig.GetAppliedScreen();
			// The slide direction follows the index order. For example, with a 960-wide screen and
			// tab 0 chosen over tab 2, the old panel slides to x 960 while the new one enters from
			// x -960. When the same tab is clicked again, the method stops here unless a GPG UI
			// exists; in that case both vectors stay at zero.
			if (iSelect < iPrev)
			{
				vOutPos = new Vector3(appliedScreen.x, 0f, 0f);
				vInPos = new Vector3(-appliedScreen.x, 0f, 0f);
			}
			else if (iSelect > iPrev)
			{
				vOutPos = new Vector3(-appliedScreen.x, 0f, 0f);
				vInPos = new Vector3(appliedScreen.x, 0f, 0f);
			}
			else if (null == appUIMgr.Instance.GetUI(eUIType.GPG))
			{
				return;
			}
			iFinishNavi = iSelect;
			arrGobContents[iPrev].transform.localPosition = new Vector3(0f, 0f, 0f);
			TweenPosition tweenPosition = TweenPosition.Begin(arrGobContents[iPrev], 0.5f, vOutPos);
			// A panel still sliding out from an earlier switch is hidden now, so only one outgoing
			// panel is tracked at a time.
			if (null != m_gobDisable)
			{
				m_gobDisable.SetActive(false);
			}
			m_gobDisable = tweenPosition.gameObject;
			tweenPosition.method = UITweener.Method.EaseInOut;
			tweenPosition.eventReceiver = base.gameObject;
			// The tween calls FinishAnimation on this object once the outgoing panel stops.
			tweenPosition.callWhenFinished = "FinishAnimation";
			arrGobContents[iSelect].transform.localPosition = vInPos;
			arrGobContents[iSelect].SetActive(true);
			TweenPosition tweenPositionIn = TweenPosition.Begin(arrGobContents[iSelect], 0.5f, new Vector3(0f, 0f, 0f));
			tweenPositionIn.method = UITweener.Method.EaseInOut;
		}
		if (null != gobEventTarget)
		{
			if (NaviBaseEventType == eNaviBaseEventType.Index)
			{
				gobEventTarget.SendMessage(strMethodName, iSelect, SendMessageOptions.DontRequireReceiver);
			}
			else if (NaviBaseEventType == eNaviBaseEventType.GameObject)
			{
				gobEventTarget.SendMessage(strMethodName, gob, SendMessageOptions.DontRequireReceiver);
			}
		}
		m_gobSelectBG = gob.transform.GetChild(0).gameObject;
	}

	// 메일 박스(우편함)-인벤토리
	private bool OnMailBoxInventory(object val)
	{
		// Returns false only when four things hold: the current UI is MailBox, there are at least
		// two tabs, the second tab was clicked, and owned items have not been received yet. It
		// returns false even if no login data is found. With login data, it also sets
		// m_flagViewInventory and sends the item list request keyed by the user serial.
		if(appUIMgr.Instance.m_eCurUIType == appMgr.eUIType.MailBox) { 
			if(m_listNaviItem.Count >= 2) { 
				if(val == m_listNaviItem[1]) {
					if(appUIMgr.Instance.m_bOwnedItemPacketReceive == false) {

						appCommon.appDataLogin appDLogin = (appCommon.appDataLogin)(netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L)); 
						if (appDLogin != null)
						{ 
							contentsBase.CPT_ITEM_UB_RQ_ITEM_LIST sendPacket = new contentsBase.CPT_ITEM_UB_RQ_ITEM_LIST(); 
							appMgr.appUIMgr.Instance.m_flagViewInventory = true; 
							sendPacket.m_keyRoute = appDLogin.m_serialUser; 
							appLog.Log("CPT_ITEM_UB_RQ_ITEM_LIST   보냈다..          sendPacket.m_keyRoute : " + sendPacket.m_keyRoute); 

							appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby, 0);
						}
						return false; 					
					}
				}				
			}
		}

		return true; 
	}

	/// <summary>
	/// Sends nothing without login data. If player data exists, its four player dictionaries are
	/// emptied before the squad request goes out with tactic index 1 and the team serial held by
	/// WncMgr.
	/// </summary>
	private void SendWncPlayerListPacket()
	{
		appDataLogin appDLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0L);
		if(appDLogin != null)
		{
			appDataPlayer adPlayer = null;
			adPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0L);
			if(adPlayer != null)
			{
				adPlayer.DicPlayerInfo.Clear();
				adPlayer.DicPlayerAbilityInfo.Clear();
				adPlayer.m_dicPlayerInfoBacknumber.Clear();
				adPlayer.m_dicPlayerInfoBacknumberOriginal.Clear();
			}
					
			CPT_WORLDCUP_UB_RQ_SQUAD rqPkt = new CPT_WORLDCUP_UB_RQ_SQUAD();
			
			rqPkt.m_keyRoute = appDLogin.m_serialUser;
			rqPkt.m_nTacticIdx = 1;
			rqPkt.m_serialTeamWorldCup = WncMgr.Instance.m_lTeamWorldcup;
			appLog.Log("CPT_WORLDCUP_UB_RQ_SQUAD 패킷 전송 serialuser : " + rqPkt.m_keyRoute + " TacticsIdx : " + rqPkt.m_nTacticIdx + " 국가대항 팀 : " + rqPkt.m_serialTeamWorldCup);
			theAppMain.Instance.m_client.Send2Server(rqPkt, SERVER_TYPE.SERVER_Lobby, 0);
		}		
	}	
	
	/// <summary>
	/// This is the slide-out tween's callback. It forwards iFinishNavi to goFinishEvent, then hides
	/// and forgets the outgoing panel.
	/// </summary>
	private void FinishAnimation()
	{
		appLog.LogWarning("FinishAnimation : " + (goFinishEvent == null) + strFinishEvent + " : " + iFinishNavi.ToString());
		if (null != goFinishEvent && 0 < strFinishEvent.Length)
		{
			goFinishEvent.SendMessage(strFinishEvent, iFinishNavi, SendMessageOptions.DontRequireReceiver);
		}
		m_gobDisable.SetActive(false);
		m_gobDisable = null;
	}

	private void End()
	{
	}

	private void Awake()
	{
		// With m_flagForHelp set, no tabs are built and m_listNaviItem stays empty.
		if (m_flagForHelp)
		{
			return;
		}
		float fStartX = 90f;
		m_listNaviItem.Clear();
		for (int i = 0; i < arrStrNaviName.Length; i++)
		{
			GameObject gobItem = NGUITools.AddChild(base.gameObject, gobBasicItem);
			gobItem.SetActive(true);
			gobItem.name = arrStrNaviName[i];
			// Tab i starts at x = 90 + vSize.x / n * i. With vSize.x 600 and 3 tabs, that gives
			// 90, 290 and 490.
			gobItem.transform.localPosition = new Vector3(fStartX + vSize.x / arrStrNaviName.Length * i, gobItem.transform.localPosition.y, gobItem.transform.localPosition.z);
			BoxCollider boxCollider = gobItem.GetComponent<BoxCollider>();
			// Continuing that example, the collider is 200 by 70 with its centre at (100, -25),
			// since -70/2 + 10 = -25. The label then goes to (96.5, -20, -20).
			boxCollider.size = new Vector3(vSize.x / arrStrNaviName.Length, 70f, boxCollider.size.z);
			boxCollider.center = new Vector3(boxCollider.size.x / 2f, 0f - boxCollider.size.y / 2f + 10f, boxCollider.center.z);
			UILabel lblName = gobItem.GetComponentInChildren<UILabel>();
			lblName.text = arrStrNaviName[i];
			lblName.transform.localPosition = new Vector3(boxCollider.center.x - 3.5f, boxCollider.center.y + 15f - 10f, -20f);
			m_listNaviItem.Add(gobItem);
		}
		// The template is hidden so only the clones show.
		gobBasicItem.SetActive(false);
		for (int j = 0; j < arrComNaviBG.Length; j++)
		{
			UnityEngine.Object.Destroy(arrComNaviBG[j].gameObject);
		}
		arrComNaviBG = null;
		if (arrComNaviBG != null && 0 <= arrComNaviBG.Length)
		{
			SetNaviBG();
		}
		else
		{
			SetNoNaviBG();
		}
	}

	/// <summary>
	/// Retitles the parent's background, then spreads the tabs over a 960-wide row with a 100
	/// margin on each side and a gap of 2. For example, 4 tabs give a width of (960 - 8 - 200) / 4
	/// = 188 and x positions 100, 290, 480 and 670, which replace the positions set in Awake. Tab 0
	/// is selected and its panel shown; the other panels are hidden.
	/// </summary>
	private void SetNoNaviBG()
	{
		appLog.LogWarning("SetNoNaviBG()");
		SetBGChange();
		float fMargin = 100f;
		float fGap = 2f;
		float fTabWidth = (960f - arrStrNaviName.Length * fGap - fMargin * 2f) / arrStrNaviName.Length;
		for (int i = 0; i < arrStrNaviName.Length; i++)
		{
			GameObject gobBG = m_listNaviItem[i].transform.GetChild(0).gameObject;
			m_listNaviItem[i].transform.localPosition = new Vector3(fMargin + fTabWidth * i + fGap * i, m_listNaviItem[i].transform.localPosition.y, m_listNaviItem[i].transform.localPosition.z);
			MakeSprite(gobBG, fTabWidth);
			if (i != 0)
			{
				TweenAlphaEx.Begin(gobBG, fAlphaDuration, 1f);
				TweenScale.Begin(gobBG.GetComponentInChildren<UISprite>().gameObject, fAlphaDuration, new Vector3(gobBG.GetComponentInChildren<UISprite>().transform.localScale.x, 44f, gobBG.GetComponentInChildren<UISprite>().transform.localScale.z));
				if (0 < arrGobContents.Length)
				{
					arrGobContents[i].SetActive(false);
				}
				UILabel lblOffName = gobBG.transform.parent.GetComponentInChildren<UILabel>();
				if (null != lblOffName)
				{
					lblOffName.transform.localPosition = new Vector3(lblOffName.transform.localPosition.x, -22f, lblOffName.transform.localPosition.z);
				}
				continue;
			}
			m_gobSelectBG = gobBG;
			TweenAlphaEx.Begin(gobBG, fAlphaDuration, 1f);
			TweenScale.Begin(gobBG.GetComponentInChildren<UISprite>().gameObject, fAlphaDuration, new Vector3(gobBG.GetComponentInChildren<UISprite>().transform.localScale.x, 51f, gobBG.GetComponentInChildren<UISprite>().transform.localScale.z));
			UISprite comSprNaviBG = gobBG.GetComponentInChildren<UISprite>();
			comSprNaviBG.spriteName = "Top_Navi_On";
			UIAtlas.Sprite sprite = comSprNaviBG.atlas.GetSprite(comSprNaviBG.spriteName);
			if (sprite != null)
			{
				comSprNaviBG.transform.localScale = new Vector3(comSprNaviBG.transform.localScale.x, sprite.outer.height, comSprNaviBG.transform.localScale.z);
			}
			UILabel lblOnName = gobBG.transform.parent.GetComponentInChildren<UILabel>();
			if (null != lblOnName)
			{
				lblOnName.transform.localPosition = new Vector3(lblOnName.transform.localPosition.x, -25.5f, lblOnName.transform.localPosition.z);
			}
			if (0 < arrGobContents.Length)
			{
				arrGobContents[i].SetActive(true);
			}
		}
	}

	/// <summary>
	/// Adds a spr_NaviBG child using the Common atlas, sliced, at depth 14 and pivoted top-left.
	/// MakePixelPerfect sets its native size first, then the x scale is replaced by the tab width,
	/// so only the height keeps the native value.
	/// </summary>
	private void MakeSprite(GameObject goParent, float fBGSizeWidth)
	{
		GameObject gobNaviBG = NGUITools.AddChild(goParent);
		gobNaviBG.name = "spr_NaviBG";
		UISprite comSprNaviBG = gobNaviBG.AddComponent<UISprite>();
		comSprNaviBG.atlas = UIDefineInfo.GetUIAtlas("Common");
		comSprNaviBG.pivot = UIWidget.Pivot.TopLeft;
		comSprNaviBG.spriteName = "Top_Navi_Off";
		comSprNaviBG.MakePixelPerfect();
		comSprNaviBG.type = UISprite.Type.Sliced;
		comSprNaviBG.depth = 14;
		comSprNaviBG.transform.localScale = new Vector3(fBGSizeWidth, comSprNaviBG.transform.localScale.y, comSprNaviBG.transform.localScale.z);
	}

	/// <summary>
	/// Walks this object's siblings under its parent. It swaps only the two named background
	/// sprites, fixing their height and, for the title background, its y position. All other
	/// children are left unchanged.
	/// </summary>
	private void SetBGChange()
	{
		for (int i = 0; i < base.transform.parent.childCount; i++)
		{
			Transform child = base.transform.parent.GetChild(i);
			UISprite sprite = child.GetComponent<UISprite>();
			if (null == sprite)
			{
				continue;
			}
			switch (sprite.spriteName)
			{
			case "Top_tit_bg":
				sprite.spriteName = "Top_BG_01";
				child.localPosition = new Vector3(child.localPosition.x, 44f, child.localPosition.z);
				child.localScale = new Vector3(child.localScale.x, 79f, child.localScale.z);
				break;
			case "Top_navi_bg":
				sprite.spriteName = "Top_BG_02";
				child.localScale = new Vector3(child.localScale.x, 47f, child.localScale.z);
				break;
			}
		}
	}

	/// <summary>
	/// Moves the background pieces under each tab's holder. With 2, 3 or 4 tabs, each tab takes 6,
	/// 4 or 3 consecutive pieces, 12 in total. With 5 or 6 tabs, the 12 pieces are split unevenly
	/// by fixed indices. Any other count only logs an error. Tab 0 fades in and shows its panel,
	/// and the others fade to 0.
	/// </summary>
	private void SetNaviBG()
	{
		for (int i = 0; i < arrStrNaviName.Length; i++)
		{
			GameObject gobBG = m_listNaviItem[i].transform.GetChild(0).gameObject;
			if (arrStrNaviName.Length == 2)
			{
				int iPieceCount = 6;
				for (int j = 0; j < iPieceCount; j++)
				{
					arrComNaviBG[j + i * iPieceCount].transform.parent = gobBG.transform;
				}
			}
			else if (arrStrNaviName.Length == 3)
			{
				int iPieceCount = 4;
				for (int k = 0; k < iPieceCount; k++)
				{
					arrComNaviBG[k + i * iPieceCount].transform.parent = gobBG.transform;
				}
			}
			else if (arrStrNaviName.Length == 4)
			{
				int iPieceCount = 3;
				for (int l = 0; l < iPieceCount; l++)
				{
					arrComNaviBG[l + i * iPieceCount].transform.parent = gobBG.transform;
				}
			}
			else if (arrStrNaviName.Length == 5)
			{
				if (i == 0)
				{
					arrComNaviBG[0].transform.parent = gobBG.transform;
					arrComNaviBG[1].transform.parent = gobBG.transform;
				}
				else if (i == 1)
				{
					arrComNaviBG[2].transform.parent = gobBG.transform;
					arrComNaviBG[3].transform.parent = gobBG.transform;
					arrComNaviBG[4].transform.parent = gobBG.transform;
				}
				else if (i == 2)
				{
					arrComNaviBG[5].transform.parent = gobBG.transform;
					arrComNaviBG[6].transform.parent = gobBG.transform;
				}
				else if (i == 3)
				{
					arrComNaviBG[7].transform.parent = gobBG.transform;
					arrComNaviBG[8].transform.parent = gobBG.transform;
					arrComNaviBG[9].transform.parent = gobBG.transform;
				}
				else if (i == 4)
				{
					arrComNaviBG[10].transform.parent = gobBG.transform;
					arrComNaviBG[11].transform.parent = gobBG.transform;
				}
			}
			else if (arrStrNaviName.Length == 6)
			{
				if (i == 0)
				{
					arrComNaviBG[0].transform.parent = gobBG.transform;
				}
				else if (i == 1)
				{
					arrComNaviBG[1].transform.parent = gobBG.transform;
					arrComNaviBG[2].transform.parent = gobBG.transform;
					arrComNaviBG[3].transform.parent = gobBG.transform;
				}
				else if (i == 2)
				{
					arrComNaviBG[4].transform.parent = gobBG.transform;
					arrComNaviBG[5].transform.parent = gobBG.transform;
				}
				else if (i == 3)
				{
					arrComNaviBG[6].transform.parent = gobBG.transform;
					arrComNaviBG[7].transform.parent = gobBG.transform;
				}
				else if (i == 4)
				{
					arrComNaviBG[8].transform.parent = gobBG.transform;
					arrComNaviBG[9].transform.parent = gobBG.transform;
					arrComNaviBG[10].transform.parent = gobBG.transform;
				}
				else if (i == 5)
				{
					arrComNaviBG[11].transform.parent = gobBG.transform;
				}
			}
			else
			{
				appLog.LogError("arrNaviName.Length 네비탭 길이가 이상해용 : " + arrStrNaviName.Length);
			}
			if (i != 0)
			{
				TweenAlphaEx.Begin(gobBG, fAlphaDuration, 0f);
				if (0 < arrGobContents.Length)
				{
					arrGobContents[i].SetActive(false);
				}
			}
			else
			{
				m_gobSelectBG = gobBG;
				TweenAlphaEx.Begin(gobBG, fAlphaDuration, 1f);
				if (0 < arrGobContents.Length)
				{
					arrGobContents[i].SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Blanks every tab from index iCnt on. For example, with 5 tabs and iCnt 3, tabs 3 and 4 get
	/// the name and label "-", their panels are hidden and their colliders disabled so they take no
	/// clicks. It indexes arrGobContents without checking its length.
	/// </summary>
	public void ReduceActiveMenuCount(int iCnt)
	{
		for (int i = 0; i < arrStrNaviName.Length; i++)
		{
			if (i >= iCnt)
			{
				arrStrNaviName[i] = "-";
				arrGobContents[i].SetActive(false);
				BoxCollider boxCollider = m_listNaviItem[i].GetComponent<BoxCollider>();
				boxCollider.enabled = false;
				Transform trName = m_listNaviItem[i].transform.FindChild("lbl_Name");
				if (null != trName)
				{
					UILabel lblName = trName.gameObject.GetComponent<UILabel>();
					lblName.text = "-";
				}
			}
		}
	}

	/// <summary>
	/// Returns the live list field itself, so callers see and can change the same list.
	/// </summary>
	public List<GameObject> GetItem()
	{
		return m_listNaviItem;
	}
}
