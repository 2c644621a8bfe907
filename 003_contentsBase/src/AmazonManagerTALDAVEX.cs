using UnityEngine;
using appMgr;
using utilCommon;

/// <summary>
/// Stand-in for the Amazon in-app purchase bridge. There is no store behind it: a purchase
/// request is never paid and ends as a cancelled purchase does, with the billing flag cleared and
/// the loading overlay taken down, so nothing reaches the server.
/// </summary>
public class AmazonManagerTALDAVEX : MonoBehaviour
{
    public static void OninitiatePurchaseRequest(string strSku)
    {
        appLog.Log("AmazonManagerTALDAVEX - no store, purchase not made : " + strSku);

        utilSingleTon<appDataMgr>.Instance.m_bBilling = false;
        utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
    }
}
