/*
 * Login-choice popup. On Android it relabels the second option as Google+ and forwards button
 * presses to AndroidAuthManager. On other platforms the login handlers only log. Both the okay and
 * close handlers destroy the popup. The handlers are private, so they are reached by name through
 * Unity messaging.
 */
using UnityEngine;

public class UIPopupSocialLogin : MonoBehaviour {

    public GameObject m_goFackBookIcon;
    public UISprite m_sprFackBookBtn;
    public UILabel m_lblFackBookBtn;
    public UILabel m_lblFackBookTitle;

    public GameObject m_goLoginTypeIcon;
    public UISprite m_sprLoginTypeBtn;
    public UILabel m_lblLoginTypeBtn;
    public UILabel m_lblLoginTypeTitle;

	void Awake(){
		
		// Only Android changes the second option's icon and title. Other platforms keep whatever
		// the inspector assigned.
		if( Application.platform == RuntimePlatform.Android ){
			
			m_goLoginTypeIcon.GetComponent<UISprite>().spriteName = "Icon_Google";
			m_lblLoginTypeTitle.text = "Google+";
		}


	}

    void OnOkayButtonEvent()
    {
        appLog.Log("OnOkayButtonEvent()");
        // Destroying its own GameObject is the popup's only way to close.
        DestroyObject(gameObject);
    }

    void RecvFaceBookLogin()
    {
        appLog.Log("RecvFaceBookLogin()");

        // Outside Android, pressing this button produces nothing but the log line.
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidAuthManager.getInstance().loginFacebookByUnity();

        }
    }

    void RecvLoginTypeLogin()
    {
        appLog.Log("RecvLoginTypeLogin()");


        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidAuthManager.getInstance().loginMemberByUnity();
        }
    }

    void OnCloseButtonEvent()
    {
        appLog.Log("OnCloseButtonEvent");
        DestroyObject(gameObject);
    }
}
