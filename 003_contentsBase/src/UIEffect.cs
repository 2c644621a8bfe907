using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Base of the screen effects: a derived effect lists its tweens (or springs) in SetEffect with
/// AddEffect(delay, component). OnStartEffect (or Start, when nobody started it before) puts the
/// effect back at its beginning (Reset) and starts each part after its delay. The effect is playing
/// until OnEndEffect is called (a tween's finish message) or its last part has had time to end.
/// </summary>
public class UIEffect : MonoBehaviour
{
	protected class S_EffectItem
	{
		public float		m_fDelay;
		public Behaviour	m_comEffect;

		public S_EffectItem(float fDelay, Behaviour comEffect)
		{
			m_fDelay = fDelay;
			m_comEffect = comEffect;
		}
	}

	protected List<S_EffectItem>	m_listEffect	= new List<S_EffectItem>();
	protected bool					m_bPlaying		= false;
	protected bool					m_bStarted		= false;

	protected virtual void Awake()
	{
		Initialize();
	}

	void Start()
	{
		if (!m_bStarted)
			OnStartEffect();
	}

	protected virtual void Initialize()
	{
		m_listEffect.Clear();
		m_bPlaying = false;
	}

	/// <summary>
	/// 효과 구성 (AddEffect).
	/// </summary>
	protected virtual void SetEffect()
	{
	}

	/// <summary>
	/// 처음 상태로 : 등록된 효과를 모두 멈춘다.
	/// </summary>
	protected virtual void Reset()
	{
		StopCoroutine("PlayEffect");
		foreach (S_EffectItem item in m_listEffect)
		{
			if (null != item.m_comEffect)
				item.m_comEffect.enabled = false;
		}
		m_bPlaying = false;
	}

	/// <summary>
	/// fDelay 초 뒤에 시작할 효과. 시작할 때까지 멈춰 둔다.
	/// </summary>
	protected void AddEffect(float fDelay, Behaviour comEffect)
	{
		if (null == comEffect)
			return;

		comEffect.enabled = false;
		m_listEffect.Add(new S_EffectItem(fDelay, comEffect));
	}

	public void OnStartEffect()
	{
		m_bStarted = true;

		Reset();
		m_listEffect.Clear();
		SetEffect();

		m_bPlaying = true;
		if (gameObject.activeInHierarchy)
			StartCoroutine("PlayEffect");
	}

	IEnumerator PlayEffect()
	{
		List<S_EffectItem> listOrder = new List<S_EffectItem>(m_listEffect);
		listOrder.Sort(delegate (S_EffectItem a, S_EffectItem b) { return a.m_fDelay.CompareTo(b.m_fDelay); });

		float fElapsed = 0.0f;
		float fEnd = 0.0f;
		foreach (S_EffectItem item in listOrder)
		{
			if (item.m_fDelay > fElapsed)
			{
				yield return new WaitForSeconds(item.m_fDelay - fElapsed);
				fElapsed = item.m_fDelay;
			}

			if (null == item.m_comEffect)
				continue;

			// A part hidden until its turn is shown as it starts.
			item.m_comEffect.gameObject.SetActive(true);
			UITweener tween = item.m_comEffect as UITweener;
			if (null != tween)
			{
				tween.Reset();
				tween.Play(true);
				fEnd = Mathf.Max(fEnd, item.m_fDelay + tween.delay + tween.duration);
			}
			else
			{
				item.m_comEffect.enabled = true;
				fEnd = Mathf.Max(fEnd, item.m_fDelay);
			}
		}

		if (fEnd > fElapsed)
			yield return new WaitForSeconds(fEnd - fElapsed);

		m_bPlaying = false;
	}

	/// <summary>
	/// 효과 끝.
	/// </summary>
	public virtual void OnEndEffect()
	{
		m_bPlaying = false;
	}

	public bool GetIsPlaying()
	{
		return m_bPlaying;
	}
}
