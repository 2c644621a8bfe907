/*
 * Drives the tutoring screen's target-card panel and its chained effects with NGUI tweens and a
 * UIDirection per-frame callback. SetCardStateObj picks the empty or filled panel from the
 * tutoring UI's flag; the filled path loads card and stats, then sweeps a clip window down the
 * card line. The perfect sequence runs PerfectLebelAni, PerfectBackAni and PerfectFinalAni, whose
 * move callback ends by calling SelectMaterialAni; LineAni and EndAni then step the line effects.
 * PerfectBackAni and PerfectFinalAni have no caller in this class, so they must be triggered from
 * outside in that order.
 */
using contentsBase;

public class TutoringTargetCard : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject gobTargetCard;
	public SimpleInfo m_pPlayCard;
	public T_stPlayerInfo m_PlayerInfo;

	public UnityEngine.GameObject gobNoTargetCard;
	public UnityEngine.GameObject gobOKTargetCardInfo;

	public TutoringUI csTutoringUI;
	public DetailInfoTop comDetailInfoTop;
	public TutoringTargetAbilityStats comTargetAbilityStats;

	public UnityEngine.GameObject gobCardLine;
	public UISprite sprBG;

	// 카드를 투구하였을 때 나오는 Effect
	public UnityEngine.GameObject gobLineEffect1;
	public UnityEngine.GameObject gobLineEffect2;
	// 퍼팩트 효과
	public UnityEngine.GameObject gobPerfectAni;
	public UnityEngine.GameObject gobPerfectLabel;
	public UnityEngine.GameObject gobPerfectLabelBack;
	public UnityEngine.GameObject gobPerfectMove;

	public void SetCardStateObj()
	{
		UnityEngine.GameObject gobUI = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Tutoring);

		// Without an applied target card the placeholder shows on the darker brown background;
		// otherwise the info panel shows on orange and its data is filled.
		if (!csTutoringUI.isApplyTargetCard)
		{
			gobNoTargetCard.SetActive(true);
			gobOKTargetCardInfo.SetActive(false);
			sprBG.color = new UnityEngine.Color32(139, 99, 34, 255);
		}
		else
		{
			gobNoTargetCard.SetActive(false);
			gobOKTargetCardInfo.SetActive(true);
			sprBG.color = new UnityEngine.Color32(253, 159, 1, 255);

			SetTargetCardBasicInfo();
		}
	}

	public void SetTargetCardBasicInfo()
	{
		// With no player info the filled panel stays visible but its card, stats and line are not
		// updated.
		if (m_PlayerInfo == null)
		{
			return;
		}

		m_pPlayCard.SetData(m_PlayerInfo, false);
		gobTargetCard.transform.localPosition = new UnityEngine.Vector3(17, -111, -20);

		comTargetAbilityStats.SetBasicData(m_PlayerInfo);
		// The component is added only once, so repeated calls reuse it and CardLineAni can always
		// fetch it.
		if (null == gobCardLine.GetComponent<UIDirection>())
		{
			gobCardLine.AddComponent<UIDirection>();
		}

		gobCardLine.SetActive(true);
		CardLineAni();
	}

	public void CardLineAni()
	{
		// The clip window starts centred at y 30 and is 600 wide by 60 high; CardLineMove slides
		// its centre down to y -480.
		gobCardLine.GetComponent<UIPanel>().clipRange = new UnityEngine.Vector4(0, 30, 600, 60);

		gobCardLine.GetComponent<UIDirection>().Speed = 1f;
		gobCardLine.GetComponent<UIDirection>().Reset();
		gobCardLine.GetComponent<UIDirection>().DirectionUpdate = CardLineMove;
	}

	void CardLineMove(float fTime)
	{
		// Clamping keeps the window from passing -480; for example fTime 0.5 gives 30 + (-510 ×
		// 0.5) = -225.
		if (fTime >= 1.0f)
			fTime = 1.0f;

		gobCardLine.GetComponent<UIPanel>().clipRange = new UnityEngine.Vector4(0, UnityEngine.Mathf.Lerp(30.0f, -480.0f, fTime), 600, 60);

		// On reaching the end the window is snapped to its final spot and Clear is called.
		if (fTime == 1.0f)
		{
			gobCardLine.GetComponent<UIPanel>().clipRange = new UnityEngine.Vector4(0, -480, 600, 60);
			gobCardLine.GetComponent<UIDirection>().Speed = 1f;
			gobCardLine.GetComponent<UIDirection>().Clear();
		}
	}

	/// <summary>
	/// 선수 카드 개수 퍼팩트 효과 애니
	/// </summary>
	public void PerfectLebelAni()
	{
		// The manager's perfect flag is only ever set to true here, so repeated calls leave it
		// true.
		if (!utilCommon.utilSingleTon<TutoringMgr>.Instance.isTutoringPerpect)
		{
			utilCommon.utilSingleTon<TutoringMgr>.Instance.isTutoringPerpect = true;
		}

		if (!gobPerfectAni.activeSelf)
		{
			gobPerfectAni.SetActive(true);
		}

		// Resetting before enabling makes the label fade and scale replay from their start on
		// every call.
		gobPerfectLabel.GetComponent<TweenAlpha>().Reset();
		gobPerfectLabel.GetComponent<TweenScale>().Reset();

		gobPerfectLabel.SetActive(true);

		gobPerfectLabel.GetComponent<TweenAlpha>().enabled = true;
		gobPerfectLabel.GetComponent<TweenScale>().enabled = true;

	}

	/// <summary>
	/// 퍼팩트 글자 배경 보여짐
	/// 어느정도 시간 지나면 글자 사라짐
	/// 배경 반투명도도 차츰 사라짐
	/// </summary>
	void PerfectBackAni()
	{
		// The label tweens are stopped before the background fade begins.
		gobPerfectLabel.GetComponent<TweenAlpha>().enabled = false;
		gobPerfectLabel.GetComponent<TweenScale>().enabled = false;

		gobPerfectLabelBack.GetComponent<TweenAlpha>().Reset();

		gobPerfectLabelBack.SetActive(true);

		gobPerfectLabelBack.GetComponent<TweenAlpha>().enabled = true;
	}

	/// <summary>
	/// 퍼팩트 뒷 배경도 없어짐
	/// 좌선수, 우선수, 마무리 대상에서 퍼팩트가 된 대상으로 날아감
	/// </summary>
	void PerfectFinalAni()
	{
		gobPerfectLabelBack.GetComponent<TweenAlpha>().enabled = false;

		if (!gobPerfectMove.activeSelf)
		{
			gobPerfectMove.SetActive(true);
		}

		if (null == gobPerfectMove.GetComponent<UIDirection>())
		{
			gobPerfectMove.AddComponent<UIDirection>();
		}

		// The window starts at x 61, 60 wide and 80 high at y -224; PerfectFinalAniMove slides it
		// to x 375.
		gobPerfectMove.GetComponent<UIPanel>().clipRange = new UnityEngine.Vector4(61, -224, 60, 80);

		gobPerfectMove.GetComponent<UIDirection>().Speed = 2f;
		gobPerfectMove.GetComponent<UIDirection>().Reset();
		gobPerfectMove.GetComponent<UIDirection>().DirectionUpdate = PerfectFinalAniMove;
	}

	void PerfectFinalAniMove(float fTime)
	{
		// Mathf.Lerp clamps its factor to 1, so x reaches 375 at fTime 1 (0.5 gives 61 + 314 × 0.5
		// = 218) and holds there until fTime 2 runs the ending.
		if (fTime >= 2.0f)
			fTime = 2.0f;

		gobPerfectMove.GetComponent<UIPanel>().clipRange = new UnityEngine.Vector4(UnityEngine.Mathf.Lerp(61.0f, 375.0f, fTime), -224, 60, 80);

		if (fTime == 2.0f)
		{
			gobPerfectMove.GetComponent<UIPanel>().clipRange = new UnityEngine.Vector4(375, -224, 60, 80);
			gobPerfectMove.GetComponent<UIDirection>().Speed = 2f;
			gobPerfectMove.GetComponent<UIDirection>().Clear();

			// The move object is hidden before the chain passes to SelectMaterialAni.
			if (gobPerfectMove.activeSelf)
			{
				gobPerfectMove.SetActive(false);
			}
			SelectMaterialAni();
		}
	}

	/// <summary>
	/// 퍼팩트 후 마무리 카드 선택 카드 영역으로
	/// 선발, 우선발의 효과 ( 둥실둥실 투명하다 사라짐 )
	/// </summary>
	public void SelectMaterialAni()
	{
		// The perfect container is hidden so the first line effect takes its place.
		if (gobPerfectAni.activeSelf)
		{
			gobPerfectAni.SetActive(false);
		}

		gobLineEffect1.GetComponent<TweenColor>().Reset();
		gobLineEffect1.SetActive(true);
		gobLineEffect1.GetComponent<TweenColor>().enabled = true;
	}

	/// <summary>
	/// 마무리 카드 들어갈 빈칸 자리로 날아감
	/// </summary>
	public void LineAni()
	{
		// The first effect is stopped and hidden before the second is reset and played.
		gobLineEffect1.GetComponent<TweenColor>().enabled = false;
		gobLineEffect1.SetActive(false);

		gobLineEffect2.SetActive(true);

		gobLineEffect2.GetComponent<TweenAlpha>().Reset();
		gobLineEffect2.GetComponent<TweenScale>().Reset();

		gobLineEffect2.GetComponent<TweenAlpha>().enabled = true;
		gobLineEffect2.GetComponent<TweenScale>().enabled = true;
	}

	/// <summary>
	/// 마무리 카드 들어간 곳에서 둥실둥실 사라짐
	/// </summary>
	public void EndAni()
	{
		// Stopping and hiding the second effect leaves it ready for LineAni to reset and replay.
		gobLineEffect2.GetComponent<TweenAlpha>().enabled = false;
		gobLineEffect2.GetComponent<TweenScale>().enabled = false;

		gobLineEffect2.SetActive(false);
	}
}
