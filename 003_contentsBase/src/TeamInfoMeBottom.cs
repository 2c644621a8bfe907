/*
 * Switches the bottom area between the create, base and history panels so that exactly one of them
 * is active. It also hides the shop button on Start.
 */
using UnityEngine;
using appMgr;
using utilCommon;
using appCommon;


public class TeamInfoMeBottom : MonoBehaviour
{
    public enum eTeamInfoMeBottomType
    {
        None = 0,
        Create,
        Base,
        History,
    }

    public GameObject gobCreate;
    public GameObject gobBase;
    public GameObject gobHistory;
    public GameObject m_pGoShopBtn;

    public UIListMenu comBaseType;

    /// <summary>
    /// Each case turns on its own panel and turns off the other two. None, or any value not listed,
    /// only logs and leaves the panels as they were.
    /// </summary>
    public void ChangeBottom(eTeamInfoMeBottomType type)
    {
        switch (type)
        {
            case eTeamInfoMeBottomType.Create:
                gobCreate.SetActive(true);
                gobBase.SetActive(false);
                gobHistory.SetActive(false);
                break;

            case eTeamInfoMeBottomType.Base:
                gobBase.SetActive(true);
                gobCreate.SetActive(false);
                gobHistory.SetActive(false);
                break;

            case eTeamInfoMeBottomType.History:
                gobHistory.SetActive(true);
                gobCreate.SetActive(false);
                gobBase.SetActive(false);
                break;

            default:
                appLog.Log("TeamInfoMeBottomType이 값이 잘못됐습니다. : " + type);
                return;                
        }
       
    }

    void Start ()
    {
        // The shop button is hidden on start, and no code in this class shows it again.
        m_pGoShopBtn.gameObject.SetActive(false);
    }
}
