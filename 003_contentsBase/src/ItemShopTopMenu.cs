/*
 * Shop tile widget that holds its sprites, labels and two price buttons (one for the normal price,
 * one for the discounted price), plus the goods record it shows. When the buy button is clicked,
 * it first stores that goods record in the GlobalConsumItem singleton. It then loads the purchase
 * popup prefab from Resources, adds it under the root_UI object and passes the same record to the
 * popup's SetData.
 */
using System.Security.AccessControl;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using dataCommon;
using System.Xml.Serialization;
using utilCommon;
using UnityEngine;
using contentsBase;
using netCommon;
using appCommon;
using appMgr;

public class ItemShopTopMenu : UITopMenu
{
    public UISprite               m_sprBG;                      //뒷 배경
    public UISprite               m_sprBackHiglight;
    public UISprite               m_sprBackShadow;

    public UISprite               m_sprItemBG;                  //상품 배경
    public UISprite               m_sprItemIcon;                //상품 아이콘
    public UISprite               m_sprNew;                     //newSprite
    public UISprite               m_sprHot;                     //hotSprite

    public UISprite               m_sprSale;                    //할인sprite
    public UILabel                m_lblSale ;                   //할인rate

    public UIImageButton          m_ibtNotSaleIbtn;             //할인되지 않은 상태 버튼
    public UILabel                m_lblNotSaleIbtnSum;          //가격 텍스트
    public UISprite               m_sprNotSaleIbtnIcon;         //dia
    public UISprite               m_sprNotSaleIbtnBg;

    public UIImageButton          m_ibtSaleIbtn;                //할인될 상태 버튼 30x30 크기
    public UILabel                m_lblSaleIbtnOrgSum;          //원래 판매가
    public UISprite               m_sprSaleIbtnOrgIcon;
    public UILabel                m_lblSaleIbtnSum;             // 세일되는 판매가격
    public UISprite               m_sprSaleIbtnIcon;            //아이콘
    public UISprite               m_sprSaleIbtnBg;

    public UILabel                m_lblItemCount;               //상품 갯수
    public UILabel                m_lblItemGetMoney;
    public UISprite               m_lblItemGetMoneyIcon;

    public UILabel                m_lblItemDesc1;               //상품설명
    public UILabel                m_lblItemDesc2;

    /// <summary>
    /// Must be assigned before OnClickBuyButton runs, since that method dereferences it for logging
    /// and hands it to both the singleton and the popup.
    /// </summary>
    public hdShopGoods            m_hdItemData = null;          //상품 데이터

    protected override void Start()
    {
    }


    private void OnClickBuyButton()
    {
        appLog.Log("OnClickBuyButton         m_hdItemData.GetIndex() : " + m_hdItemData.GetIndex());
        var objRoot = GameObject.Find("root_UI");
        GameObject prefab = (GameObject)Resources.Load("prefabs/pfb_ShopBuyItemBG");
        // Written before the popup is instantiated, so any code the new popup runs while being
        // created already finds this goods record in the singleton.
        utilSingleTon<GlobalConsumItem>.Instance.m_hdItemData = m_hdItemData;

        // AddChild instantiates the prefab under root_UI; both GameObject.Find and the cast of
        // Resources.Load assume that the object and the prefab path exist.
        GameObject PopupBox = NGUITools.AddChild(objRoot, prefab);
        PopupBox.GetComponent<UIShopBuyPopup>().SetData(m_hdItemData);
    }
}
