/*
 * Slides a message group down to local y -37 over one second, waits two seconds, slides it back to
 * y 0 and then destroys itself. A counter shared by all instances gives each new message its own z
 * depth.
 */
using UnityEngine;

public class PushMsg : MonoBehaviour
{
	public GameObject goGroup;
	public UILabel comMessageLabel;

    /// <summary>
    /// Static, so it counts across every PushMsg. Example: at count 101 the z is -610.1, then the
    /// counter resets to 0 and is incremented to 1, so the next message sits at -600.1.
    /// </summary>
    private static int iMessageCount = 0;
    void Start()
    {
        goGroup.transform.localPosition = new Vector3(goGroup.transform.localPosition.x,
                                                      goGroup.transform.localPosition.y,
                                                      -600 + (-0.1f * iMessageCount));
        if (iMessageCount > 100)
        {
            iMessageCount = 0;
        }
        iMessageCount++;
        MoveDown();
    }
	
	public void SetMessage(string str)
	{
		comMessageLabel.text = str;
	}
	
	void MoveDown()
	{
		iTween.MoveTo(goGroup, iTween.Hash("isLocal", true, "time", 1, "y", -37, "oncompletetarget", gameObject, "oncomplete", "MoveUP"));
	}

	void MoveUP()
	{
		iTween.MoveTo(goGroup, iTween.Hash( "delay", 2, "isLocal", true, "y", 0, "oncompletetarget", gameObject, "oncomplete", "MoveEnd"));
	}

	void MoveEnd()
	{
		Object.Destroy(gameObject);
	}
}
