using UnityEngine;
using System.Collections;
using utilCommon;
using appMgr;
using appCommon;

/// <summary>
/// The full-screen loading UI (Prefabs/00_Loading/pfb_Loading). Open plays the closing-door
/// effect and then attaches the next screen; DownloadPlayerCard stays up while the player-card
/// bundles download (AssetBundleManager's patch progress) and closes when they are in.
/// </summary>
public class UILoading : MonoBehaviour
{
	public enum E_LoadingUIType
	{
		Open,
		DownloadPlayerCard,
	}

	public const string m_con_strPrefab = "Prefabs/00_Loading/pfb_Loading";

	public E_LoadingUIType m_eLoadingUIType = E_LoadingUIType.Open;
	/// <summary>
	/// Path under Prefabs/ of the screen to open after the loading UI; empty opens nothing.
	/// </summary>
	public string m_strNextPrefab = string.Empty;

	public static GameObject Attach(string strNextPrefab, E_LoadingUIType eLoadingUIType)
	{
		GameObject goLoading = utilSingleTon<appUIMgr>.Instance.AttachPrefabObj(m_con_strPrefab);
		if (null == goLoading)
		{
			appLog.LogError("UILoading.Attach - " + m_con_strPrefab + " not found");
			return null;
		}

		UILoading comLoading = goLoading.GetComponent<UILoading>();
		if (null == comLoading)
		{
			comLoading = goLoading.AddComponent<UILoading>();
		}
		comLoading.m_eLoadingUIType = eLoadingUIType;
		comLoading.m_strNextPrefab = strNextPrefab;

		return goLoading;
	}

	IEnumerator Start()
	{
		switch (m_eLoadingUIType)
		{
		case E_LoadingUIType.Open:
			{
				UIEffectLoadingOpen comEffect = GetComponentInChildren<UIEffectLoadingOpen>();
				if (null != comEffect)
				{
					comEffect.OnStartEffect();
					while (comEffect.GetIsPlaying())
						yield return null;
				}
			}
			break;

		case E_LoadingUIType.DownloadPlayerCard:
			while (utilSingleTon<AssetBundleManager>.Instance.GetPatchProgress() < 1.0f)
				yield return null;
			break;
		}

		if (!string.IsNullOrEmpty(m_strNextPrefab))
		{
			utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/" + m_strNextPrefab);
		}

		Destroy(gameObject);
	}
}
