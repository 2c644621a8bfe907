using UnityEngine;

/// <summary>
/// Persistent Data의 사용 종료후 Uninitialize.
/// 2013.12.12
/// </summary>
public class Uninitialize : MonoBehaviour {

	/// <summary>
	/// Shutdown runs as soon as this object loads. Resources are released before Quit, which the
	/// editor ignores.
	/// </summary>
	private void Awake() {
		appConfig.UnloadFont();
		appCommon.theAppMain.Instance.UnInitialize();
		
		Application.Quit();
	}
}
