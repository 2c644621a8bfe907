/*
 * Holds the Inspector references for the player detail screen: the shared info UI and the detail
 * main, the button groups for the general, scout and FA modes, and each mode's offer page, info
 * component and list label. It has no behavior of its own.
 */
using UnityEngine;
using appCommon;
using netCommon;
using appMgr;
using contentsBase;
using utilCommon;

public class PlayerInfoDetail : MonoBehaviour 
{
	/// <summary>
	/// 선수 상세정보에 필요한 UI 컴포넌트
	/// </summary>
	public CreatePlayerInfoUI   playerInfoUI;
	public DetailInfoMain       detailInfoMain;

    public GameObject GeneralBottomButtonGroup;
    public GameObject GeneralTopButtonGroup;
    public GameObject EtcButtonGroup;  

    public GameObject ScoutButtonsGroup;

    public GameObject scoutOfferPage;
    public PlayerInfoUIScoutOfferInfo ScoutOfferInfo;
    public UILabel listLabel;

    public GameObject FATopButtonGroup;
    public GameObject FABottomButtonsGroup;
    public GameObject FAOfferPage;
    public PlayerInfoUIFAOfferInfo FAOfferInfo;
    public UILabel FAlistLabel;
}
