/*
 * Builds a scrolling, tap-to-advance interview conversation from a list of interview steps and
 * sends the chosen answer to the lobby server. SetData copies the steps and shows the first one.
 * After that, each tap on this object shows the next step, but only once the current item's
 * animation has finished. Ordinary steps become left (player) or right (manager) speech items,
 * while an answer step and the step after it become one two-choice item. Items stack downward
 * under gobGrid by a running height, and the panel springs upward once that height passes the clip
 * height; choosing an answer disables both choice buttons for four seconds while the request is
 * sent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using utilCommon;
using contentsBase;
using netCommon;
using appCommon;
using appMgr;

public class InterviewTalk : MonoBehaviour
{
    public InterviewItemData m_pInterviewItemData;

    /// <summary>
    /// Steps in the order the interview's linked step list returns them; indexed by iCurrTalkCount
    /// and by the step argument of the item builders.
    /// </summary>
    List<contentsBase.hdInterviewStep> m_listhdInterviewStep = new List<contentsBase.hdInterviewStep>();

    public GameObject gobGrid;

    /// <summary>
    /// Captured once at initialisation; every scroll target is computed from this fixed position,
    /// so repeated scrolls set an absolute target rather than adding offsets.
    /// </summary>
    private Vector3 vPanelStartPos = new Vector3();

    //����ȭ�鿡 ������ ������ Y��ġ��
    private float currItemPosY;

    /// <summary>
    /// Gate for taps: it becomes Animate whenever an item is added and returns to Done only in
    /// TalkItemEndAnimation, so TalkItemClicked advances only after the current item has finished.
    /// </summary>
    RealTimeSingle.RealTimeEventState m_eState;

    /// <summary>
    /// Most recent two-choice item, set by AddAnswerItem; AnswerWork and eAnswerRecovery switch its
    /// two button colliders off and on through it.
    /// </summary>
    public RealTimeMultiTalkAnswer pTalkAnswerItem;

    //����� ��ȭ����
    private int iCurrTalkCount = 0;

    /// <summary>
    /// Appends every linked step to the step list and starts the conversation; the list is not
    /// cleared first, so a second call would append the same steps again after the first set.
    /// </summary>
    public void SetData( appCommon.InterviewItemData pData )
    {   
        appLog.Log( "InterviewTalk �ʱ�ȭ~~" );
        appLog.Log( pData.m_hdInterview.m_strInterviewName + " : m_linkStep Count : " + pData.m_hdInterview.m_linkStep.GetLinked().Count );
        
        m_pInterviewItemData = pData;
        
        foreach( hdInterviewStep step in pData.m_hdInterview.m_linkStep.GetLinked() )
        {
            m_listhdInterviewStep.Add( step );
        }
        
        //��ȭ�ʱ�ȭ
        InitializeTalk();

    }

    /// <summary>
    /// Shows step 0, then forces the first RealTimeMultiTalkItem under this object to start with no
    /// delay, overriding the 0.75 second delay AddTalkItemAnimation sets when the first item
    /// already overflows the clip area.
    /// </summary>
    private void InitializeTalk()
    {
        vPanelStartPos = this.gameObject.transform.localPosition;
        
        //�ۼ�
        AddTalkItemAnimation(0);

        //Ŭ�� ���߰� ������ ó���Ѳ���
        this.gameObject.GetComponentInChildren<RealTimeMultiTalkItem>().delayTime = 0.0f;
    }

    /// <summary>
    /// Callers pass the current iCurrTalkCount as iStep. Once the counter passes the last step it
    /// is stepped back and nothing is added: with 3 steps, a tap raises the counter from 2 to 3, it
    /// drops back to 2, and every later tap repeats this.
    /// </summary>
    private void AddTalkItemAnimation( int iStep )
    {
        appLog.Log( iCurrTalkCount.ToString() + "��° ��ȭ" );

        //ī�Ⱬ�� ������~
        if( m_listhdInterviewStep.Count <= iCurrTalkCount )
        {
            iCurrTalkCount--;
            appLog.Log( "����1" );
            return;
        }

        appLog.Log( "����2" );

        RealTimeMultiTalkBase talkItem;

        //�𷰱� ������ ������ Ű�˻�
        if (m_listhdInterviewStep[iStep].m_byAnswerNumber == 0)
        {
            // Answer number 0 marks an ordinary line of dialogue, shown as a single speech item.
            talkItem = AddItem(iStep, false );           
            
        }
        else
        {   
            //���Գ�
            if (m_listhdInterviewStep.Count == m_listhdInterviewStep[iStep].m_byInterviewStep)
            {
                //���Գ� & �������� // ���Գ��� �������� �Ϸ�
                talkItem = AddItem(iStep, true);

            }
            else
            {
                // Any other answer step opens a choice, and AddAnswerItem shows this step and the
                // next together. An answer step whose m_byInterviewStep equals the step count is
                // instead shown as a single item flagged as an answer.
                talkItem = AddAnswerItem();    
            }
        }    

        //���̾ƿ�
        //Ŭ����������
        float panelSizeY = this.gameObject.GetComponent<UIPanel>().clipRange.w;
        //����� ���Ͽ�:?, ��Ͻð���.
        bool bItemUp = currItemPosY - panelSizeY > 0 ? true : false;

        //�����¿�
        if (bItemUp)
        {

            appLog.Log( "�����¿�?" );

            //�ñ׶��̽��ϸ鼭 �ø���~
            SpringPanel springPanel = this.gameObject.GetComponent<SpringPanel>();
            // currItemPosY already includes the new item, so the panel moves up by the overflow:
            // start y 0, clip height 400 and stacked height 520 give a target y of 0 - (400 - 520)
            // = 120.
            springPanel.target.y = vPanelStartPos.y - ( panelSizeY - currItemPosY  );
            springPanel.target.x = vPanelStartPos.x;
            springPanel.target.z = vPanelStartPos.z;
            
            //�ӵ�
            springPanel.strength = 5;
            //����
            springPanel.enabled = true;
            
            // The new item waits while the panel springs into place; without overflow it starts at
            // once.
            talkItem.delayTime = 0.75f;


        }
        else
        {
            talkItem.delayTime = 0.0f;
        }

        //��ȭ���� : ����(�ִ�)
        m_eState = RealTimeSingle.RealTimeEventState.Animate;
    }

    /// <summary>
    /// Instantiates one speech item for a step under gobGrid, below everything added so far, and
    /// returns its RealTimeMultiTalkBase, or null when the license player or team data lookup
    /// fails.
    /// </summary>
    private RealTimeMultiTalkBase AddItem( int iStep , bool IsAnswer = false)
    {
        //�����ر�
        hdInterviewStep info = m_listhdInterviewStep[iStep];

        //���̾ƿ�
        GameObject item;
        //ĳ������ �솷���϶�
        string strLodName = string.Empty;
        //ĳ������ ĳ���� ����
        string strCharName = string.Empty;

        //Player ������ -OR- Manager ����
        if ( info.m_byIsCoatch == 0 )
        {
            //�۾�: Left
            item = utilSingleTon<appResMgr>.Instance.GetResource("obj_InterviewTalkLeftItem", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct) as GameObject;  

            //�۾�: ����ü ����
            contentsBase.T_stPlayerInfo pPlayerInfoBuf = null;

            //��ġ������ ������ ����
            if (null != utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.Interview).GetComponent<Interview>().comSelectItem)
            {
                //���û�����
                pPlayerInfoBuf = utilSingleTon<appUIMgr>.Instance.GetUI(appMgr.eUIType.Interview).GetComponent<Interview>().comSelectItem.m_pPlayerInfo;
            }
            else
            {
                // With no selected item in the interview UI, the player comes from the selected
                // player held in the player table.
                appDataPlayer pDataPlayer = (appDataPlayer)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Player, 0);
                if (null != pDataPlayer)
                {
                    //�����ü
                    pPlayerInfoBuf = pDataPlayer.m_pSelectedPlayerInfo;
                }

            }
            //�۾�: �̸�
            strCharName = pPlayerInfoBuf.m_stPlayerInfoBasic.m_strPlayerName;
            //AI�� �ƴҶ�
            if (pPlayerInfoBuf.m_stPlayerInfoBasic.m_ePlayerType != contentsBase.ePlayerType.ePlayerType_Virtual)
            {
                //�۾�: ĳ������ ����
                hdLicensePlayer addData = (hdLicensePlayer)utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData( contentsBase.TTYPE.eData_LicensePlayer, System.Convert.ToUInt16(pPlayerInfoBuf.m_stPlayerInfoBasic.m_indexLicensePlayer) );
                // Only non-virtual players get a license record lookup, whose small image name
                // becomes the item's portrait; virtual players keep an empty image name.
                // Convert.ToUInt16 throws OverflowException for an index outside 0 to 65535.
                if (null == addData)
                {
                    appLog.LogError("hdLicensePlayer hmd�� �ҷ��� �� �����ϴ�.");
                    return null;
                }
                //�۾�: ĳ������ ĳ���� ����
                strLodName = addData.m_strSmallImg;
            }



        }
        else
        {
            //�۾�: �������� ������ ������
            appDataTeamBasic pDataTeamBasic = ( appDataTeamBasic )utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
            // The manager side reads the team table before loading a prefab, so a missing record
            // returns null with nothing loaded.
            if (null == pDataTeamBasic)
            {
                appLog.LogError("appDataTeamBasic�� �����ü� �����ϴ�.");
                return null;
            }

            //�۾�: Right
            item = utilSingleTon<appResMgr>.Instance.GetResource("obj_InterviewTalkRightItem", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct) as GameObject;

            // String == compares values, so only an empty name uses the fallback: team "Lions"
            // gives "Lions's MANAGER", while a null manager name takes the else branch.
            if (string.Empty == pDataTeamBasic.m_stTeamBasic.m_strManagerName)
            {
                strCharName = string.Format("{0}{1}", pDataTeamBasic.m_stTeamBasic.m_strTeamName, "'s MANAGER");
            }
            else
            {
                strCharName = pDataTeamBasic.m_stTeamBasic.m_strManagerName;
            }
        }

        //���̾ƿ�
        GameObject talkItem = NGUITools.AddChild( gobGrid, item );
        RealTimeMultiTalkItem showItem = talkItem.GetComponent<RealTimeMultiTalkItem>();

        // ��ġ������ ����ũ(���̽��� ��)
        if (utilSingleTon<appDataMgr>.Instance.IsExistFacebookToken() && info.m_byIsCoatch != 0 )
        {
            // Only manager items load a 72 by 72 social profile picture, with Facebook taking
            // precedence over Google when both tokens exist; player items skip this.
            StartCoroutine(UIDefineInfo.DownLoadTexture(showItem.comImg.gameObject, showItem.comImg_sns, utilSingleTon<appDataMgr>.Instance.MyFacebookID, 72, 72));

        }
        else if (utilSingleTon<appDataMgr>.Instance.IsExistGoogleToken() && info.m_byIsCoatch != 0)
        {
                StartCoroutine( utilSingleTon<appUIMgr>.Instance.GetGooglePlusInfo( showItem.comImg.gameObject, showItem.comImg_sns, utilSingleTon<appDataMgr>.Instance.MyGoogleID, 
                            utilSingleTon<appDataMgr>.Instance.sysMgr.OnFinishGetGooglePlusInfo, 72, 72 ) );
            }

        showItem.SetData( info.m_strMessage, strLodName, info.m_strEmotion, strCharName, IsAnswer );

        // Gives the item this object as its event target; TalkItemEndAnimation, which reopens
        // taps, is defined here.
        showItem.gobEventTarget = this.gameObject;

        //�̸�ǥ��
        talkItem.name = "obj_TalkItem" + iStep.ToString( "000" );
        //�������ۼ���
        showItem.transform.localPosition = new Vector3( 0, -currItemPosY, 0 );
        //������ ���̷���Ʈ�漳��.
        currItemPosY += talkItem.GetComponent<BoxCollider>().size.y;


        // The item now sits at the previous running height and has added its BoxCollider height to
        // it. Heights 120 then 90 put two items at y 0 and -120 and leave currItemPosY at 210, the
        // value AddTalkItemAnimation compares with the clip height.
        return talkItem.GetComponent<RealTimeMultiTalkBase>();
    }
  
    //����[A] , ����[B] 
    private RealTimeMultiTalkBase AddAnswerItem()
    {   
        //�ִ���~
        hdInterviewStep stepA = m_listhdInterviewStep[iCurrTalkCount];

        // The pre-increment takes the next step as choice B and leaves iCurrTalkCount on it, so
        // the following tap continues after the pair.
        hdInterviewStep stepB = m_listhdInterviewStep[++iCurrTalkCount];

        //���̾ƿ�
        GameObject item = utilSingleTon<appResMgr>.Instance.GetResource("obj_InterviewTalkAnswer", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct) as GameObject;

        //���� 
        GameObject answerTalkItem = NGUITools.AddChild( gobGrid, item );

        RealTimeMultiTalkAnswer showItem = answerTalkItem.GetComponent<RealTimeMultiTalkAnswer>();
        // Kept for AnswerWork and eAnswerRecovery, which disable and re-enable its two buttons.
        pTalkAnswerItem = showItem;

        //�۾�: ����ü ����
        appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0);
        if (null == pDataTeamBasic)
        {
            appLog.LogError("appDataTeamBasic�� �����ü� �����ϴ�.");
            return null;
        }

        string strName = string.Empty;
        // Same naming rule as manager items in AddItem: an empty manager name falls back to the
        // team name plus "'s MANAGER".
        if (string.Empty == pDataTeamBasic.m_stTeamBasic.m_strManagerName)
        {
            strName = string.Format("{0}{1}", pDataTeamBasic.m_stTeamBasic.m_strTeamName, "'s MANAGER");
        }
        else
        {
            strName = pDataTeamBasic.m_stTeamBasic.m_strManagerName;
        }

        // ��ġ������ ����ũ(���̽��� ��)
        if (utilSingleTon<appDataMgr>.Instance.IsExistFacebookToken())
        {
            // Unlike AddItem, the picture is loaded whatever the step's coach flag, and the item
            // is always labelled with the manager name.
            StartCoroutine(UIDefineInfo.DownLoadTexture(showItem.comImg.gameObject, showItem.comImg_sns, utilSingleTon<appDataMgr>.Instance.MyFacebookID, 72, 72));

        }
        else if (utilSingleTon<appDataMgr>.Instance.IsExistGoogleToken())
        {
            StartCoroutine( utilSingleTon<appUIMgr>.Instance.GetGooglePlusInfo( showItem.comImg.gameObject, showItem.comImg_sns, utilSingleTon<appDataMgr>.Instance.MyGoogleID, 
                            utilSingleTon<appDataMgr>.Instance.sysMgr.OnFinishGetGooglePlusInfo, 72, 72 ) );
            }


        // Choice A takes its text and emotion from the first step, choice B from the following
        // one.
        showItem.SetData(stepA.m_strMessage, stepB.m_strMessage, "�ϴܾ���2", stepA.m_strEmotion, stepB.m_strEmotion, strName );

        showItem.gobEventTarget = this.gameObject;
        // Hands the item this object, where RecvAnswerA and RecvAnswerB are defined.
        showItem.SetAnswerRecv(this.gameObject);

        //�������ۼ���
        showItem.transform.localPosition = new Vector3(0, -currItemPosY, 0);
        //������ ���󰣰���
        currItemPosY += answerTalkItem.GetComponent<BoxCollider>().size.y;

        if (m_pInterviewItemData.m_pInterviewHistory.m_byAnswerNumber != 0)
        {
            // A stored answer of 1 shows the item done as A (true) and 2 as B (false), matching
            // the numbers AnswerWork sends, so an interview with a stored answer shows it as
            // already chosen.
            bool bTypeB = m_pInterviewItemData.m_pInterviewHistory.m_byAnswerNumber == 1 ? true : false;
            //ó���Ϸ�
            showItem.SetToDone(bTypeB);
        }


        return answerTalkItem.GetComponent<RealTimeMultiTalkBase>();
    }

    // �亯 A
    void RecvAnswerA()
    {
        // Sends choice 1, then marks the first choice item under this object as done with A;
        // SetToDone runs even when AnswerWork returns early.
        appLog.Log("A�� ���É�����");
        AnswerWork(1);
        if (null != this.gameObject.GetComponentInChildren<RealTimeMultiTalkAnswer>())
        {
            this.gameObject.GetComponentInChildren<RealTimeMultiTalkAnswer>().SetToDone(true);
        }
    }
    // �亯 B
    void RecvAnswerB()
    {
        // Same as RecvAnswerA for choice 2, marking the item done with B.
        appLog.Log("B�� ���É�����");
        AnswerWork(2);
        this.gameObject.GetComponentInChildren<RealTimeMultiTalkAnswer>().SetToDone(false);
    }

    // �亯ó��(������ 1, ������ 2)
    void AnswerWork( int index )
    {
        // Index 1 is choice A and 2 is choice B, the value copied into the packet's answer number.
        appLog.Log(index + " �亯 ó����");

        // �̹� ó���� ����
        if( m_pInterviewItemData.m_pInterviewHistory.m_byAnswerNumber != 0 )
        {
            // A stored non-zero answer means this interview was already answered, so no second
            // request is sent; this method does not itself write that stored value.
            appLog.Log("�̹� ó��������");
            return;
        }

        //��ư���̵��纸��
        if ( null != pTalkAnswerItem )
        {
            // Both buttons stop taking taps while the request is out; eAnswerRecovery turns them
            // back on.
            pTalkAnswerItem.gobAnswerA.GetComponent<BoxCollider>().enabled = false;
            pTalkAnswerItem.gobAnswerB.GetComponent<BoxCollider>().enabled = false;
        }

		appCommon.appDataLogin pDataLogin = (appCommon.appDataLogin)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if (null == pDataLogin)
		{
			appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() �α��μ��� ���� �������� ����");
			return;
		}
        //�۾�: ������ ���� ������
        appCommon.appDataInterview pDataInterview = (appCommon.appDataInterview)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Interview, 0);
        
		appLog.Log("m_keyRoute : " + pDataLogin.m_serialUser + " m_serialPlayer : " + pDataInterview.m_serialPlayer + " m_serialTeam : " + pDataInterview.m_serialTeam);
		
		appLog.Log("CPT_INTERVIEW_UB_RQ_ANSWER ��Ŷ ����");

        contentsBase.CPT_INTERVIEW_UB_RQ_ANSWER pPacket = new contentsBase.CPT_INTERVIEW_UB_RQ_ANSWER();
		// The route key is the user serial, the player and team serials come from the interview
		// table, and the invoked index comes from the interview history.
		pPacket.m_keyRoute = pDataLogin.m_serialUser;
		pPacket.m_serialPlayer = pDataInterview.m_serialPlayer;
		pPacket.m_serialTeam = pDataInterview.m_serialTeam;
        pPacket.m_indexInvoked = m_pInterviewItemData.m_pInterviewHistory.m_indexInterview;		
		pPacket.m_byAnswerNumber = (byte)(index);
        pPacket.m_InterviewAnswerKey = m_pInterviewItemData.m_InterviewAnswerKey;

        appLog.LogWarning("������ --   ���� ��ȣ : " + pPacket.m_indexInvoked + " , �亯��ȣ : " + pPacket.m_byAnswerNumber);
        // index�ʱ�ȭ�� ������ ������ ���� ����.
        if (0 == pPacket.m_byAnswerNumber)
        {
            // Reached only when index is 0; nothing is sent then.
            appLog.LogWarning("�㺯��ȣ�� 0���� ������.");
            return;
        }
        //�����ε��߰�
        UIDefineInfo.AddLoadingPage(5.0f);

        // Sent to the lobby server after a five second loading page is added.
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pPacket, netCommon.SERVER_TYPE.SERVER_Lobby);

        //���罺�����Ľ�(�����)100%
        if( utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor)
            && ( UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Talk_3 == utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep ))
	        utilSingleTon<UIRenewalTutorialMgr>.Instance.SetTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Interview, UIRenewalTutorialMgr.Tutorial_Step.NoInput);

        // If the sponsor tutorial was on step Interview_ClickInduce_Talk_3, it has just been set
        // to NoInput; the recovery coroutine restores that step under the same check.
        if(null != pTalkAnswerItem)
        {
            StartCoroutine(eAnswerRecovery());
        }
    }
    
     /// <summary>
     /// Waits four seconds of scaled game time, re-enables both choice buttons and, if the tutorial
     /// conditions still hold, returns the sponsor interview tutorial to
     /// Interview_ClickInduce_Talk_3.
     /// </summary>
     IEnumerator eAnswerRecovery()
    {
        yield return new WaitForSeconds( 4.0f );
        pTalkAnswerItem.gobAnswerA.GetComponent<BoxCollider>().enabled = true;
        pTalkAnswerItem.gobAnswerB.GetComponent<BoxCollider>().enabled = true;

        //���罺�����Ľ�(�����)100%
        if( utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilSingleTon<SponsorMgr>.Instance.m_usMySponsor)
            && ( UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Talk_3 == utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep ))
	        utilSingleTon<UIRenewalTutorialMgr>.Instance.SetTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Interview, UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Talk_3);

    }
    

    void TalkItemClicked()
    {
        appLog.Log("TalkItemClicked Ŭ��~ :: " + m_eState );

        // Taps do nothing while an item animates. Once it is done, the pre-increment keeps iStep
        // equal to iCurrTalkCount.
        if (m_eState == RealTimeSingle.RealTimeEventState.Done)
        {
            appLog.Log("�����ܰ���");
            AddTalkItemAnimation( ++iCurrTalkCount );
        }

    }
    

    void TalkItemEndAnimation()
    {
        m_eState = RealTimeSingle.RealTimeEventState.Done;
    }

    /// <summary>
    /// NGUI sends OnClick to this object's collider; it only forwards to TalkItemClicked.
    /// </summary>
    void OnClick()
    {
        TalkItemClicked();
    }

    void Start()
    {   
        // Sets the top bar's help type to None when this component starts.
        UITopStateIcon.UIHelpType = appMgr.eUIHelpType.None;
    }
}
