using UnityEngine;

/// <summary>
/// Zoom of the UI camera while a scene changes: the camera's orthographic size moves from
/// fScaleInSize towards fScaleOutSize over fDuration seconds. LoadingControl snaps it to
/// fScaleOutSize and removes this component when the loading ends.
/// </summary>
public class SceneChangeScaleAnimation : MonoBehaviour
{
	public Camera comCamera;
	public float fScaleInSize = 1.0f;
	public float fScaleOutSize = 1.0f;
	public float fDuration = 0.3f;

	private float m_fElapsed = 0.0f;

	void OnEnable()
	{
		m_fElapsed = 0.0f;
		if (null != comCamera)
		{
			comCamera.orthographicSize = fScaleInSize;
		}
	}

	void Update()
	{
		if (null == comCamera || m_fElapsed >= fDuration)
			return;

		m_fElapsed += Time.deltaTime;
		comCamera.orthographicSize = Mathf.Lerp(fScaleInSize, fScaleOutSize, Mathf.Clamp(m_fElapsed / fDuration, 0.0f, 1.0f));
	}
}
