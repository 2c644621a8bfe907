/*
 * Shows a popup on the basic frame with a description and three buttons, each forwarding its click
 * to its own configured target and method. SetPopup is overridden to do nothing, so the frame is
 * laid out only by SetData. SetData also shifts the buttons and label sideways, routes each
 * button's SendMessage to this object's click handlers and sets the description text. The click
 * handlers do not close the popup.
 */
using UnityEngine;

public class UIPopup_3Button : UIPopupBasic
{
    public UILabel DescriptionLabel;
    public string strDescription;

    public GameObject ButtonObject1;
    public GameObject ButtonEventObject1;
    public string ButtonEventMethod1 = string.Empty;

    public GameObject ButtonObject2;
    public GameObject ButtonEventObject2;
    public string ButtonEventMethod2 = string.Empty;

    public GameObject ButtonObject3;
    public GameObject ButtonEventObject3;
    public string ButtonEventMethod3 = string.Empty;

    public override void SetPopup()
    {
    }

    /// <summary>
    /// Call after setting the event fields and strDescription, because the text is copied only
    /// here.
    /// </summary>
    public void SetData()
    {
        base.SetPopup();

        // The shift is the background x plus half its width, minus 480: 0 for a 960-wide
        // background at 0. It is added to the current x, so calling SetData twice shifts
        // everything twice.
        ButtonObject1.transform.localPosition = new Vector3(ButtonObject1.transform.localPosition.x + (BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2 - 480),
            ButtonObject1.transform.localPosition.y, ButtonObject1.transform.localPosition.z);

        ButtonObject2.transform.localPosition = new Vector3(ButtonObject2.transform.localPosition.x + (BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2 - 480),
          ButtonObject2.transform.localPosition.y, ButtonObject2.transform.localPosition.z);

        ButtonObject3.transform.localPosition = new Vector3(ButtonObject3.transform.localPosition.x + (BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2 - 480),
         ButtonObject3.transform.localPosition.y, ButtonObject3.transform.localPosition.z);

        DescriptionLabel.transform.localPosition = new Vector3(DescriptionLabel.transform.localPosition.x + (BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2 - 480),
           DescriptionLabel.transform.localPosition.y, DescriptionLabel.transform.localPosition.z);

        ButtonObject1.GetComponent<SendMessage>().gobEventTarget = gameObject;
        ButtonObject1.GetComponent<SendMessage>().strMethodName = "OnButtonObject1Click";

        ButtonObject2.GetComponent<SendMessage>().gobEventTarget = gameObject;
        ButtonObject2.GetComponent<SendMessage>().strMethodName = "OnButtonObject2Click";

        ButtonObject3.GetComponent<SendMessage>().gobEventTarget = gameObject;
        ButtonObject3.GetComponent<SendMessage>().strMethodName = "OnButtonObject3Click";

        DescriptionLabel.text = strDescription;
    }

    /// <summary>
    /// With no target set, the click does nothing; with no method name set, the empty default
    /// method name is sent.
    /// </summary>
    void OnButtonObject1Click()
    {
        if(null != ButtonEventObject1)
        {
            ButtonEventObject1.SendMessage(ButtonEventMethod1, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnButtonObject2Click()
    {
        if (null != ButtonEventObject2)
        {
            ButtonEventObject2.SendMessage(ButtonEventMethod2, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnButtonObject3Click()
    {
        if (null != ButtonEventObject3)
        {
            ButtonEventObject3.SendMessage(ButtonEventMethod3, SendMessageOptions.DontRequireReceiver);
        }
    }


}
