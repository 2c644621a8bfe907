/*
 * A back button built on CloseUI that acts according to its configured type. The Basic type closes
 * the player detail view, may show a tutorial step and resets the tutoring manager's detail state.
 * The skill and ability types forward the click by name to their assigned event target.
 */
using UnityEngine;
using appMgr;
using utilCommon;

public class DetailInfoBackbutton : CloseUI
{
    public enum eDetailInfoBackbuttonType
    { 
        Basic = 0, 
        SkillPlayerList,
        SkillTrainerItem,
        AbilityDetail,
    }

    public eDetailInfoBackbuttonType DetailInfoBackbuttonType;
    public GameObject gobEventTargetForSkillLevelUpPlayerList;
    public GameObject gobEventTargetForAbilityDetail;
    public string strMethodName = "BackButtonClicked";

    #region Functions
    public override void OnClick()
    {
        ClickEvent();
    }

    public void ClickEvent()
    {
        switch(DetailInfoBackbuttonType)
        {
            case eDetailInfoBackbuttonType.Basic:
                {
                    // When no close target is set, it is filled from the detail view's destroy
                    // target before the base click runs.
                    if (null == targetObject)
                    {
                        targetObject = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo).GetComponent<DetailInfo>().gobDestroyTarget;
                    }
                    base.OnClick();

                    //배우 상세정보창에서 넘어오는곳
                    GameObject gobTarget = GameObject.Find("sc_TeamLineUp");
                    // The tutorial step is shown only when an object named sc_TeamLineUp exists in
                    // the scene at that moment.
                    if (null != gobTarget)
                    {
                        utilSingleTon<UITutorialMgr>.Instance.ShowTutorial(eUITutorialType.Tutorial_03_05_PlayerManage_Position_Select);
                    }

                    //tutoring manager가 갖고 있던 정보를 초기화시킨다.
                    utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp = new TutoringMgr.spPlayerExp();
                    utilSingleTon<TutoringMgr>.Instance.isTutoringAfterDetail = false;
                }
                break;

            case eDetailInfoBackbuttonType.SkillPlayerList:
                gobEventTargetForSkillLevelUpPlayerList.SendMessage(strMethodName, SendMessageOptions.DontRequireReceiver);
                break;

            // This type uses the same event target and method name as SkillPlayerList, so both go
            // through one receiver.
            case eDetailInfoBackbuttonType.SkillTrainerItem:
                gobEventTargetForSkillLevelUpPlayerList.SendMessage(strMethodName, SendMessageOptions.DontRequireReceiver);
                break;

            case eDetailInfoBackbuttonType.AbilityDetail:
                gobEventTargetForAbilityDetail.SendMessage(strMethodName, SendMessageOptions.DontRequireReceiver);
                break;

            default:
                appLog.LogError("DetailInfoBackbutton::OnClick: 올 수 없는 타입 " + DetailInfoBackbuttonType.ToString());
                break;
        }
        
    }
    #endregion
}
