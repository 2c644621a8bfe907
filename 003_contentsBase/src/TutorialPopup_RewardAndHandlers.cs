/*
 * Runs the steps of the sponsor-mission reward tutorial and a few generic tutorial states. Each
 * step in the SetTutorial_* switches stores the next and previous step on the UIRenewalTutorialMgr
 * singleton, shows or hides the click box and background, and may open a popup or add a highlight
 * area. Clicks go through OnClickBox, which asks the manager to run the stored NextTutorialStep,
 * so a step must set that value before the user can click. The coroutines either replay
 * PrevTutorialStep after a short wait or scroll the trial panel before advancing. ReconnectPopup
 * ends any running tutorial and shows an error popup whose buttons target the system manager
 * object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using appMgr;

public partial class TutorialPopup : MonoBehaviour
{
    // 스폰서 미션 튜토리얼 --------------------------------------------------------------
    #region

    //----------------------------------------------------------RewardNowGet----------------------------------------------------------
    bool SetTutorial_RewardNowGet(UIRenewalTutorialMgr.Tutorial_Step Step)
    {
        // Returns true when the step is handled here; any step not listed reaches the final return
        // false.
        switch (Step)
        {
            //--------------------------------------------------------------------------------
            //팝업 띄워주기
            //--------------------------------------------------------------------------------
            case UIRenewalTutorialMgr.Tutorial_Step.RewardNowGet_Action_ContinuePopup:

                //다음 단계 정해주기
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.RewardNowGet_Action_RewardPopup;
                // Storing the shown step as PrevTutorialStep lets IE_LocatorChange and
                // IE_RedrawTutorial replay it later.
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
                gobBox.SetActive(false);
                gobBG.SetActive(false);

                // The confirm and cancel targets are both OnClickBox on this object, so either
                // button advances to the RewardPopup step set above.
                utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", "$KeyString:UI_Sponsor_tutorial_155", this.gameObject, "OnClickBox", this.gameObject, "OnClickBox", appMgr.E_EffectSoundType.AlertAlarm, string.Empty);

                return true;

            //--------------------------------------------------------------------------------
            //팝업 비워주기
            //--------------------------------------------------------------------------------
            case UIRenewalTutorialMgr.Tutorial_Step.RewardNowGet_Action_RewardPopup:

                gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
                gobBox.SetActive(false);
                gobBG.SetActive(false);

                // With NextTutorialStep cleared, an OnClickBox call from here on would pass None
                // to SetTutorial.
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;


                //보상 팝업 강제로 만들어주기   

                GameObject pPopupSponsorMission = (GameObject)Resources.Load("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission");
                // A failed load returns false with nothing shown, but Next and Prev have already
                // been updated above.
                if (null == pPopupSponsorMission)
                {
                    appLog.LogError("Prefabs/100_SponsorMission/pfb_Popup_SponsorMission Load Fail");
                    return false;
                }


                GameObject RootUI = GameObject.Find("root_UI");

                GameObject pSponsorMission = NGUITools.AddChild(RootUI, pPopupSponsorMission);
                SponsorMissionPopup pSponsorMissionPopup = pSponsorMission.GetComponent<SponsorMissionPopup>();

                // Only z is changed to -600; x and y keep the values the new instance got from
                // AddChild.
                Vector3 localpos = pSponsorMissionPopup.transform.localPosition;
                localpos.z = -600;
                pSponsorMissionPopup.transform.localPosition = localpos;

                // Opens the popup in the Success state for the manager's m_MissionIndex.
                pSponsorMissionPopup.SetData(SponsorMissionItem.eMissionState.Success, utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_MissionIndex);

                return true;

            case UIRenewalTutorialMgr.Tutorial_Step.RewardNowGet_ClickInduce_Reward:

                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                gobBox.SetActive(false);
                gobBG.SetActive(true);

                // Looks the popup up by Unity's default clone name, so it depends on an instance
                // of that prefab existing under the name "(Clone)", such as the one made in the
                // RewardPopup step.
                GameObject gobSponsorMissionPopup = GameObject.Find("pfb_Popup_SponsorMission(Clone)");
                if (null == gobSponsorMissionPopup)
                {
                    appLog.LogError("pfb_Popup_SponsorMission(Clone) == null 없음");
                    return false;
                }

                SponsorMissionPopup pFoundSponsorMissionPopup = gobSponsorMissionPopup.GetComponent<SponsorMissionPopup>();

                if (null == pFoundSponsorMissionPopup)
                {
                    appLog.LogError("pSponsorMissionPopup == null 없음");
                    return false;
                }

                TutorialAreaData MissionAreaData = new TutorialAreaData();

                // The highlight area takes the size of the OK button's BoxCollider.
                Vector3 vOkButtonSize = pFoundSponsorMissionPopup.ibtnOK.GetComponent<BoxCollider>().size;
                {
                    MissionAreaData.vSzie = vOkButtonSize;
                    // Moving the helper target to the button's world position and reading back its
                    // localPosition converts the button position into the tutorial item's local
                    // space.
                    m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position = pFoundSponsorMissionPopup.ibtnOK.transform.position;
                    MissionAreaData.vPos = m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
                    {
                        MissionAreaData.vPos.z = 0f;

                        // Shifts the area right by half the width and down by half the height: a
                        // 200×80 button at (10, 20) gives (110, -20).
                        MissionAreaData.vPos.x += MissionAreaData.vSzie.x / 2f;
                        MissionAreaData.vPos.y -= MissionAreaData.vSzie.y / 2f;
                    }
                    // Runs only after vPos and vSzie are final, so whatever it derives uses the
                    // shifted position.
                    MissionAreaData.AreaScreenInit();
                    // NGUI color tags tint the first key string FFE400 and the second FFFFFF, with
                    // a newline between them.
                    MissionAreaData.strText = string.Format("[FFE400]{0}\n[FFFFFF]{1}", "$KeyString:UI_Sponsor_tutorial_4", "$KeyString:UI_Sponsor_tutorial_5");
                }
                MissionAreaData.arrowDirection = UIWidget.Pivot.BottomLeft;
                //	감싸질 영역은 어차피 0.5f, 0.5f 피벗 상태라. x, y만 따로 %로 처리.
                {
                    // The arrow starts at the shifted area position, then moves left by 35% of the
                    // width and up by 80% of the height: for 200×80 at (110, -20) it lands at (40,
                    // 44).
                    MissionAreaData.vecArrowPosition = MissionAreaData.vPos;
                    MissionAreaData.vecArrowPosition.x -= MissionAreaData.vSzie.x * 0.35f;
                    MissionAreaData.vecArrowPosition.y += MissionAreaData.vSzie.y * 0.8f;

                }
                MissionAreaData.nTextLen = 0;
                // The area is appended, and nothing in this step clears m_ListItemAreaData first;
                // AllTargetAreaSet then applies the list.
                m_ListItemAreaData.Add(MissionAreaData);
                AllTargetAreaSet();

                return true;

            //--------------------------------------------------------------------------------
            //Scene 이동 대기
            //--------------------------------------------------------------------------------
            case UIRenewalTutorialMgr.Tutorial_Step.RewardNowGet_Action_Stay_1:
                // Both Stay steps hide the box and background and clear the next step while the
                // scene changes.
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;

                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                gobBox.SetActive(false);
                gobBG.SetActive(false);

                return true;

            case UIRenewalTutorialMgr.Tutorial_Step.RewardNowGet_Action_Stay_2:
                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep = UIRenewalTutorialMgr.Tutorial_Step.None;

                utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep = Step;

                gobBox.SetActive(false);
                gobBG.SetActive(false);

                // Stay_2 also asks SponsorMgr for the sponsor mission list, passing 1.
                utilCommon.utilSingleTon<SponsorMgr>.Instance.RequestSponsorMissionList(1);
                return true;

            case UIRenewalTutorialMgr.Tutorial_Step.RewardNowGet_Max:
                // Max only resets the box and background; Next and Prev are left as they were.
                gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
                gobBox.SetActive(false);
                gobBG.SetActive(false);
                return true;
        }

        return false;
    }
    #endregion

    //-----------------------------------------------Temp----------------------
    bool SetTutorial_temp(byte byStep)
    {
        // Takes raw byte codes: 0x00 hides everything, 0x01 shows the box alone, 0x02 is accepted
        // with no change, and 0xFF resets on tutorial end; any other value returns false.
        switch (byStep)
        {
            //--------------------------------------------------------------------------------
            //버튼을 텅 비워줌 (채팅창이나.. 캐릭선택 같은거에서 쓸려고 냅둠)
            //--------------------------------------------------------------------------------
            case 0x00:

                gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
                gobBox.SetActive(false);
                gobBG.SetActive(false);
                return true;

            //--------------------------------------------------------------------------------
            //버튼만 활성화 (GoLobby에서 쓰는 상태) 
            //--------------------------------------------------------------------------------
            case 0x01:

                gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;

                // The box stays active with message type None while the background is hidden.
                gobBox.SetActive(true);
                gobBG.SetActive(false);

                return true;

            // Returns true without touching any object, so the caller treats the step as handled.
            case 0x02:

                return true;


            //--------------------------------------------------------------------------------
            //튜토리얼 종료할 때 쓰기 (초기화하니까 비워줌)
            //--------------------------------------------------------------------------------
            case 0xFF:

                gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
                gobBox.SetActive(false);
                gobBG.SetActive(false);

                return true;
        }

        return false;
    }



    public void OnClickBox()
    {
        // Passes the current tutorial index and whatever NextTutorialStep the last handled step
        // stored, so the result depends on the step that ran before this click.
        utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.SetTutorial(utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.CurrentTutorialIndex, utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.NextTutorialStep);
    }

    public void OnClickCheck(GameObject gobTarget)
    {
        // Every SendMessage on the target whose method name is OnClickCheck is destroyed before
        // advancing, so this handler fires once per target.
        SendMessage[] ArrComp = gobTarget.GetComponents<SendMessage>();

        for (int i = 0; i < ArrComp.Length; ++i)
        {
            if (ArrComp[i].strMethodName == "OnClickCheck")
                Destroy(ArrComp[i]);
        }

        OnClickBox();
    }
    public void GotoMain()
    {
    }


    // 무료 찬스를 가리킬때. (0 ~ 1)
    IEnumerator IE_TryoutFreeChanceFindAni(float TargetPos)
    {
        #region 최대문의 사항.
        // Only the upper bound is clamped; a value below 0 passes through unchanged.
        if (1f < TargetPos)
        {
            TargetPos = 1f;
        }
        #endregion

        GameObject gobTradeTrial = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.TradeTrial);
        if (null == gobTradeTrial)
        {
            appLog.LogError("appUIMgr.Instance.GetUI(eUIType.TradeTrial) == null");
            yield break;
        }

        TrialUI pTradeTrial = gobTradeTrial.GetComponent<TrialUI>();
        if (null == pTradeTrial)
        {
            appLog.LogError("gobTradeTrial.GetComponent<TryoutUIRenewal>() 가 없음.");
            yield break;
        }

        // Dragging is turned on for the panel before the loop drives it.
        pTradeTrial.AdDragPanel.GetComponent<UIDraggablePanel>().enabled = true;

        float Pos = 0f;

        // The loop yields first, so the first move happens on the next frame, then adds the frame
        // time; the drag amount therefore rises by about 1 per second, and a target of 0.6 takes
        // about 0.6 s.
        while (true)
        {
            yield return null;

            Pos += Time.deltaTime;

            // Clamping to TargetPos makes the equality test below end the loop exactly at the
            // target; a target of 0 or less ends it after one frame.
            if (Pos >= TargetPos)
            {
                Pos = TargetPos;
            }

            // Only the x amount animates; y stays at 0.5.
            pTradeTrial.AdDragPanel.GetComponent<UIDraggablePanel>().SetDragAmount(Pos, 0.5f, false);

            if (Pos == TargetPos)
            {
                break;
            }
        }

        // Advances the tutorial once the scroll reaches its target.
        OnClickBox();
    }

    public void GotoUI()
    {
        // Shows the network loading indicator with a 5-second value, then loads the scene for
        // NextUIType.
        utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f);

        CLoadScene Load = CLoadScene.Allocator(this.NextUIType);
        Load.ChangeScene();
        // The box is left active with no message type after the scene change starts.
        gobBox.GetComponent<SendMessage>().enumMesageType = global::SendMessage.eSendMessageType.None;
        gobBox.SetActive(true);
    }

    void SendMessage_Value()
    {
    }

    void EditorSkip()
    {
        // Clears bEditorUseTutorial before ending the current tutorial.
        utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.bEditorUseTutorial = false;
        utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.EndTutorial();
    }

    void LocatorChange()
    {
        // Does nothing during Tutorial_TeamCreate; otherwise replays PrevTutorialStep after the
        // next fixed update.
        if (utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.CurrentTutorialIndex == UIRenewalTutorialMgr.eTutorial.Tutorial_TeamCreate)
        {
            return;
        }

        StartCoroutine(IE_LocatorChange());
    }

    IEnumerator IE_LocatorChange()
    {
        yield return new WaitForFixedUpdate();
        utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.SetTutorial(utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.CurrentTutorialIndex, utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep);
    }

    IEnumerator IE_RedrawTutorial()
    {
        // Same replay as IE_LocatorChange, but it waits one rendered frame instead of a fixed
        // update.
        yield return null;
        utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.SetTutorial(utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.CurrentTutorialIndex, utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep);
    }

    public void ReconnectPopup()
    {
        appLog.LogError("ReconnectPopup()");

        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();

        GameObject gobSystemManager = GameObject.Find(appConfig.GetSystemManagerName());
        // Without the system manager object, no popup is shown and the tutorial is left running.
        if (null == gobSystemManager)
        {
            appLog.Log("gobSystemManager : " + gobSystemManager);
            return;
        }

        // Any running tutorial is ended and m_bLoadTutorial is set to true.
        if (!utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.IsCurrentTutorial(UIRenewalTutorialMgr.eTutorial.None))
        {
            utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.EndTutorial();
            utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bLoadTutorial = true;
        }


        // The title is empty, and both buttons call GotoIntro on the system manager object.
        utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, "", "$KeyString:UI_ERROR_pop_4", gobSystemManager, "GotoIntro", gobSystemManager, "GotoIntro", appMgr.E_EffectSoundType.AlertAlarm, string.Empty);
        // Starts ReLoadInGameBanner by name on the SystemManager component.
        gobSystemManager.GetComponent<SystemManager>().StartCoroutine("ReLoadInGameBanner");
    }

    IEnumerator IE_MoveTryoutAniDelay(int nFreeItemNum, int nItemCount, float fItemWidth, float fPanelWidth)
    {
        yield return new WaitForSeconds(0.26f);

        // If the free item's number is below the count of items that fit in the panel, the
        // tutorial advances at once; otherwise the panel scrolls first. Panel 600 and item 150 fit
        // 4 items: item 3 advances directly, while item 7 of 10 scrolls to (7-1)/10 = 0.6.
        if (nFreeItemNum < fPanelWidth / fItemWidth)
        {
            OnClickBox();
        }
        else
        {
            StartCoroutine(IE_TryoutFreeChanceFindAni((nFreeItemNum - 1f) / nItemCount));
        }
    }
}
