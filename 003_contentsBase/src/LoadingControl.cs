/*
 * Shows a loading icon and tinted background, then runs a timeout. After RecvTime seconds,
 * LoadTimer decrements the network manager's m_referCount and may destroy this object. It then
 * sends RecvFuncName to RecvObject, which defaults to this object, so LoadingTimeOut disconnects
 * the client and notifies goTimeOut.
 */
using UnityEngine;
using System.Collections;

public class LoadingControl : MonoBehaviour {
	
	public GameObject LoadingIconObject;
	public GameObject LoadingBG_Sprite;
	public Vector2 IconPos;
	public float IconScale;
	public Vector2 BG_Pos;
	public float alpha;
	
	public GameObject RecvObject;
	public bool IsDestroy = true;
	public bool IsClientLoad;
	public string RecvFuncName = "LoadingTimeOut";
	public float RecvTime = 5.0f; 
	
	public GameObject goTimeOut;
	public string strTimeOut = string.Empty;
	
    // Use this for initialization
    void Start()
    {
        appLog.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! " + RecvTime);

        Vector2 screenSize = appConfig.GetVirtualScreen();

        // ���� ���÷��̼� �Ѵ�.
        IconPos = new Vector2(screenSize.x / 2.0f, screenSize.y / -2.0f);
        LoadingIconObject.transform.localPosition = new Vector3(IconPos.x, IconPos.y, LoadingIconObject.transform.localPosition.z);
        LoadingIconObject.transform.localScale = new Vector3(IconScale, IconScale, 1);
        LoadingBG_Sprite.transform.localPosition = new Vector3(BG_Pos.x, BG_Pos.y, LoadingBG_Sprite.transform.localPosition.z);
        // The Inspector value is on a 0-255 scale, so 128 gives an alpha of about 0.5.
        LoadingBG_Sprite.GetComponent<UISprite>().alpha = alpha / 255.0f;

        if (RecvObject == null)
        {
            // With no receiver set, the timeout message reaches this object's own LoadingTimeOut.
            RecvObject = gameObject;
        }

        OnStartTimer();
    }
	
	public void OnStartTimer()
	{
		StartCoroutine( LoadTimer() );	
	}
	
	IEnumerator LoadTimer()
	{
		yield return new WaitForSeconds( RecvTime );

		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.m_referCount--;

		appLog.LogWarning("m_referCount-- (byLoadTimer): " + utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.m_referCount);

		// Unity's Destroy is deferred to the end of the frame, so the lines below still run after
		// it.
		if(IsDestroy&&!IsClientLoad)
			{ Destroy(gameObject); }
		// DontRequireReceiver means no error is raised if RecvObject has no method by that name.
		RecvObject.SendMessage(RecvFuncName, SendMessageOptions.DontRequireReceiver );

		GameObject rootGOB = GameObject.Find("root_UI");

		if(rootGOB != null)
		{
			// Any scale animation still on root_UI's parent is snapped to its scale-out size and
			// removed.
			SceneChangeScaleAnimation com=rootGOB.transform.parent.GetComponent<SceneChangeScaleAnimation>();

			if(null != com)
			{
				com.comCamera.orthographicSize = com.fScaleOutSize;
				Destroy(com);
			}
		}
	}
	
	void LoadingTimeOut()
	{		
		appLog.Log(string.Format("",Time.time, utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_bIsSendPacket, utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.IntroScript));
			
		// Ÿ�Ӿƿ� �������� ���ϸ� ������ ���´�. 
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Disconnect_777 ("LoadingControl - LoadingTimeOut()", null);
		
		// goTimeOut is notified only when both the object and the method name are set.
		if(null != goTimeOut && strTimeOut.Length > 0)	goTimeOut.SendMessage(strTimeOut, SendMessageOptions.DontRequireReceiver);		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
