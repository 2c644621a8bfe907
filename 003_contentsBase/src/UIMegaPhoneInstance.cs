using UnityEngine;
using System.Collections;
using contentsBase;
using utilCommon;
using appMgr;

/// <summary>
/// The megaphone banner: shows one broadcast for m_fShowTime seconds, records it in the history,
/// then removes itself and shows the next waiting broadcast, if any.
/// </summary>
public class UIMegaPhoneInstance : MonoBehaviour
{
	public UIMegaPhoneItem m_pItem;
	public float m_fShowTime = 5f;

	public void SetData(CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket)
	{
		m_pItem.SetData(recvPacket);
		utilSingleTon<MegaPhoneData>.Instance.AddMegaPhoneHistory(recvPacket);

		StartCoroutine(coClose());
	}

	IEnumerator coClose()
	{
		yield return new WaitForSeconds(m_fShowTime);

		Destroy(gameObject);

		CPT_MEGAPHONE_BU_NT_MESSAGE nextPacket = utilSingleTon<MegaPhoneData>.Instance.GetMegaPhoneWait();
		if (null != nextPacket)
		{
			// bIgnore, because this banner is still found by name until the end of the frame.
			utilSingleTon<appUIMgr>.Instance.ShowMegaPhone(nextPacket, true);
		}
	}
}
