/*
 * Runs the player's own team and coach management screen. TeamStrategyTypeItem labels one strategy
 * choice and, once selected, forwards its type to a receiver object. TeamInfoMe reads the team
 * records from the shared DataHouse (key 0). With no coach skills it shows the creation view;
 * otherwise it shows the base view. Choosing an attribute fills the skill dictionary, and SetData
 * then moves to the base view. Save compares the edited values with the stored server values and
 * sends up to four lobby packets, counting them on the data. Destroying the screen clears that
 * data and unregisters the UI.
 */
#region using

using appCommon;
using appMgr;
using contentsBase;
using dataCommon;
using netCommon;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#endregion using

/// <summary>
/// Base for right-menu entries: subclasses notify gobRecvObject by calling the method named
/// RecvFuncName through SendMessage.
/// </summary>
public class StrategyRightMenuItem : MonoBehaviour
{
    /// <summary>
    /// Must be assigned before a subclass's ItemSelected receives true, because
    /// TeamStrategyTypeItem calls SendMessage on it directly.
    /// </summary>
    public GameObject gobRecvObject = null;
    /// <summary>
    /// SendMessage looks this method up by name at run time, and DontRequireReceiver makes a name
    /// with no matching method pass silently.
    /// </summary>
    public string RecvFuncName = "ChangeRightMenu";

    /// <summary>
    /// Selection hook that does nothing here; the shown override unboxes val as a bool, so callers
    /// must pass a boxed bool.
    /// </summary>
    protected virtual void ItemSelected( object val )
    {
    }
}

public class TeamStrategyTypeItem : StrategyRightMenuItem
{
    public UILabel m_lblText = null;
    public UIDefineInfo.eTeamStrategyType TeamStrategyType = UIDefineInfo.eTeamStrategyType.None;

    /// <summary>
    /// Falls back to the first UILabel on this object or its children when none was set in the
    /// inspector, so SetData can write to it.
    /// </summary>
    private void Awake()
    {
        if( null == m_lblText )
        {
            m_lblText = transform.GetComponentInChildren<UILabel>();
        }
    }


    /// <summary>
    /// Stores the type and sets a "$KeyString:" localisation key as the label text. A type with no
    /// case, such as None, is still stored but leaves the label text as it was.
    /// </summary>
    public void SetData( UIDefineInfo.eTeamStrategyType eType )
    {
        TeamStrategyType = eType;

        switch( eType )
        {
            case UIDefineInfo.eTeamStrategyType.User:
                m_lblText.text = "$KeyString:UI_PlyerList_menu_35";
                break;
            case UIDefineInfo.eTeamStrategyType.ExtreamDefense:
                m_lblText.text = "$KeyString:UI_PlyerList_menu_36";
                break;

            case UIDefineInfo.eTeamStrategyType.Defense:
                m_lblText.text = "$KeyString:UI_PlyerList_menu_37";
                break;

            case UIDefineInfo.eTeamStrategyType.CounterAttack:
                m_lblText.text = "$KeyString:UI_PlyerList_menu_38";
                break;

            case UIDefineInfo.eTeamStrategyType.Normal:
                m_lblText.text = "$KeyString:UI_PlyerList_menu_39";
                break;

            case UIDefineInfo.eTeamStrategyType.Domination:
                m_lblText.text = "$KeyString:UI_PlyerList_menu_40";
                break;

            case UIDefineInfo.eTeamStrategyType.Attack:
                m_lblText.text = "$KeyString:UI_PlyerList_menu_41";
                break;

            case UIDefineInfo.eTeamStrategyType.ExtreamAttack:
                m_lblText.text = "$KeyString:UI_PlyerList_menu_42";
                break;
        }


    }


    protected override void ItemSelected( object val )
    {
        base.ItemSelected( val );

        // A non-bool val throws InvalidCastException on unboxing; false (deselection) sends
        // nothing, so only the item being selected reports.
        if( (bool)val )
        {
            // The enum value is passed as the single SendMessage argument.
            gobRecvObject.SendMessage( RecvFuncName, TeamStrategyType, SendMessageOptions.DontRequireReceiver );
        }
    }
}

public class TeamInfoMe : MonoBehaviour
{
    // Slots of comBottom.gobBase's ObjectData.
    public enum BOTTOM_LIST
    {
        BUTTON_CHECK = 0,
    }

