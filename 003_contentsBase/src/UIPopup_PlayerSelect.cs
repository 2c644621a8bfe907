/*
 * Fills a popup that shows a player's star grade, name and description, and optionally a cash or
 * game-money amount, all laid out relative to the background sprite. The player-info SetData turns
 * the player's average ability into the star count, forwards to the plain SetData and then runs
 * Initialize. Callers of the plain overload must call Initialize themselves, since only Initialize
 * copies the stored fields into the labels. The OK button closes the popup and then notifies the
 * configured receiver.
 */
using UnityEngine;

public class UIPopup_PlayerSelect : UIPopupBasic
{
	public enum E_PlayerSelectPopupType
	{
		Share = 0,
		TryoutBuy
	}

	public enum E_PlayerSelectMoneyType
	{
		Game = 0,
		Cash
	}

	public TotalAverageStar10 StarScript;
	public UILabel PlayerNameLabel;
	public UILabel DescriptionLabel;
	public GameObject MoneyGroupObject;
	public UISprite MoneyIconSprite;
	public UILabel MoneyLabel;

    public E_PlayerSelectPopupType m_ePopupType;
	public E_PlayerSelectMoneyType m_eMoneyType;

	public int m_iStarCount;
	public string m_strPlayerName;
	public string m_strDescription;
	public bool m_bUseMoney;
	public bool m_bIsCash;
	public int m_lMoney;
	public int m_lPlayerID;

    /// <summary>
    /// Only stores values; lMoney is narrowed to int with an unchecked cast.
    /// </summary>
    public void SetData(int iStarCount, string strPlayerName, string strDescription, bool bUseMoney, bool bIsCash, long lMoney = 0)
    {
        m_iStarCount = iStarCount;
        m_strPlayerName = strPlayerName;
        m_strDescription = strDescription;
        m_bUseMoney = bUseMoney;
        m_bIsCash = bIsCash;
        m_lMoney = (int)lMoney;
    }

	public void SetData(contentsBase.T_stPlayerInfo stPlayerInfo, string strDescription, bool bUseMoney, bool bIsCash, long lMoney = 0)
	{
		//!< ID
        m_lPlayerID = (int)stPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
		int iPlayerGrade = contentsBase.PlayerFunction.GetPlayerGrade(stPlayerInfo.m_stPlayerInfoBasic.m_fAvgAbility);

        SetData(iPlayerGrade, stPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName, strDescription, bUseMoney, bIsCash, lMoney);
        Initialize();
	}

	public override void SetPopup()
	{
	}

	void OnOkayClick()
	{
		ClosePopupUI();
		if (null == OkayButtonEventObject ||
			null == OkayButtonEventMethod)
		{
			return;
		}
		OkayButtonEventObject.SendMessage(OkayButtonEventMethod, SendMessageOptions.DontRequireReceiver);
	}

	public void Initialize()
	{
		//컴포넌트붙이기
		base.SetPopup();

		// Resolves to the background's center x minus 112, and to 69 above the background's bottom
		// edge (background y minus its height plus 69).
		OkayButtonObject.transform.localPosition = new Vector3((BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f)) - 112f,
															  -(-BGSprite.transform.localPosition.y + BGSprite.transform.localScale.y - 69f),
															  BottomSprite.transform.localPosition.z);

		OkayButtonObject.GetComponent<SendMessage>().gobEventTarget = gameObject;
		OkayButtonObject.GetComponent<SendMessage>().strMethodName = "OnOkayClick";

		DescriptionLabel.text = m_strDescription;
		// Rendered height of the description. It lifts the description by half its height and
		// pushes the money group below it by its full height.
		float fHeight = DescriptionLabel.relativeSize.y * DescriptionLabel.transform.localScale.y;

		DescriptionLabel.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f,
															  BGSprite.transform.localPosition.y - BGSprite.transform.localScale.y * 0.475f + fHeight / 2f,
															  DescriptionLabel.transform.localPosition.z);

		StarScript.SetTotalAverage(m_iStarCount, false);
		PlayerNameLabel.text = m_strPlayerName;
		PlayerNameLabel.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f,
														 DescriptionLabel.transform.localPosition.y + 37f,
														 PlayerNameLabel.transform.localPosition.z);

        // Stars are shifted left by 10 per star from the center, so 5 stars move 50 units; 20 *
        // m_iStarCount is always even, so the integer division is exact.
        StarScript.transform.localPosition = new Vector3(BGSprite.transform.localPosition.x + BGSprite.transform.localScale.x / 2f - 20 * m_iStarCount / 2,
														 PlayerNameLabel.transform.localPosition.y + 30.0f,
														 StarScript.transform.localPosition.z);

		MoneyGroupObject.SetActive(m_bUseMoney);

		// Without money the group stays hidden and the layout stops here.
		if (false == m_bUseMoney)
		{
			return;
		}
		MoneyIconSprite.spriteName = m_bIsCash ? "Results_icon_cash" : "Results_icon_rmoney";
		MoneyLabel.text = UIDefineInfo.GetUIMoney(m_lMoney, true);
		MoneyGroupObject.transform.localPosition = new Vector3((BGSprite.transform.localPosition.x + (BGSprite.transform.localScale.x / 2f)) - 96f,
															   DescriptionLabel.transform.localPosition.y - fHeight - 28,
															   MoneyGroupObject.transform.localPosition.z);

	}
}
