/*
 * A trade option button. ItemOnOff switches its background and colors, and for Item01 and Item03
 * also its label key; for Item03 it swaps the icon sprite too. A click sends ItemType to the event
 * target by message name.
 */
using UnityEngine;

public class DetailInfoTradeItem : MonoBehaviour {
	public enum eDetailInfoTradeItemType{
		None,
		Item01,
		Item02,
		Item03,
		Item04,
	}

	public eDetailInfoTradeItemType ItemType;
	public GameObject OnBG;
	public UISprite comIcon;
	public UILabel comName;
	public Color clOnColor;
	public Color clOffColor;
	
	public GameObject gobEventTarget;
	public string strMethodName = "TradeItemClicked";
	
	/// <summary>
	/// Kept in sync by ItemOnOff; OnClick sends the message whether this is on or off.
	/// </summary>
	public bool bIsOn = true;

	public void ItemOnOff( bool IsOn ){
		bIsOn = IsOn;
		
		if( IsOn ){
			OnBG.SetActive( true );
			comIcon.color = clOnColor;
			comName.color = clOnColor;
			
			if( ItemType == eDetailInfoTradeItemType.Item01 ){
				comName.text = "$KeyString:UI_TEXT_pop_148"; //판매 제안
			}else if( ItemType == eDetailInfoTradeItemType.Item03 ){
				comName.text = "$KeyString:UI_TRANSFER_pop_10"; //자유계약 이적
				
				comIcon.spriteName = "Btn_PlayerDetail_IconMove_1st";				
			}
		}else{
			OnBG.SetActive( false );
			comIcon.color = clOffColor;
			comName.color = clOffColor;
			
			if( ItemType == eDetailInfoTradeItemType.Item01 ){
				comName.text = "$KeyString:UI_TRANSFER_list_10"; //시장가
			}else if( ItemType == eDetailInfoTradeItemType.Item03 ){
				comName.text = "$KeyString:UI_TRANSFER_pop_8"; //자유계약 방출
				
				comIcon.spriteName = "Btn_PlayerDetail_IconMove_2nd";
			}
		}
	}
	
	private void OnClick(){
		// With DontRequireReceiver, a target without the named method raises no error, but
		// gobEventTarget itself must be assigned.
		gobEventTarget.SendMessage( strMethodName , ItemType , SendMessageOptions.DontRequireReceiver );	
	}	
}
