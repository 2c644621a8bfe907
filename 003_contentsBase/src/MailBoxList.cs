using UnityEngine;
using utilCommon;
using dataCommon;

/// <summary>
/// Mail box list component; it has no behaviour at present.
/// </summary>
public class MailBoxList : MonoBehaviour {

	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
	}
}
