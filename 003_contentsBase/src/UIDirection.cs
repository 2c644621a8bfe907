using UnityEngine;

/// <summary>
/// Drives a hand-written animation: once DirectionUpdate is set, it is called every frame with the
/// time since Reset (after DelayTime seconds of waiting) multiplied by Speed, so with Speed 2 the
/// value reaches 1 after half a second. The callback decides when it is done and calls Clear,
/// which stops the calls.
/// </summary>
public class UIDirection : MonoBehaviour
{
	public delegate void OnDirectionUpdate(float fTime);

	public OnDirectionUpdate	DirectionUpdate		= null;

	public float				Speed				= 1.0f;
	public float				DelayTime			= 0.0f;

	private float				m_fElapsedTime		= 0.0f;
	private float				m_fDelayLeft		= 0.0f;

	/// <summary>
	/// 처음부터 다시 (대기시간 포함).
	/// </summary>
	public void Reset()
	{
		m_fElapsedTime	= 0.0f;
		m_fDelayLeft	= DelayTime;
	}

	/// <summary>
	/// 연출 중지.
	/// </summary>
	public void Clear()
	{
		DirectionUpdate	= null;
		m_fElapsedTime	= 0.0f;
		m_fDelayLeft	= 0.0f;
	}

	void Update()
	{
		if (null == DirectionUpdate)
			return;

		float fDelta = Time.deltaTime;
		if (m_fDelayLeft > 0.0f)
		{
			m_fDelayLeft -= fDelta;
			if (m_fDelayLeft > 0.0f)
				return;

			fDelta = -m_fDelayLeft;
			m_fDelayLeft = 0.0f;
		}

		m_fElapsedTime += fDelta;

		DirectionUpdate(m_fElapsedTime * Speed);
	}
}
