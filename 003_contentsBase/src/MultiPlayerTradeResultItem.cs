/*
 * Drives one reward card on the trade result screen. The card starts hidden and unclickable.
 * CardAniStart slides it up from below, and RotateBlack starts its background scale tween.
 * RotateWhite and AniEnd swap that background to a light sprite and then a dimmed box; AniEnd also
 * enables clicks and shows the reward. Click marks the chosen card and shades other unselected
 * cards.
 */
using UnityEngine;
using appMgr;
using contentsBase;

public class MultiPlayerTradeResultItem : MonoBehaviour {

	public SimpleInfo				m_pPlayCard;
	public T_stPlayerMultiTrade		m_stPlayerMultiTradeInfo = null;

	public GameObject				gobBottomMoney;

	public UILabel					lblOtherTeamName;
	public UILabel					lblGameMoney;
	public TextureFromBundle		texOtherEmblem;
	public TextureFromBundle		texMoney;

	public UISprite					sprSelect;

	public bool 					IsRewardClick	= false;
	bool 	  						IsSetFirst 		= false;

	public long						lRewardMoney = 0;

	public UISprite					sprTopLight;

	public GameObject 				gobNoSelect;
	public GameObject				gobRotateBG;

	private bool 					isEndAni = false;

	public int 						iSlotNum = 0;

	void Start()
	{
		gobNoSelect.gameObject.SetActive (false);

		gobBottomMoney.gameObject.SetActive (false);
		sprSelect.gameObject.SetActive (false);
		texMoney.gameObject.SetActive (false);

		sprTopLight.GetComponent<TweenPosition>().enabled = false;
		GetComponent<BoxCollider>().enabled = false;
	}

	/// <summary>
	/// Money is shown only for a positive reward. A reward whose player serial is 0 hides the
	/// player card and shows the cash texture instead. AniEnd shows the card just before calling
	/// this, so this call decides what stays visible.
	/// </summary>
	public void SetRewardMoney()
	{
		if (m_stPlayerMultiTradeInfo != null)
		{
			long  lReward = m_stPlayerMultiTradeInfo.m_nRewardMoney;
			
			if (lReward > 0)
			{
				gobBottomMoney.SetActive(true);
				lblGameMoney.gameObject.SetActive(true);
				lblGameMoney.text = lReward.ToString();
				lblGameMoney.GetComponent<UIMoneyEffect>().SetMoneyEffect(-1,true);

				if (m_stPlayerMultiTradeInfo.m_stPlayerInfoBasic.m_serialPlayer == 0)
				{
					m_pPlayCard.gameObject.SetActive(false);
					texMoney.gameObject.SetActive(true);
					texMoney.SetTextureRuntime("Item_Cash_01");
				}
				else 
				{
					texMoney.gameObject.SetActive(false);
				}
			}
			else 
			{
				gobBottomMoney.SetActive(false);
				lblGameMoney.gameObject.SetActive(false);
				texMoney.gameObject.SetActive(false);
			}
		}
	}

	public void CardAniStart(float fdelayTime)
	{
		// With a virtual height of 960, the card moves from y -1200 (2.5 times half the height
		// below centre) up to y -480, keeping x and z.
		Vector2 VirtualScreen = appConfig.GetVirtualScreen( );
		float fPosition = -( VirtualScreen.y / 2 );
		
		Vector3 pos = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
		GetComponent<TweenPosition>().from = new Vector3(pos.x, fPosition * 2.5f, pos.z);
		GetComponent<TweenPosition>().to = new Vector3(pos.x, fPosition, pos.z);
		GetComponent<TweenPosition>().delay = fdelayTime;
		GetComponent<TweenPosition>().enabled = true;

	}
	
	public void RotateBlack(float fdelayTime)
	{
		TweenScale tweenScale = gobRotateBG.GetComponent<TweenScale> ();

		tweenScale.delay = fdelayTime;
		tweenScale.enabled = true;
	}

	void RotateWhite()
	{
		gobRotateBG.transform.localScale = new Vector3 (1, 1, 1);

		gobRotateBG.GetComponent<ObjectData> ().objPool [1].gameObject.SetActive (false);

		GameObject gobWhiteBG = gobRotateBG.GetComponent<ObjectData> ().objPool [0];

		gobWhiteBG.GetComponent<UISprite> ().color = new Color32 (255, 255, 255, 255);
		gobWhiteBG.GetComponent<UISprite> ().spriteName = "Multiplayer_card_light";
		gobWhiteBG.GetComponent<TweenScale> ().enabled = true;

	}

	void AniEnd()
	{
		GameObject gobWhiteBG = gobRotateBG.GetComponent<ObjectData> ().objPool [0];

		// Slot 0 is left at alpha 50 of 255. The collider is enabled only here, so clicks before
		// the animation ends are not received.
		gobWhiteBG.GetComponent<UISprite> ().color = new Color32 (255, 255, 255, 50);
		gobWhiteBG.GetComponent<UISprite> ().spriteName = "storage_box_ss";

		sprTopLight.GetComponent<TweenPosition>().enabled = true;
		GetComponent<BoxCollider>().enabled = true;
		if (null != m_pPlayCard)
		{
			m_pPlayCard.gameObject.SetActive(true);
		}

		isEndAni = true;

		SetRewardMoney ();
	}

	public void SetShadow( bool click = false )
	{
		if (click) 
		{
			gobNoSelect.gameObject.SetActive (false);
			gobNoSelect.transform.localScale = new Vector3 (1.05f, 1.05f, 1f);
		}
		else 
		{
			gobNoSelect.gameObject.SetActive(true);
			gobNoSelect.transform.localScale = new Vector3 (1f, 1f, 1f);
		}
	}




	void Click()
	{
		
		if (gameObject.GetComponent<UICheckbox> ().isChecked) 
		{
			IsRewardClick = true;
			sprSelect.gameObject.SetActive(true);
			gameObject.transform.localScale = new Vector3( 1.05f, 1.05f, 1.0f);
			// Shading waits for the reveal animation; then each other card in the result grid that
			// is not selected gets its shade overlay.
			if (isEndAni) 
			{
				SetShadow( true );				
			}

			GameObject gobTradeResultUI = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.MultiPlayerTradeResult );
			if(  null != gobTradeResultUI )
			{
				MultiPlayerTradeResultUI ui = gobTradeResultUI.GetComponent<MultiPlayerTradeResultUI>(); 
				
				for(int i = 0; i < ui.gobGridCard.transform.childCount; i++)
				{
					MultiPlayerTradeResultItem item = ui.gobGridCard.transform.GetChild(i).GetComponent<MultiPlayerTradeResultItem>();

					if(null != item)
					if(item.IsRewardClick == false)
					{ 
						item.SetShadow(false);
					}
				}
			}
		}
		else 
		{
			// Unchecking resets only this card; the shade on other cards stays as it was.
			IsRewardClick = false;
			sprSelect.gameObject.SetActive(false);
			gameObject.transform.localScale = new Vector3( 1f, 1f, 1.0f);
		}
	
	}
}
