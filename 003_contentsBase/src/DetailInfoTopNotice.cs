/*
 * Keeps the detail-info type given to SetData in a private field.
 */
using UnityEngine;
using contentsBase;
using appMgr;

public class DetailInfoTopNotice : MonoBehaviour {
	private DetailInfo.eDetailInfoType 		eDetailInfoType;

	public void SetData( DetailInfo.eDetailInfoType type ) {
		eDetailInfoType = type;
	}		
}