    public TextureFromBundle comEmblem = null;
    public GameObject gobNavi = null;
    public GameObject gobTopNotice = null;
    public TeamInfoMeCreate comCreate = null;
    public TeamInfoMeBase comBase = null;
    public TeamInfoMeHistory comHistory = null;
    public TeamInfoMeBottom comBottom = null;
    public GameObject m_goSendObject = null; //튜토리얼에서 다른곳으로 넘어갈때 패킷발송하고 보낼곳
    /// <summary>
    /// Once true, CheckTutorial returns at once on every frame; it is set only when the tutorial
    /// index is above 7.
    /// </summary>
    public bool m_bCheckTutorial = false;

    /// <summary>
    /// Both records are read from the DataHouse with key 0; if either is missing it logs and
    /// returns, leaving the panels as they were.
    /// </summary>
    public void SetData()
    {
        var dataTeamBasic = ( appDataTeamBasic )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamBasic, 0);
        if( dataTeamBasic == null )
        {
            appLog.LogError( "appDataTeamBasic가 없을수가 없습니다." );
            return;
        }

        // The emblem is set before the team-me record is checked, so it still updates when that
        // record is missing.
        comEmblem.SetTextureRuntime( UIDefineInfo.GetEmblemImage( dataTeamBasic.m_stTeamBasic.m_indexEmblem ) );

