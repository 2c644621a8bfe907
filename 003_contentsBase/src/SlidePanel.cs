/*
 * Turns a horizontal drag delta into a page step of ±1 or ±2 and sends it to eventReceiver's
 * functionName.
 */
using UnityEngine;


public class SlidePanel : MonoBehaviour 
{
    float slidesens = 60f;
    public GameObject eventReceiver;
    public string functionName = "SlidePanel";

	public SlidePanel()
	{
	}
	void OnDrag (Vector2 delta)
	{
        if (enabled == true)
        {
            int npage = 0;
            float dx = delta.x;
            // With slidesens 60, dx -150 gives 2, dx 90 gives -1, and any dx from -60 to 60
            // returns without sending. A leftward drag gives a positive step.
            if (dx < -slidesens * 2f)
                npage = 2;
            else if (dx > slidesens * 2f)
                npage = -2;
            else if (dx < -slidesens)
                npage = 1;
            else if (dx > slidesens)
                npage = -1;
            else
                return;

            eventReceiver.SendMessage(functionName, npage, SendMessageOptions.DontRequireReceiver);
        }
	}

}
