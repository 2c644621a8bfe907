using UnityEngine;
using appMgr;
using utilCommon;

/// <summary>
/// Scene change button: a click on its object opens SceneType. The loading overlay is shown
/// (for TimeOutTime seconds at most) and the scene's loader (CLoadScene.Allocator) asks the server
/// for what the scene needs; the reply handler then attaches the scene, which removes the overlay.
/// The scene left is remembered as appUIMgr.m_eBeforeUIType. A disabled component ignores clicks.
/// Added by a handler of its own object's tap (a back button that adds it and sets SceneType), it
/// changes the scene once SceneType is set, as that tap would have.
/// </summary>
public class ChangeScene_T : MonoBehaviour
{
	public eUIType	SceneType	= eUIType.None;
	public float	TimeOutTime	= UIDefineInfo.LoadingMaxTime;

	bool m_bAddedOnTap;

	void Awake()
	{
		m_bAddedOnTap = null != UICamera.current && UICamera.selectedObject == gameObject;
	}

	void Start()
	{
		if (m_bAddedOnTap)
			OnClick();
	}

	void OnClick()
	{
		if (!enabled)
			return;

		if (eUIType.None == SceneType)
			return;

		ChangeSceneWithLoadingPage(SceneType);
	}

	public void ChangeSceneWithLoadingPage(eUIType eType)
	{
		m_bAddedOnTap = false;
		SceneType = eType;

		CLoadScene pLoadScene = CLoadScene.Allocator(eType);
		if (null == pLoadScene)
		{
			appLog.LogError("ChangeScene_T - 씬 로더가 없습니다 : " + eType);
			return;
		}

		utilSingleTon<appUIMgr>.Instance.m_eBeforeUIType = utilSingleTon<appUIMgr>.Instance.m_eCurUIType;

		UIDefineInfo.AddLoadingPage(TimeOutTime);
		pLoadScene.ChangeScene();
	}
}
