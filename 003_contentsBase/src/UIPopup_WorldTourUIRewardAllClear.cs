/*
 * Shows the popup for the reward given when every world tour league is cleared. Awake fills the
 * season-reset notice from a config value. SetData places the OK button, hides the cancel button
 * and shows the reward found through a reward group id that also comes from config. Confirming
 * only closes the popup and notifies the optional listener.
 */
using UnityEngine;

public class UIPopup_WorldTourUIRewardAllClear : UIPopupBasic
{
    public GameObject YesButtonObject; //btn_ok_Old
    public GameObject YesButtonEventObject;
    public string YesButtonEventMethod = string.Empty;
    public GameObject YesButtonNew; //btn_ok
    public UISprite YesButtonBg;

    public GameObject NoButtonObject;
    public GameObject NoButtonEventObject;
    public string NoButtonEventMethod = string.Empty;
    public GameObject NoButtonNew; //btn_cancle
    public UISprite NoButtonBg;

    public UILabel RewardItemName;
    public TextureFromBundle RewardItemImage;
    public UILabel RewardItemCount;
    public UILabel SeasonResetLabel;

    protected override void Awake()
    {
        base.Awake();

        // The config value is cast to int and inserted into the localized season-reset format.
        int iRewardSeasonCount = (int)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("worldtourInitializePeriodSeason");
        SeasonResetLabel.text = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_WorldTour_Main_52"), iRewardSeasonCount);
    }

    /// <summary>
    /// Left empty, so virtual calls do nothing. The base setup runs through SetData's explicit base
    /// call.
    /// </summary>
    public override void SetPopup()
    {
    }

    public void SetData()
    {
        base.SetPopup();

        // Same right-aligned placement as the rank reward popup: background x plus half its width
        // minus half the button width, and background y minus its height plus 68.
        YesButtonObject.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2.0f - YesButtonBg.transform.localScale.x / 2.0f
            , BGSprite.transform.localPosition.y - BGSprite.transform.localScale.y + 68.0f
            , YesButtonObject.transform.localPosition.z);
        for(int i = 0; i < YesButtonObject.transform.childCount; i++)
        {
            UILabel label = YesButtonObject.transform.GetChild(i).gameObject.GetComponent<UILabel>();
            if( null != label)
            {
                label.text = "$KeyString:UI_Test_pop_4";
            }
        }

        YesButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
        YesButtonObject.GetComponent<SendMessage>().strMethodName = "OnYesClick";
        NoButtonObject.SetActive(false);

        // The config value, cast to ushort, is the reward group id. The lookup returns name,
        // image, note and amount, and the note is not shown.
        ushort worldtourRewardAllClear = (ushort)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue("WorldTourAllClearReward");
        string strName, strImage, strNote;
        int iAmounts;
        UIDefineInfo.GetItemInfoFromRewardGroup((contentsBase.hdRewardGroup)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_RewardGroup, worldtourRewardAllClear), out strName, out strImage, out strNote, out iAmounts);

        RewardItemName.text = strName;
        RewardItemImage.SetTextureRuntime(strImage);
        // The amount gets an x prefix, so 3 shows as x3.
        RewardItemCount.text = string.Format("x{0}", iAmounts);
    }

    /// <summary>
    /// Confirming sends no request. It only closes and notifies the optional listener.
    /// </summary>
    void OnYesClick()
    {
        base.ClosePopupUI();
        if ((null != YesButtonEventObject))
        {
            YesButtonEventObject.SendMessage(YesButtonEventMethod, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnNoClick()
    {
        base.ClosePopupUI();
        if ((null != NoButtonEventObject))
        {
            NoButtonEventObject.SendMessage(NoButtonEventMethod, SendMessageOptions.DontRequireReceiver);
        }
    }

    public override void ClosePopupUI()
    {
        appLog.Log("ClosePopupUI");
        base.ClosePopupUI();
    }

    /// <summary>
    /// Closes, then forwards to the close listener only when a target and a non-empty method name
    /// are set.
    /// </summary>
    public void OnCloseClick()
    {
        appLog.Log("OnCloseClick");
        base.ClosePopupUI();

        if ((null == CloseButtonEventObject) || (null == CloseButtonEventMethod) || (CloseButtonEventMethod.Length <= 0))
        {
            return;
        }

        CloseButtonEventObject.SendMessage(CloseButtonEventMethod, SendMessageOptions.DontRequireReceiver);
    }
}
