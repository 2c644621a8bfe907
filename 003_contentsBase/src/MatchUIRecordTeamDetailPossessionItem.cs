/*
 * Displays home and away possession as percent labels and bars whose y scale tweens between 61 and
 * 351. SetData rounds the percentages, sizes the bars and reloads both TweenScale components
 * cached in Start, so Start must run first, and OnShow plays them. Update keeps each label's
 * parent at its bar's current height.
 */
using UnityEngine;

public class MatchUIRecordTeamDetailPossessionItem : MonoBehaviour {

	private const float m_fMinBarSize = 61f;
	private const float m_fMaxBarSize = 351f;
	private const float m_fbarSize = m_fMaxBarSize - m_fMinBarSize;

	public UILabel HomeLabel;
	public UILabel AwayLabel;
	public UISprite HomeBarSprite;
	public UISprite AwayBarSprite;
	private TweenScale tsHome;
	private TweenScale tsAway;

	void Start () {
		HomeBarSprite.transform.localScale = new Vector3 (138f, m_fMinBarSize, 1f);
		AwayBarSprite.transform.localScale = new Vector3 (138f, m_fMinBarSize, 1f);
		tsHome = HomeBarSprite.GetComponent<TweenScale> ();
		tsAway = AwayBarSprite.GetComponent<TweenScale> ();
	}

	void Update () {
		// The offset is zero at full height and -290 at the minimum height.
		HomeLabel.transform.parent.localPosition = new Vector3 (0f, HomeBarSprite.transform.localScale.y - m_fMaxBarSize, 0f);
		AwayLabel.transform.parent.localPosition = new Vector3 (0f, AwayBarSprite.transform.localScale.y - m_fMaxBarSize, 0f);
	}

	public void SetData (int iHomeValue, int iAwayValue, int iTotalValue) {
		// 비율 계산
		int iPercentHome = 0;
		int iPercentAway = 0;

		// Each percent counts hundredths of the total, rounded half up: a total of 200 and a home
		// value of 123 give 61.5 + 0.5, so 62%. A zero or negative total leaves both sides at 0%.
		float fPercentPeice = iTotalValue * 0.01f;
		if (fPercentPeice > 0) {
			iPercentHome = (int)(iHomeValue / fPercentPeice + 0.5f);
			iPercentAway = (int)(iAwayValue / fPercentPeice + 0.5f);
		}
		HomeLabel.text = string.Format ("{0}%",iPercentHome);
		AwayLabel.text = string.Format ("{0}%",iPercentAway);

		// 비율 바 세팅
		float fBarHomeSize = m_fbarSize * iPercentHome * 0.01f;
		float fBarAwaySize = m_fbarSize * iPercentAway * 0.01f;
		appLog.LogError (fBarHomeSize+" "+fBarAwaySize);

		Vector3 vHomeTo = HomeBarSprite.transform.localScale;
		vHomeTo = new Vector3(vHomeTo.x, m_fMinBarSize + fBarHomeSize, vHomeTo.z);
		Vector3 vAwayTo = AwayBarSprite.transform.localScale;
		vAwayTo = new Vector3(vHomeTo.x, m_fMinBarSize + fBarAwaySize, vHomeTo.z);

		SetEffect (vHomeTo, vAwayTo);
	}

	public void SetEffect (Vector3 vHomeTo, Vector3 vAwayTo) {
		tsHome.from = vHomeTo;
		tsHome.from = new Vector3 (tsHome.from.x, m_fMinBarSize, tsHome.from.z);
		tsHome.from = tsHome.to;
		tsHome.to = vHomeTo;
		tsHome.Reset ();

		tsAway.from = vAwayTo;
		tsAway.from = new Vector3 (tsAway.from.x, m_fMinBarSize, tsAway.from.z);
		tsAway.from = tsAway.to;
		tsAway.to = vAwayTo;
		tsAway.Reset ();

	}

	public void OnShow () {
		tsHome.enabled = true;
		tsAway.enabled = true;
	}
}
