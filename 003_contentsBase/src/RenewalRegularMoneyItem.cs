/*
 * Holds the labels and sprites for one prize money row, which RenewalRegularMoney fills in; a
 * click only logs.
 */
using UnityEngine;
using utilCommon;
using appCommon;
using netCommon;
using contentsBase;

public class RenewalRegularMoneyItem : MonoBehaviour {
 public UISprite    m_sprDot;
 public UILabel   m_lblMoney;
 public UILabel  m_lblRanking;
 public UISprite    m_sprBG;
 

 void OnClick()
 {
		appLog.Log("RenewalRegularMoneyItem::OnClick()");
 }
}
