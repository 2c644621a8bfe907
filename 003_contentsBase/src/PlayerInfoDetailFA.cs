/*
 * Switches a player detail screen into scout mode and then flips between its ability panel and its
 * scout offer page. SetScoutDetail swaps the general buttons for the scout buttons, hides the top
 * menu and the base, ability and record panels, and shows the offer page. OnSelectionChange then
 * shows one of the two pages according to the list label.
 */
using UnityEngine;
using contentsBase;
using utilCommon;
using appMgr;

public class PlayerInfoDetailFA : MonoBehaviour
{
    public CreatePlayerInfoUI playerInfoUI;
    // ��ɽ���� ��ư
    public LeagueRankingUITopMenu detailInfoMidMenu;

    public DetailInfoMain detailInfoMain;

    public GameObject GeneralButtonGroup;
    public GameObject ScoutButtonsGroup;

    public GameObject scoutOfferPage;
    public PlayerInfoUIScoutOfferInfo offerInfo;

    public UILabel listLabel;
	
    /// <summary>
    /// ��ī�弳��
    /// .prefab �������Ϸ� ���������������� ��� ����
    /// </summary>
    public void SetScoutDetail()
    {
        //��ư����
        GeneralButtonGroup.SetActive( false );
        ScoutButtonsGroup.SetActive( true );

        //��ܸ޴�����
        detailInfoMidMenu.gameObject.SetActive(false);        

        //�������϶��� �����ϴ� �г���AND�ʱ�ȭ
        detailInfoMain.comDetailInfoBase.gameObject.SetActive(false);
        detailInfoMain.comDetailInfoAbility.gameObject.SetActive(false);
        detailInfoMain.comDetailInfoRecord.gameObject.SetActive(false);       

        //�ɼ⼳��
        scoutOfferPage.SetActive(true);

    }

    public void SetDeta(packetVector vecPacketBettingTeams)
    {
        
    }

    void OnSelectionChange()
    {
        appLog.LogError("PlayerInfoDetailScout - OnSelectionChange()");

            // The label text is compared with two key strings, the ability menu key showing the
            // ability panel and the scout menu key showing the offer page; any other text leaves
            // both pages unchanged.
            switch (listLabel.text)
        {
            case "$KeyString:UI_PlayerInformation_menu_4":
                detailInfoMain.comDetailInfoAbility.gameObject.SetActive(true);
                scoutOfferPage.SetActive(false);
                break;

            case "$KeyString:UI_scout_menu_20":
                detailInfoMain.comDetailInfoAbility.gameObject.SetActive(false);
                scoutOfferPage.SetActive(true);
                break;
        }
        
    }
}
