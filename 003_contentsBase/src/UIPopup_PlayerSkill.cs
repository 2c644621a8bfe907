/*
 * Shows an item-use popup for one item index: its icon, its name, how many the player owns, and
 * Yes, No and close buttons routed back to this object. SetData does all the work: it reads the
 * icon and name from the base-data table, counts owned units in the inventory list, and shifts
 * controls horizontally so they follow the background's center. Each button closes the popup first
 * and then sends its configured method to its configured target, if one is set. When the player
 * owns none, the Yes button is hidden.
 */
using UnityEngine;

public class UIPopup_PlayerSkill : UIPopupBasic {

	public UILabel DescriptionLabel;

	public UILabel PlayerSkillItemIconLabel;
	public UILabel PlayerSkillItemCountLabel;
	public TextureFromBundle PlayerSkillItemIconSprite;

	public GameObject YesButtonObject;
	public GameObject YesButtonEventObject;
	public string YesButtonEventMethod = "";
    public GameObject YesButtonNew;
    public UISprite YesButtonBg;

    public GameObject NoButtonObject;
	public GameObject NoButtonEventObject;
	public string NoButtonEventMethod = "";
    public GameObject NoButtonNew;
    public UISprite NoButtonBg;

	// Use this for initialization
	void Start ()
	{
		base.Start();
	}

	public override void SetPopup()
    {

    }

	public void SetData(int iType)
	{
		//컴포넌트붙이기
		base.SetPopup();
		//버튼위치를 가운데에서 중간위치로 이동	
		YesButtonObject.transform.localPosition = new Vector3(YesButtonObject.transform.localPosition.x + (BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 480f),
												  			  YesButtonObject.transform.localPosition.y,
														      YesButtonObject.transform.localPosition.z);

		NoButtonObject.transform.localPosition = new Vector3(NoButtonObject.transform.localPosition.x + (BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 480f),
														     NoButtonObject.transform.localPosition.y,
															 NoButtonObject.transform.localPosition.z);

		PlayerSkillItemIconSprite.transform.localPosition = new Vector3(PlayerSkillItemIconSprite.transform.localPosition.x + (BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 480f),
																		PlayerSkillItemIconSprite.transform.localPosition.y,
																		PlayerSkillItemIconSprite.transform.localPosition.z);



		YesButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
		YesButtonObject.GetComponent<SendMessage>().strMethodName = "OnYesClick";

		NoButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
		NoButtonObject.GetComponent<SendMessage>().strMethodName = "OnNoClick";


		CloseButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
		CloseButtonObject.GetComponent<SendMessage>().strMethodName = "OnCloseClick";

		string strSpriteName = string.Empty;
		string strName = string.Empty;

		// The item index is cast to ushort for the base-data lookup, which supplies the icon name
		// and the display name.
		var hdItemInfo = (contentsBase.hdItem)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Item, (ushort)iType);
		strSpriteName = hdItemInfo.m_strIcon;
        strName = hdItemInfo.m_strItemName;

		if (iType == 1100)
		{
		    DescriptionLabel.text = "$KeyString:UI_PlayerSkill_pop_7";
		}

		PlayerSkillItemIconSprite.SetTextureRuntime(strSpriteName);
		// The scale is multiplied rather than set, so each call shrinks the icon by a further
		// factor of 0.81.
		PlayerSkillItemIconSprite.transform.localScale = new Vector3(PlayerSkillItemIconSprite.transform.localScale.x * 0.81f, PlayerSkillItemIconSprite.transform.localScale.y * 0.81f, 1f);

		// Puts the name label 10 units below the icon's lower edge, using half of its scaled
		// height.
		PlayerSkillItemIconLabel.transform.localPosition = new Vector3(PlayerSkillItemIconSprite.transform.localPosition.x,
															 PlayerSkillItemIconSprite.transform.localPosition.y - (PlayerSkillItemIconSprite.transform.localScale.y / 2f) - 10f,
															 PlayerSkillItemIconSprite.transform.localScale.z);
		PlayerSkillItemIconLabel.text = strName;


		DescriptionLabel.transform.localPosition = new Vector3(DescriptionLabel.transform.localPosition.x + (BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f) - 480f),
														   PlayerSkillItemIconSprite.transform.localPosition.y + 106,
														   DescriptionLabel.transform.localPosition.z);

        int iCount = 0;
        // Sums m_usAmounts over every inventory entry with this index, so stacks of 3 and 5 give
        // "x8"; with no match the count stays 0.
        foreach (contentsBase.T_stItem stItem in utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_listInventoryItem)
        {
            if (stItem.m_indexItem != iType)
                continue;

            iCount += stItem.m_usAmounts;
        }
        PlayerSkillItemCountLabel.text = string.Format("x{0}", iCount);

		// The icon background is looked up by name among the icon's siblings; if it is missing,
		// the count label keeps its current position.
		Transform trIconBg = PlayerSkillItemIconSprite.transform.parent.FindChild("spr_IconBG");

		if (null != trIconBg)
		{
			trIconBg.localPosition = new Vector3(PlayerSkillItemIconSprite.transform.localPosition.x, 
												 PlayerSkillItemIconSprite.transform.localPosition.y,
												 trIconBg.localPosition.z);

			// Places the count at the background's top-right corner, inset 6 from the right and 4
			// from the top.
			PlayerSkillItemCountLabel.transform.localPosition = new Vector3(	trIconBg.transform.localPosition.x + (trIconBg.transform.localScale.x / 2f) - 6f,
																				trIconBg.transform.localPosition.y + (trIconBg.transform.localScale.y / 2f) - 4f,
																				PlayerSkillItemCountLabel.transform.localPosition.z);
		}

        // With none owned only No remains, and it moves to the background's center x minus 112.
        if( iCount <= 0 )
        {
            YesButtonObject.SetActive(false);
            NoButtonObject.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f - 112f, NoButtonObject.transform.localPosition.y, NoButtonObject.transform.localPosition.z);
        }
	}

	void OnYesClick()
	{
		// Calls the base close directly, so the log in the override below is skipped for Yes and
		// No.
		base.ClosePopupUI();
		if (null != YesButtonEventObject)
		{
			YesButtonEventObject.SendMessage(YesButtonEventMethod, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnNoClick()
	{
		base.ClosePopupUI();
		if (null != NoButtonEventObject)
		{
			NoButtonEventObject.SendMessage(NoButtonEventMethod, SendMessageOptions.DontRequireReceiver);
		}
	}

	public override void ClosePopupUI()
	{
		appLog.Log("ClosePopupUI");
		base.ClosePopupUI();
	}

	public void OnCloseClick()
	{
		appLog.Log("OnCloseClick");
		base.ClosePopupUI();
		// A null target, a null method or an empty method name each skip the notification; the
		// popup is already closed by then.
		if (null == CloseButtonEventObject ||
			null == CloseButtonEventMethod)
		{
			return;
		}

		if (CloseButtonEventMethod.Length <= 0)
			return;

		CloseButtonEventObject.SendMessage(CloseButtonEventMethod, SendMessageOptions.DontRequireReceiver);
	}
}
