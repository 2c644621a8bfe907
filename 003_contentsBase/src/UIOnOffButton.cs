/*
 * A two-state toggle: each click flips IsOnOff, tweens the thumb to the matching position, swaps
 * the label text and the optional background sprite, then reports the new state to gobEventTarget
 * through SendMessage. The label is hidden while the thumb moves and shown again when the tween
 * calls EndMove on this object. PositClick flips the state from code only when it differs, and
 * sends no message. Start places the thumb and label for the initial state without animating.
 */
using UnityEngine;

public class UIOnOffButton : MonoBehaviour
{
	public GameObject gobThumb = null;
	public UISprite comBg = null;
	public string strTextOn = "On";
	public string strTextOff = "Off";	
	public string strBgOn = string.Empty;
	public string strBgOff = string.Empty;
	public UILabel comText = null;
	public bool IsOnOff = true;
	
	public string strMethodName = "OnOffBtnClicked";
	public GameObject gobEventTarget = null;
	
	public float fThumbMoveDuration = 0.1f;
	
	public Vector3 TextOnPos = new Vector3();
	public Vector3 TextOffPos = new Vector3();
	
	public Vector3 ThumbOnPos = new Vector3();
	public Vector3 ThumbOffPos = new Vector3();
	
	public void PositClick(bool IsOn)
	{
		if (IsOn == IsOnOff) {
			return;
		}
		UpdateUI();
	}
	
	private void UpdateUI()
	{
		// The flip happens first, so the branch below handles the new state; IsOnOff true uses the
		// Off positions, text and sprite.
		IsOnOff = !IsOnOff;
		
		if (IsOnOff) {
			TweenPosition tw = TweenPosition.Begin (gobThumb, fThumbMoveDuration, ThumbOffPos);
			tw.method = UITweener.Method.EaseInOut;
			tw.eventReceiver = this.gameObject;
			tw.callWhenFinished = "EndMove"; /// Move 종료시 콜백 함수
			
			comText.transform.localPosition = TextOffPos;
			comText.text = strTextOff;
			comText.gameObject.SetActive(false);
			
			// An empty sprite name leaves the current background unchanged.
			if (strBgOff.Length > 0)  {
				comBg.spriteName = strBgOff;
			}
		}
		else {
			TweenPosition tw = TweenPosition.Begin (gobThumb, fThumbMoveDuration, ThumbOnPos);
			tw.method = UITweener.Method.EaseInOut;
			tw.eventReceiver = this.gameObject;
			tw.callWhenFinished = "EndMove"; /// Move 종료시 콜백 함수
			
			comText.transform.localPosition = TextOnPos;
			comText.text = strTextOn;
			comText.gameObject.SetActive(false);
			
			if (strBgOn.Length > 0)  {
				comBg.spriteName = strBgOn;
			}
		}
	}	
	
	private void OnClick()
	{
		/// UpdateUI
		UpdateUI();
		
		if (null != gobEventTarget) {
			gobEventTarget.SendMessage(strMethodName, IsOnOff, SendMessageOptions.DontRequireReceiver);
		}
	}	
	
	private void EndMove()
	{
		comText.gameObject.SetActive(true);
	}
	
	private void Start () 
	{
		gobThumb.transform.localPosition = IsOnOff ? ThumbOffPos : ThumbOnPos;
		comText.transform.localPosition = IsOnOff ? TextOffPos : TextOnPos;
		comText.text = IsOnOff ? strTextOff : strTextOn;
	}
}
