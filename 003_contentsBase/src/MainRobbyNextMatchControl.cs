/*
 * A panel listing upcoming matches, which the user drags or taps to slide down (open) or back up
 * (closed). Awake records the sliding object's closed rest position. Start builds a dimming
 * backdrop and a tab button in ancestor objects, then starts two coroutines. A drag moves the
 * panel within a band below its rest position. On release or a tab click, OnExtendEvent tweens the
 * panel open or closed, and the tween's finish callback shows or hides the backdrop. An attention
 * tween on the same object is paused while the user interacts and restarted once the panel has
 * closed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using appMgr;
using utilCommon;

public class MainRobbyNextMatchControl : MonoBehaviour 
{
	/// <summary>
	/// Drag distance below the rest position; dragging past it marks the panel as extended.
	/// </summary>
	private const float m_con_fExtendHeight = 43f;
	private const float m_con_fBGHeight = 132f;
	private const float m_con_fBGItemHeight = 60f;
	private const float m_con_fZPosition = -70f;

	public GameObject gobExtend;

	/// <summary>
	/// Set by OnDrag and cleared on release, so a tap with no movement triggers no slide.
	/// </summary>
	private bool m_IsDrag = false;
	private bool m_bExtend = false;
	/// <summary>
	/// Remembers that the attention tween was running when interaction paused it, so
	/// OnEndPostionTween can resume it after closing.
	/// </summary>
	private bool m_bAlarm = false;
	/// <summary>
	/// Closed rest position, captured in Awake after z is forced to -80.
	/// </summary>
	private Vector3 vecFirstPos = Vector3.zero;
	private Vector3 vecCurrentPos = Vector3.zero;

	private TweenPosition tpAlarm;
	private TweenPosition tpReturn;

	private MainRobbyNextList m_pMainRobby = null;
	private UISprite sprBG = null;
	private UISprite sprArrow = null;
	private UILabel lblMatch = null;

	private GameObject m_goLiveViewButton = null;

	void Awake()
	{
		// The object and both attention-tween endpoints are given the same z, so the tween never
		// changes depth.
		gobExtend.transform.localPosition = new Vector3(gobExtend.transform.localPosition.x, gobExtend.transform.localPosition.y, -80f);
		vecFirstPos = gobExtend.transform.localPosition;
		tpAlarm = gobExtend.GetComponent<TweenPosition>();
		tpAlarm.from = new Vector3(tpAlarm.from.x, tpAlarm.from.y, -80f);
		tpAlarm.to = new Vector3(tpAlarm.to.x, tpAlarm.to.y, -80f);

		gameObject.GetComponent<BoxCollider>().enabled = false;
	}

	void Start () 
	{
		GameObject objMainRobby = appUIMgr.Instance.GetUI(eUIType.MainRobby);

		if (null == objMainRobby)
			return;

		m_pMainRobby = objMainRobby.GetComponent<RenewalMainRobby>().gobNextMatchGroup.GetComponent<MainRobbyNextList>();

		// Background
		if (null == sprBG)
		{
			// The backdrop goes under the great-grandparent at z -75. It has a top-left pivot and
			// is scaled to the applied screen size.
			GameObject goGameObject = NGUITools.AddChild(transform.parent.parent.parent.gameObject);
			goGameObject.name = "pnl_QuickMatchBG";
			goGameObject.AddComponent<UIPanel>();
			goGameObject.transform.localPosition = new Vector3(goGameObject.transform.localPosition.x, goGameObject.transform.localPosition.y, -75f);

			GameObject goSprBG = NGUITools.AddChild(goGameObject);
			goSprBG.name = "spr_QuickMatchBG";
			sprBG = goSprBG.AddComponent<UISprite>();
			sprBG.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprBG.pivot = UIWidget.Pivot.TopLeft;
			sprBG.spriteName = "simple_color";
			sprBG.type = UISprite.Type.Sliced;

			sprBG.depth = 1;
			sprBG.transform.localScale = new Vector3(appConfig.GetAppliedScreen().x, appConfig.GetAppliedScreen().y, sprBG.transform.localScale.z);
			sprBG.color = new Color(0f, 0f, 0f, 0.5f);
			// The collider lets a click on the dimmed area close the panel through OnClickBG.
			NGUITools.AddWidgetCollider(sprBG.gameObject);

			sprBG.gameObject.SetActive(false);
			UIEventListener.Get(sprBG.gameObject).onClick = OnClickBG;
		}

		// LiveViewButton
		if( null == m_goLiveViewButton ) {
			// The tab button goes under the grandparent; bg's parent is this go, so the collider
			// and click handler below sit on the button root.
			GameObject go = NGUITools.AddChild(transform.parent.parent.gameObject);
			AutoRelocator autoRelocator = go.AddComponent<AutoRelocator>();
			autoRelocator.m_eRelocateType = AutoRelocator.E_RelocateType.None;
			go.name = "btn_LiveView";
			GameObject goBG = NGUITools.AddChild( go );
			goBG.name = "spr_LiveView";
			UISprite bg = goBG.AddComponent<UISprite>();
			bg.atlas = UIDefineInfo.GetUIAtlas("MainRobby_v2");
			bg.pivot = UIWidget.Pivot.Center;
			bg.spriteName = "Top_LiveMore_Tab_BG";
			bg.type = UISprite.Type.Sliced;
			bg.depth = 1;
			bg.transform.localScale = new Vector3( 422f, 29.0f, bg.transform.localScale.z );
			GameObject goLabel = NGUITools.AddChild( go );
			goLabel.name = "lbl_LiveView";
			UILabel lbl = goLabel.AddComponent<UILabel>();
			lbl.font = Resources.Load("DynamicFont/NanumGothicBold_Italic", typeof(UIFont)) as UIFont;
			lbl.transform.localScale = new Vector3( 14f, 14f, 1.0f );
			lbl.pivot = UIWidget.Pivot.Center;
			lbl.color = UIDefineInfo.GetUIColor(230.0f, 0.0f, 0.0f, 255.0f);
			lbl.effectStyle = UILabel.Effect.Outline;
			lbl.effectDistance = new Vector2(2f, 2f);
			lbl.effectColor = Color.black;
			lbl.transform.localPosition = new Vector3( 0.0f, 1.0f, -20.0f );

			lblMatch = lbl;

			// 화살표
			GameObject goSprArrow = NGUITools.AddChild(go);
			goSprArrow.name = "spr_QuickMatchArrow";
			sprArrow = goSprArrow.AddComponent<UISprite>();
			sprArrow.atlas = UIDefineInfo.GetUIAtlas("Common");
			sprArrow.pivot = UIWidget.Pivot.Center;
			sprArrow.spriteName = "Icon_List_Sorting_Arrow_01";
			sprArrow.type = UISprite.Type.Simple;
			sprArrow.depth = 1;
			sprArrow.MakePixelPerfect();
			sprArrow.transform.localPosition = new Vector3(185f, 1f, -1f);

			NGUITools.AddWidgetCollider(bg.transform.parent.gameObject);
			UIEventListener.Get(bg.transform.parent.gameObject).onClick = OnClickLiveViewButton;
			
			BoxCollider boxCollider = base.gameObject.GetComponent<BoxCollider>();
			// Centres the button horizontally and places it just below this object. For example, a
			// collider height of 60 at scale 1 gives y -60. coSetPosition later rescales this y.
			go.transform.localPosition = new Vector3( appConfig.GetAppliedScreen().x / 2.0f, -boxCollider.size.y * base.transform.localScale.y, -75f );
			m_goLiveViewButton = go;
		}
		
		StartCoroutine( coCheckMatch() );
		StartCoroutine( coSetPosition() );
	}


	private void OnDrag(Vector2 delta)
	{
		appLog.Log( m_pMainRobby == null );
		appLog.Log( null == m_pMainRobby ? 0 : m_pMainRobby.iableGameListcount );
		// Dragging does nothing while there are no matches.
		if (null == m_pMainRobby || m_pMainRobby.iableGameListcount <= 0)
			return;

		appLog.Log( "OnDrag : " + vecFirstPos.y + ", " + delta.y + ", " + gobExtend.transform.localPosition.y + ", " + m_bExtend );
		m_IsDrag = true;

		// Three cases: above rest clamps to rest; more than 43 below clamps at rest minus 43 and
		// marks extended; otherwise the panel follows the delta and is not extended. For example,
		// rest y 0, current -40 and delta -5 give -45, which clamps to -43 with m_bExtend true.
		if (vecFirstPos.y < gobExtend.transform.localPosition.y + delta.y)
		{
			gobExtend.transform.localPosition = vecFirstPos;
		}
		else if (vecFirstPos.y - m_con_fExtendHeight > gobExtend.transform.localPosition.y + delta.y)
		{
			gobExtend.transform.localPosition = new Vector3(vecFirstPos.x, vecFirstPos.y - m_con_fExtendHeight, vecFirstPos.z);
			m_bExtend = true;
			Debug.LogError("m_bExtend = true");
		}
		else
		{
			Debug.LogError("m_bExtend = false");
			m_bExtend = false;
			gobExtend.transform.localPosition = new Vector3(gobExtend.transform.localPosition.x, gobExtend.transform.localPosition.y + delta.y, gobExtend.transform.localPosition.z);
		}
	}

	/// <summary>
	/// 누른 상태
	/// </summary>
	private void OnPress(bool IsPress)
	{
		if (IsPress)
		{
			appLog.Log( vecFirstPos );

			
			// The alarm state is captured only once. If the tween was running, the object snaps
			// back to rest so the drag starts from there.
			if( false == m_bAlarm ) {
				m_bAlarm = tpAlarm.enabled;
				if( m_bAlarm )
				{
					gobExtend.transform.localPosition = vecFirstPos;
					tpAlarm.enabled = false;
				}
			}
			
		}
		else
		{
			if (m_IsDrag)
			{
				OnExtendEvent(m_bExtend);
			}

			m_IsDrag = false;
		}

		appLog.Log("OnPress : " + IsPress + " m_IsDrag : " + m_IsDrag);
	}

	/// <summary>
	/// After one frame, the button's y is scaled by the top group's m_fHeightExpansion when that is
	/// nonzero; for example, -60 with 1.2 gives -72. If there is no AutoRelocator, y becomes 0.
	/// </summary>
	private IEnumerator coSetPosition() {
		yield return null;
		AutoRelocator csAuto = m_pMainRobby.gobTop.GetComponent<AutoRelocator>();
		float fposy = 0.0f;
		if(null!=csAuto) {
			if(csAuto.m_fHeightExpansion!=0) {
				fposy = m_goLiveViewButton.transform.localPosition.y * csAuto.m_fHeightExpansion;
				
			} else {
				fposy = m_goLiveViewButton.transform.localPosition.y;
			}
		}
		m_goLiveViewButton.transform.localPosition = new Vector3( appConfig.GetAppliedScreen().x / 2.0f, fposy, -75f );
	}
	/// <summary>
	/// Starts a fresh copy of itself after each one-frame yield, so it polls every frame for the
	/// component's lifetime.
	/// </summary>
	private IEnumerator coCheckMatch()
	{
		yield return null;

		// Restarts the attention tween while a drag is under way with the panel not extended.
		if (true == m_bAlarm && false == m_bExtend && true == m_IsDrag)
		{
			tpAlarm.enabled = true;
		}

		lblMatch.text = UIDefineInfo.GetStringLocalizing( "$KeyString:UI_Main_tip_1" );
		
			
		// The tab button is visible only when at least one match exists.
		m_goLiveViewButton.SetActive(m_pMainRobby.iableGameListcount>0);

		StartCoroutine( coCheckMatch() );
	}

	private void OnExtendEvent(bool bExtend)
	{
		appLog.LogWarning("OnExtendEvent : " + bExtend);
		if (null == tpReturn)
		{
			// Created once and reused for every slide.
			tpReturn = gobExtend.AddComponent<TweenPosition>();
		}

		if (false == bExtend)
		{
			tpReturn.from = gobExtend.transform.localPosition;
			tpReturn.to = vecFirstPos;
		}
		else
		{
			tpReturn.from = gobExtend.transform.localPosition;
			// The open target y is minus the item height times the match count; for example, 3
			// matches give -180. So the open position does not depend on the 43-unit drag limit.
			tpReturn.to = new Vector3(vecFirstPos.x, -(m_con_fBGItemHeight * m_pMainRobby.iableGameListcount), vecFirstPos.z);
		}

		tpReturn.method = UITweener.Method.EaseOut;
		tpReturn.duration = 0.1f;
		tpReturn.eventReceiver = gameObject;
		tpReturn.callWhenFinished = "OnEndPostionTween";
		// Reset before enabling makes the tween restart from the new from value.
		tpReturn.Reset();
		tpReturn.enabled = true;
	}

	void OnEndPostionTween()
	{
		appLog.LogWarning("OnEndPostionTween()");
		// The backdrop and arrow follow m_bExtend at the end of the slide, not at its start.
		SetBG(m_bExtend);

		// Only after closing does the paused attention tween resume from rest. Clearing m_bAlarm
		// lets the next interaction capture its state again.
		if (m_bAlarm && false == m_bExtend)
		{
			gobExtend.transform.localPosition = vecFirstPos;
			tpAlarm.enabled = true;
			m_bAlarm = false;
		}
	}

	private void SetBG(bool bShow)
	{
		sprBG.gameObject.SetActive(bShow);

		sprArrow.spriteName = bShow ? "Icon_List_Sorting_Arrow_02" : "Icon_List_Sorting_Arrow_01";
	}

	private void OnClickBG(GameObject go)
	{
		// Clearing the flag before the tween makes OnEndPostionTween hide the backdrop.
		m_bExtend = false;
		OnExtendEvent(false);
	}

	private void OnClickLiveViewButton(GameObject go) {
		appLog.LogWarning("OnClickLiveViewButton");
		
		// Each click toggles the state. The alarm is captured as in OnPress, but without snapping
		// the position.
		m_bExtend = !m_bExtend;

		if( false == m_bAlarm ) {
			m_bAlarm = tpAlarm.enabled;
			if( m_bAlarm )
			{
				tpAlarm.enabled = false;
			}
		}
		
		OnExtendEvent(m_bExtend);
	}
	private void SetLiveViewButton() {
		
	}

}