        appDataTeamInfoMe kTeamMeData = ( appDataTeamInfoMe )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamInfoMe, 0 );

        if( kTeamMeData == null )
        {
            appLog.LogError( "appDataTeamInfoMe 정보가 없습니다." );
            return;
        }

        //스킬 개수가 0개면 생성 선택 보여줌
        if( kTeamMeData.m_pCoachData.m_dicSkill.Count == 0 )
        {
            // Creation branch: comHistory is hidden only here, because the base branch below never
            // touches it.
            kTeamMeData.m_bIsNewSkill_Point = true;

            comBottom.ChangeBottom( TeamInfoMeBottom.eTeamInfoMeBottomType.Create );
            comCreate.gameObject.SetActive( true );
            comCreate.InitializeCreate();

            gobTopNotice.SetActive( true );
            gobNavi.SetActive( false );
            comBase.gameObject.SetActive( false );
            comHistory.gameObject.SetActive( false );
        }
        else
        {
            // Base branch, taken once m_dicSkill has at least one entry, for example after
            // CreateNextClick added the linked skills.
            comBottom.ChangeBottom( TeamInfoMeBottom.eTeamInfoMeBottomType.Base );
            comBase.gameObject.SetActive( true );
            comBase.SetData();

            gobNavi.SetActive( true );
            // Selects navigation tab 0, which sets the Base bottom bar again and hides the shop
            // button.
            NaviBtnClicked( 0 );

            comCreate.gameObject.SetActive( false );
            gobTopNotice.SetActive( false );
        }
    }

    #region 버튼 관련

    /// <summary>
    /// Unity's Destroy takes effect at the end of the frame, so the alarm refresh below still runs;
    /// OnDestroy will then clear the team-me data.
    /// </summary>
    private void BackButtonClicked()
    {
        appLog.Log( "BackButtonClicked!!!" );

        Destroy( this.gameObject );

        var main = utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Clubmanagement );
        if( null != main )
        {
            var menuSub = main.GetComponent<UIMenuSub>();
            if( null != menuSub )
            {
                utilCommon.utilSingleTon<appUIMgr>.Instance.GetUI( eUIType.Clubmanagement ).GetComponent<UIMenuSub>().SetAlramImage();
            }
            else
            {
                // Reached when the Clubmanagement UI exists but has no UIMenuSub component.
                Debug.LogError( "Clubmanagement null" );
            }
        }
    }

    /// <summary>
    /// 생성에서 다음버튼 클릭시..
    /// </summary>
    private void NextBtnClicked()
    {
        appLog.Log( "NextBtnClicked!!" );

        // comCurrItem stays null until a creation item is chosen; in that case only a log is
        // written and no message is shown to the user.
        if( null != comCreate.comCurrItem )
        {
            CreateNextClick( comCreate.comCurrItem );
        }
        else
        {
            appLog.Log( "특성을 선택해주세요" );
        }
    }

    /// <summary>
    /// Copies the chosen attribute onto the coach data and adds one CCoachSkillData per linked
    /// skill, keyed by skill index. SetData then rebuilds the screen. If the attribute links no
    /// skills, the dictionary stays empty and SetData shows the creation view again.
    /// </summary>
    private void CreateNextClick( TeamInfoMeCreateTypeItem val )
    {
        appLog.Log( "CreateNextClick!! : " + val );

        appDataTeamInfoMe kTeamMeData = ( appDataTeamInfoMe )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamInfoMe, 0 );

        if( kTeamMeData == null )
        {
            appLog.LogError( "appDataTeamInfoMe 정보가 없습니다." );
            return;
        }

        // Advances the renewal tutorial one step only when the player's sponsor is a tutorial
        // sponsor.
        if( utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor( utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor ) )
        {
            utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep(); //2_03
        }

        kTeamMeData.m_pCoachData.m_phdAttribute = val.m_phdSkillManagerAttribute;

        List<IBaseData> listLinkedSkill = val.m_phdSkillManagerAttribute.m_linkSkill.GetLinked();

        // The foreach casts each IBaseData to hdSkill, so any other entry type throws
        // InvalidCastException.
        foreach( hdSkill skillHandle in listLinkedSkill )
        {
            CCoachSkillData coachSkill = new CCoachSkillData();
            coachSkill.m_stSkillInfo = new T_stSkill_Info();
            coachSkill.m_stSkillInfo.m_indexSkill = skillHandle.GetIndex();
            coachSkill.m_phdSkill = skillHandle;
            // Dictionary.Add throws on a duplicate key, so each linked skill needs a distinct
            // index that is not already in m_dicSkill.
            kTeamMeData.m_pCoachData.m_dicSkill.Add( coachSkill.m_stSkillInfo.m_indexSkill, coachSkill );
        }

        SetData();
    }

    /// <summary>
    /// 저장버튼 클릭시..
    /// </summary>
    private void SaveBtnClicked()
    {
        appLog.Log( "SaveBtnClicked!!" );
        appLog.Log( "보냄!!" );
        SendSavePacket();
    }

    /// <summary>
    /// Makes four independent checks: coach name, skill level-ups, emblem and uniform. Each check
    /// sends at most one lobby packet and increments m_usSavePacketNum. The loading page is added
    /// only if something was sent; otherwise a popup with a separate key is shown.
    /// </summary>
    private void SendSavePacket()
    {
        bool IsCoachNameSend = false;
        bool IsSkillUpSend = false;
        bool IsEmblemSend = false;
        bool IsUniformSend = false;

        //데이타 가져오기
        appDataLogin kLogin = ( appDataLogin )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Login, 0 );
        if( kLogin == null )
        {
            appLog.LogError( "appDataLogin가 없을수가 없습니다." );
            return;
        }

        appDataTeamInfoMe kTeamMeData = ( appDataTeamInfoMe )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamInfoMe, 0 );

        if( kTeamMeData == null )
        {
            appLog.LogError( "appDataTeamInfoMe 정보가 없습니다." );
            return;
        }

        //이름 다른지 체크
        if( kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_strManagerName != comBase.comCommon.comCoachName.text )
        {
            IsCoachNameSend = true;
            appLog.Log( "이름다름 : " + kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_strManagerName );
        }

        if( IsCoachNameSend )
        {
            CPT_TEAM_UB_RQ_MANAGER_UPDATE packUpdateManagerInfo = new CPT_TEAM_UB_RQ_MANAGER_UPDATE();

            packUpdateManagerInfo.m_keyRoute = kLogin.m_serialUser;
            packUpdateManagerInfo.m_serialTeam = kLogin.m_serialTeam;
            packUpdateManagerInfo.m_strManagerName = comBase.comCommon.comCoachName.text;
            // The manager image index is always sent as 0.
            packUpdateManagerInfo.m_indexManagerImg = 0;

            appLog.Log( "CPT_TEAM_UB_RQ_MANAGER_UPDATE 보냄!!  m_strManagerName : " + packUpdateManagerInfo.m_strManagerName + "   m_indexManagerImg : " + packUpdateManagerInfo.m_indexManagerImg );

            kTeamMeData.m_usSavePacketNum++;
            theAppMain.Instance.m_client.Send2Server( packUpdateManagerInfo, SERVER_TYPE.SERVER_Lobby );
        }

        //스킬 증가수치 체크
        CPT_SKILL_UB_RQ_LEVELUP packSkillUp = new CPT_SKILL_UB_RQ_LEVELUP();
        packSkillUp.m_keyRoute = kLogin.m_serialUser;
        packSkillUp.m_serialTeam = kLogin.m_serialTeam;

        // Only skills with a positive m_byIncLevel go into the packet; for example, increments of
        // 2 and 0 on two skills give one entry with 2.
        foreach( KeyValuePair<ushort, CCoachSkillData> item in kTeamMeData.m_pCoachData.m_dicSkill )
        {

            if( 0 < item.Value.m_byIncLevel )
            {
                T_stSkill_LevelUp stSkillLevelUp = new T_stSkill_LevelUp();
                stSkillLevelUp.m_byIncLevel = item.Value.m_byIncLevel;
                stSkillLevelUp.m_indexSkill = item.Value.m_stSkillInfo.m_indexSkill;
                packSkillUp.m_vecLevelUp.Add( stSkillLevelUp );
                IsSkillUpSend = true;
                appLog.Log( "스킬다름 : " + stSkillLevelUp.m_indexSkill );
            }
        }

        if( IsSkillUpSend )
        {
            // Shown only when at least one level-up entry exists, and before the packet is sent.
            utilCommon.utilSingleTon<UITutorialMgr>.Instance.ShowTutorial( eUITutorialType.Tutorial_02_05_CoachSkill_Robby_Back_LineUp );

            appLog.Log( "CPT_SKILL_UB_RQ_LEVELUP 보냄!! m_serialTeam : " + packSkillUp.m_serialTeam + "   m_vecLevelUp : " + packSkillUp.m_vecLevelUp.Length() );

            // Only logs the first level-up entry.
            if( packSkillUp.m_vecLevelUp.Length() != 0 )
            {
                T_stSkill_LevelUp stLevelUp = ( T_stSkill_LevelUp )packSkillUp.m_vecLevelUp[ 0 ];
                appLog.Log( "m_byIncLevel" + stLevelUp.m_byIncLevel + "  m_indexSkill : " + stLevelUp.m_indexSkill );
            }

            kTeamMeData.m_usSavePacketNum++;
            theAppMain.Instance.m_client.Send2Server( packSkillUp, SERVER_TYPE.SERVER_Lobby );
        }

        //엠블럼 변경 전달
        CPT_TEAM_UB_RQ_UNI_EM_CHANGE packEmblemChange = new CPT_TEAM_UB_RQ_UNI_EM_CHANGE();
        packEmblemChange.m_keyRoute = kLogin.m_serialUser;

        // Sends when any entry not marked Home has the same index as the stored m_indexEmblem. The
        // packet then carries that index as Home, Away 0 and m_isUniform 0. The break stops at the
        // first match.
        foreach( KeyValuePair<ushort, T_stTeam_Uni_Em> item in kTeamMeData.m_dicEmblem )
        {
            if( item.Value.m_eUni_Em_SelectType != eUni_Em_SelectType.eUni_Em_Select_Home )
            {
                if( kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexEmblem == item.Value.m_index_Uni_Em ) //전에선택한 데잍터 와 서버에서받은것과 비교
                {
                    packEmblemChange.m_isUniform = 0;
                    packEmblemChange.m_indexUni_em_Home = kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexEmblem; // 일단은 우선 가지고잇기로함.. 차값이필요없으니까.. 그건 서버가 알아서같고잇자.. 그게 더효율자인것같다...
                    packEmblemChange.m_indexUni_em_Away = 0;
                    IsEmblemSend = true;
                    appLog.Log( "엠블럼다름 : " + kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexEmblem );
                    break;
                }
            }
        }

        if( IsEmblemSend )
        {
            appLog.Log( "CPT_TEAM_UB_RQ_UNI_EM_CHANGE 엠블럼 보냄!!  m_isUniform : " + packEmblemChange.m_isUniform + "   m_indexUni_em_Home : " + packEmblemChange.m_indexUni_em_Home + "   m_indexUni_em_Away : " + packEmblemChange.m_indexUni_em_Away );

            kTeamMeData.m_usSavePacketNum++;
            theAppMain.Instance.m_client.Send2Server( packEmblemChange, SERVER_TYPE.SERVER_Lobby );
        }

        //유니폼 변경 전달
        CPT_TEAM_UB_RQ_UNI_EM_CHANGE packUniformChange = new CPT_TEAM_UB_RQ_UNI_EM_CHANGE();
        packUniformChange.m_keyRoute = kLogin.m_serialUser;

        // Each entry not marked Home is compared with the stored home uniform index; if that fails
        // and the entry is also not Away, it is compared with the away index. An Away-marked entry
        // is therefore checked against the home index only. There is no break: a match only sets
        // the flag.
        foreach( KeyValuePair<ushort, T_stTeam_Uni_Em> item in kTeamMeData.m_dicUniform )
        {
            if( item.Value.m_eUni_Em_SelectType != eUni_Em_SelectType.eUni_Em_Select_Home ) //무조건 홈먼저 가지고옴 - 먼저 로직을타니까 흠
            {
                if( kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformHome == item.Value.m_index_Uni_Em ) //전에선택한 데잍터 와 서버에서받은것과 비교
                {
                    IsUniformSend = true;
                    appLog.Log( "유니폼(홈)다름 : " + kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformHome );
                }
                else if( item.Value.m_eUni_Em_SelectType != eUni_Em_SelectType.eUni_Em_Select_Away )
                {
                    if( kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformAway == item.Value.m_index_Uni_Em ) //전에선택한 데잍터 와 서버에서받은것과 비교
                    {
                        IsUniformSend = true;
                        appLog.Log( "유니폼(어웨이)다름 : " + kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformAway );
                    }
                }
            }
        }

        if( IsUniformSend )
        {
            // The packet is filled after the loop from the stored home and away indices, with
            // m_isUniform 1 telling it apart from the emblem packet.
            packUniformChange.m_indexUni_em_Home = kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformHome; // 일단은 우선 가지고잇기로함.. 차값이필요없으니까.. 그건 서버가 알아서같고잇자.. 그게 더효율자인것같다...
            packUniformChange.m_indexUni_em_Away = kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformAway;
            packUniformChange.m_isUniform = 1;
            appLog.Log( "CPT_TEAM_UB_RQ_UNI_EM_CHANGE 유니폼 보냄!!  m_isUniform : " + packUniformChange.m_isUniform + "   m_indexUni_em_Home : " + packUniformChange.m_indexUni_em_Home + "   m_indexUni_em_Away : " + packUniformChange.m_indexUni_em_Away );

            kTeamMeData.m_usSavePacketNum++;
            theAppMain.Instance.m_client.Send2Server( packUniformChange, SERVER_TYPE.SERVER_Lobby );
        }
        appLog.Log( "보낸 파라메터  IsCoachNameSend : " + IsCoachNameSend + "   IsSkillUpSend : " + IsSkillUpSend + "  IsEmblemSend : " + IsEmblemSend + "  IsUniformSend : " + IsUniformSend );

        // With nothing sent, the loading page is removed and a popup is shown instead.
        if( IsCoachNameSend || IsSkillUpSend || IsEmblemSend || IsUniformSend )
        {
            UIDefineInfo.AddLoadingPage();
        }
        else
        {
            appLog.Log( "변화가 없납" );
            UIDefineInfo.RemoveLoadingPage();
            utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_Coach_pop_21", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty );
        }
    }

    /// <summary>
    /// 패킷 받은후...
    /// </summary>
    public void UpdateUI()
    {
        // The popup is attached before the data check, so it appears even when the record is
        // missing.
        utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPopupUI( null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_36", null, string.Empty, null, string.Empty, appMgr.E_EffectSoundType.AlertAlarm, string.Empty );

        appDataTeamInfoMe kTeamMeData = ( appDataTeamInfoMe )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamInfoMe, 0 );

        if( kTeamMeData == null )
        {
            appLog.LogError( "appDataTeamInfoMe 정보가 없습니다." );
            return;
        }

        // 엠블렘 데이터를 갱신해 준다.
        foreach( KeyValuePair<ushort, T_stTeam_Uni_Em> item in kTeamMeData.m_dicEmblem )
        {
            if( item.Value.m_eUni_Em_SelectType == eUni_Em_SelectType.eUni_Em_Select_Home ) //홈어웨이타입 무효화 해준다...
            {
                item.Value.m_eUni_Em_SelectType = eUni_Em_SelectType.eUni_Em_Select_Invalid;
            }

            if( kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexEmblem == item.Value.m_index_Uni_Em )
            {
                item.Value.m_eUni_Em_SelectType = eUni_Em_SelectType.eUni_Em_Select_Home;
            }
        }
        comBase.comEmblem.IsSet = false;
        comBase.comEmblem.SetData();

        // 유니폼 데이터를 갱신해 준다.
        foreach( KeyValuePair<ushort, T_stTeam_Uni_Em> item in kTeamMeData.m_dicUniform )
        {
            if( item.Value.m_eUni_Em_SelectType == eUni_Em_SelectType.eUni_Em_Select_Home ) //홈어웨이타입 무효화 해준다...
            {
                item.Value.m_eUni_Em_SelectType = eUni_Em_SelectType.eUni_Em_Select_Invalid;
            }
            else if( item.Value.m_eUni_Em_SelectType == eUni_Em_SelectType.eUni_Em_Select_Away )
            {
                item.Value.m_eUni_Em_SelectType = eUni_Em_SelectType.eUni_Em_Select_Invalid;
            }

            if( kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformHome == item.Value.m_index_Uni_Em )
            {
                item.Value.m_eUni_Em_SelectType = eUni_Em_SelectType.eUni_Em_Select_Home;
            }
            else if( kTeamMeData.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformAway == item.Value.m_index_Uni_Em )
            {
                item.Value.m_eUni_Em_SelectType = eUni_Em_SelectType.eUni_Em_Select_Away;
            }
        }
        comBase.comUniform.IsSet = false;
        comBase.comUniform.SetData();
    }

    /// <summary>
    /// 튜토리얼 체크 코드..
    /// </summary>
    private void CheckTutorial()
    {
        if( m_bCheckTutorial )
        {
            return;
        }

        // The enum is compared as an int.
        if( ( int )utilCommon.utilSingleTon<appUIMgr>.Instance.TutorialTypeIndex > 7 ) //이쪽에서 끝내야되는 타입이 아니면 그냥 빠져 나온다.
        {
            m_bCheckTutorial = true;
            return;
        }

        appDataTeamInfoMe kTeamMeData = ( appDataTeamInfoMe )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamInfoMe, 0 );

        if( kTeamMeData == null )
        {
            appLog.LogError( "appDataTeamInfoMe 정보가 없습니다." );
            return;
        }

        // Checks m_pCoachData for null here, unlike SetData and CreateNextClick.
        if( kTeamMeData.m_pCoachData != null && kTeamMeData.m_pCoachData.m_dicSkill.Count == 0 )
        {
            utilCommon.utilSingleTon<UITutorialMgr>.Instance.ShowTutorial( eUITutorialType.Tutorial_02_03_CoachSkill_CoachManage_Attribute_Select );
        }
        else if( comBase.gameObject.activeSelf )
        {
            StartCoroutine( coCheckTutorial() );
        }
    }

    private IEnumerator coCheckTutorial()
    {
        // Waits for the next fixed-update step before showing the tutorial.
        yield return new WaitForFixedUpdate();

        utilCommon.utilSingleTon<UITutorialMgr>.Instance.ShowTutorial( eUITutorialType.Tutorial_02_04_CoachSkill_CoachManage_Skill_Select );
    }

    /// <summary>
    /// 0 selects the base bottom bar and 1 selects history and refreshes it; any other value only
    /// logs. Both handled cases hide the shop button.
    /// </summary>
    private void NaviBtnClicked( int val )
    {
        appLog.Log( "NaviBtnClicked : " + val );
        if( val == 0 )
        {
            comBottom.ChangeBottom( TeamInfoMeBottom.eTeamInfoMeBottomType.Base );
            comBottom.m_pGoShopBtn.SetActive( false );
        }
        else if( val == 1 )
        {
            comBottom.ChangeBottom( TeamInfoMeBottom.eTeamInfoMeBottomType.History );
            comHistory.UpdateUI();
            comBottom.m_pGoShopBtn.SetActive( false );
        }
    }
    #endregion 버튼 관련
    #region (구)상점연결부분

    //상점연결..
    void GetGoldCharge()
    {
        utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading( true, false, 5f, null, string.Empty );

        // kMain is used without a null check, so the main data record must exist.
        appDataMain kMain = ( appDataMain )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_Main, 0 );

        //각 엠블럼에 알맞는 아이템상점 탭을 강제 셋한다.
        if( comBase.comEmblem.gameObject.activeSelf ) //엠블럼이면
        {
            kMain.m_nShopMoveSaveTab = 1; //엠블럼탭으로
        }

        // Checked after the emblem test, so if both views are active the tab ends as 2.
        if( comBase.comUniform.gameObject.activeSelf ) //유니폼이면
        {
            kMain.m_nShopMoveSaveTab = 2; //유니폼탭으로
        }

        if( !utilCommon.utilSingleTon<appUIMgr>.Instance.m_bOwnedItemPacketReceive ) //아이템리스트 패킷을 받은적이 없다면
        {
            // Without a received item list, it sends the request and returns, leaving this screen
            // open with the network loading shown above.
            utilCommon.utilSingleTon<appUIMgr>.Instance.SendPacketItemList( this.gameObject ); //패킷 보낸다.
            return;
        }

        Destroy( this.gameObject );

        utilCommon.utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading( true, false, 5f, null, string.Empty );
        CLoadScene loadScene = CLoadScene.Allocator( eUIType.ItemShop );
        loadScene.ChangeScene();
    }

    #endregion (구)상점연결부분
    #region Unity Func

    /// <summary>
    /// Registration lets other components, such as TeamInfoMeBase.ChangeBaseType, reach this screen
    /// through GetUI.
    /// </summary>
    private void Awake()
    {
        utilCommon.utilSingleTon<appUIMgr>.Instance.RegisterUI( eUIType.TeamInfoMe, this.gameObject, false );
    }

    /// <summary>
    /// Clears the shared team-me data so a later opening starts empty. If the record is missing, it
    /// returns before UnregisterUI.
    /// </summary>
    private void OnDestroy()
    {
        appDataTeamInfoMe kTeamMeData = ( appDataTeamInfoMe )utilCommon.utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( (int)eTableData.eTable_TeamInfoMe, 0 );

        if( kTeamMeData == null )
        {
            appLog.LogError( "appDataTeamInfoMe 정보가 없습니다." );
            return;
        }

        kTeamMeData.ClearAll(); // 데이터 지우고..

        appLog.Log( "PlayerDetailInfo - OnDestroy" );
        utilCommon.utilSingleTon<appUIMgr>.Instance.UnregisterUI( eUIType.TeamInfoMe );
    }

    private void Start()
    {
        // Sets a static help type that is read elsewhere.
        UITopStateIcon.UIHelpType = eUIHelpType.Help_Club;
    }

    // Update is called once per frame
    private void Update()
    {
        //튜토리얼 체크
        CheckTutorial();

        #region 특별히 이파일에서만 백키누를때 화면 클린하는 코드가 필요하여 추가되었습니다.. 잘봐주세요..

        // Escape acts only when OnCheckBackBtn allows a back action.
        if( Input.GetKeyDown( KeyCode.Escape ) && utilCommon.utilSingleTon<appUIMgr>.Instance.OnCheckBackBtn() )
        {
            OnClickBackBtn();
        }

        #endregion 특별히 이파일에서만 백키누를때 화면 클린하는 코드가 필요하여 추가되었습니다.. 잘봐주세요..
    }

    #endregion Unity Func
    #region 공용(파일)함수

    /// <summary>
    /// If the named popup clone exists, only the popup is destroyed and the screen stays open;
    /// otherwise the screen closes. GameObject.Find only finds active objects.
    /// </summary>
    public void OnClickBackBtn() //뒤로가기... 누를때 처리코드
    {
        GameObject item = GameObject.Find( "pfb_LeagueNamePopUp(Clone)" );
        if( item != null )
        {
            Destroy( item );
        }
        else
        {
            BackButtonClicked();
        }
    }

    #endregion 공용(파일)함수
}
