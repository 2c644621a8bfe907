using UnityEngine;
using System.Collections;
using utilCommon;
using netCommon;
using appCommon;

/// <summary>
/// Script of the splash screen (Prefabs/00_SplashLoad/pfb_Splash). appLog asks it to carry the
/// oldest line of the file log to the log server named in client.xml (/DOC/LOG/URL).
/// </summary>
public class SplashLoad : MonoBehaviour
{
	IEnumerator SendPacketLog(object objJson)
	{
		appDataConfig pConfig = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Config, 0) as appDataConfig;
		if (null == pConfig || string.IsNullOrEmpty(pConfig.m_urlLog))
		{
			appLog.Log("SendPacketLog : no log server");
			yield break;
		}

		WWW www = new WWW(pConfig.m_urlLog, System.Text.Encoding.UTF8.GetBytes((string)objJson));
		yield return www;

		if (!string.IsNullOrEmpty(www.error))
		{
			appLog.Log("SendPacketLog : " + www.error);
		}
		www.Dispose();
	}
}
