/*
 * Shows one advertisement entry in the trial list and handles taps on it. SetData fills sprites,
 * colors, title, price, description and cool-time display from the ad record and from the shared
 * trade data's team-trial list. GetTransferIndex maps the ad index to pick both the icon and the
 * color group. A first tap makes this item the trial UI's selection, refreshes the settings page
 * and its timer, and re-runs SetData on every sibling so only one highlight shows. A second tap
 * either offers a cash cool-time reset, whose popup leads to OnCoolTimeReset sending the request,
 * or sends the coach-skill request through a temporary UITrialBtnEvent.
 */
using UnityEngine;
using System;
using netCommon;
using appMgr;

public class UITrialADInfo : MonoBehaviour
{
    public TrialUI      trialUI         ;
    public UISprite     AdSprite        ;
    public UISprite     ADColorTitle    ;
    public UISprite     ADColorCover    ;
    public UISprite     ADColorBar      ;
    public UISprite     ADColorMain     ;
    public UISprite     ADColorLine     ;
    public UISprite     ADMoneyIcon     ;
    public UILabel      ADMoney         ;
    public UILabel      ADTitle         ;
    public UILabel      ADLevel         ;
    public UILabel      ADDescript      ;
    public GameObject   ADCoolTimeGroup ;
    public UILabel      ADCoolTime      ;
    public GameObject   ADCoolTimerGroup;
    public UILabel      ADCoolTimer     ;
    public UISprite     ADCoolTimerCircle;
    public UISprite     ADSelect        ;
    public UISprite     ADWNCBanner     ;

    /// <summary>
    /// The ad shown by this item; set by SetData or the property and read by the timer, click and
    /// reset code.
    /// </summary>
    private contentsBase.hdAdvertisement m_AdvertiseInfo;

    /// <summary>
    /// Six colors for one ad scheme, each held as red, green and blue in x, y and z on a 0–255
    /// scale.
    /// </summary>
    public class CTrialColorGroup{
        Vector4 colTitle;
        Vector4 colFont;
        Vector4 colCover;
        Vector4 colBar;
        Vector4 colMain;
        Vector4 colLine;

        public CTrialColorGroup(Vector4 colTitle, Vector4 colFont, Vector4 colCover, Vector4 colBar, Vector4 colMain, Vector4 colLine)
        {
            this.colTitle = colTitle;
            this.colFont = colFont;
            this.colCover = colCover;
            this.colBar = colBar;
            this.colMain = colMain;
            this.colLine = colLine;
        }

        public Vector4 GetColorTitle() { return this.colTitle; }
        public Vector4 GetColorFont() { return this.colFont; }
        public Vector4 GetColorCover() { return this.colCover; }
        public Vector4 GetColorBar() { return this.colBar; }
        public Vector4 GetColorMain() { return this.colMain; }
        public Vector4 GetColorLine() { return this.colLine; }

    }

    // accessor

    public contentsBase.hdAdvertisement AdvertiseInfo {
        get { return m_AdvertiseInfo; }
        set { m_AdvertiseInfo = value; }
    }

    public contentsBase.hdAdvertisement GetData()
    {
        return m_AdvertiseInfo;
    }

    public void SetData( contentsBase.hdAdvertisement adevertiseInfo )
    {
        byte byTeamLevel = 1;
        appCommon.appDataTeamBasic pTeamData = 
            utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData;
        if ( null != pTeamData && null != pTeamData.m_stTeamBasic ) {
            byTeamLevel = pTeamData.m_stTeamBasic.m_byTeamLevel;
        }

        m_AdvertiseInfo = adevertiseInfo;

        // The banner shows only when the UseWNCPlayer config value is exactly 1.
        int wncPlayer = (int)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.GetConfigValue( "UseWNCPlayer" );
        ADWNCBanner.gameObject.SetActive( 1 == wncPlayer );

        // The ad index is cast to byte, so indexes above 255 wrap (300 becomes 44) before the
        // tens-digit mapping.
        AdSprite.spriteName     = GetADImage( (byte)m_AdvertiseInfo.GetIndex() );
        
        // Example: index 34 has tens digit 3 and transfer index 2, so it uses icon Joined_icon_02
        // and color group case 2.
        CTrialColorGroup AdColor = GetColorGroup( 
                GetTransferIndex((byte)m_AdvertiseInfo.GetIndex()) );
        ADColorTitle.color      = GetColorFormVector4( AdColor.GetColorTitle() );
        ADColorBar.color        = GetColorFormVector4( AdColor.GetColorBar () );
        ADColorBar.color        = GetColorFormVector4( AdColor.GetColorBar () );
        ADColorMain.color       = GetColorFormVector4( AdColor.GetColorMain() );
        ADColorLine.color       = GetColorFormVector4( AdColor.GetColorLine() );

        ADLevel.text            = m_AdvertiseInfo.m_nTeamLevel.ToString("LV 0");

        Vector4 fontCol = AdColor.GetColorFont();
        // The font color becomes an NGUI hex color prefix: (46, 154, 255) gives "[2E9AFF]" before
        // the ad name; the int casts truncate, and components must stay within 0–255 to fit two
        // digits each.
        ADTitle.text = string.Format( "[{0:X2}{1:X2}{2:X2}]{3}", (int)fontCol.x, (int)fontCol.y, (int)fontCol.z, m_AdvertiseInfo.m_stAdvertisement );

        // A positive money price wins; otherwise the cash price is shown with the cash color and
        // icon.
        bool bMoney = m_AdvertiseInfo.m_nMoney > 0;
        long uMoney = bMoney ? m_AdvertiseInfo.m_nMoney : m_AdvertiseInfo.m_nCash;
        ADMoney.color           = bMoney
                                ? ColorPalette.GetPalette( ColorPalette.E_ColorPalette.MONEY ) : ColorPalette.GetPalette( ColorPalette.E_ColorPalette.CASH );
        ADMoneyIcon.spriteName  = bMoney ? "Results_icon_rmoney" : "Results_icon_cash";
        ADMoney.text            = UIDefineInfo.GetUIMoney( uMoney, true );
        
        ADDescript.text         = m_AdvertiseInfo.m_strDesc;
        
        // m_nCoolTime is split into its /60 and %60 parts, so 90 shows as "01:30".
        string strBeforeTime    = string.Format( "{0:D2}:{1:D2}"
                                            , m_AdvertiseInfo.m_nCoolTime/60
                                            , m_AdvertiseInfo.m_nCoolTime%60 );
        ADCoolTime.text         = strBeforeTime;
        
        System.TimeSpan ts;
        ts = new System.TimeSpan();
        var pTradeData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData;
        // ts stays zero when no team trial matches this ad, which hides the cool-time timer.
        for (int j = 0 ; j < pTradeData.m_packetTrialList.m_vecTeamTrial.Length(); ++j) {
            var teamTrial = (contentsBase.T_stTeamTrial)pTradeData.m_packetTrialList.m_vecTeamTrial[j];
            if (teamTrial.m_indexAdvertisement == adevertiseInfo.GetIndex()) {
                ts = TrialUI.GetRemainTime( teamTrial.m_dateTrialEndDate );
                break;
            }
        }
        UpdateCoolTimeUI( ts );

        // Compared by GameObject, so only the item held as the selection shows the highlight.
        bool bSelect = ( trialUI.SelectAdItem == this.gameObject );
        ADSelect.gameObject.SetActive( bSelect );
    }

    /// <summary>
    /// Same lookup as in SetData: the first team trial with this ad's index gives the time left to
    /// its trial end date, else zero.
    /// </summary>
    private TimeSpan GetRemainTime( contentsBase.hdAdvertisement hdAD ) 
    {
        var pTradeData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData;
        for (int j = 0; j < utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_packetTrialList.m_vecTeamTrial.Length(); ++j) {
            contentsBase.T_stTeamTrial teamTrial = (contentsBase.T_stTeamTrial)pTradeData.m_packetTrialList.m_vecTeamTrial[j];
            if (teamTrial.m_indexAdvertisement == hdAD.GetIndex()) {
                return TrialUI.GetRemainTime( teamTrial.m_dateTrialEndDate );
            }
        }
        
        return TimeSpan.Zero;
    }

    private void OnCoolTimeReset() {
        //m_AdvertiseInfo 를 통해써 해당 위치의 아이템 쿨타임 리셋을 담당 한다. 

        contentsBase.CPT_CASH_UB_RQ_USE_COMM req = new contentsBase.CPT_CASH_UB_RQ_USE_COMM();
        req.m_eCashUseType = contentsBase.eCashUseType.eCashUseType_PlayerTrial_CoolTime;
        req.m_fParam = AdvertiseInfo.GetIndex();
        req.m_keyRoute = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData.m_serialUser;

        // The loading indicator is shown and the net manager's cash use type recorded before the
        // request goes to the lobby server; the popup opened in OnClick is given this method's
        // name together with this gameObject.
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading( true, false, 5.0f, null, string.Empty );
        utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.m_eCashUseType 
            = contentsBase.eCashUseType.eCashUseType_PlayerTrial_CoolTime;	
        appLog.Log( "CPT_CASH_UB_RQ_USE_COMM send" );
        utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server( req, netCommon.SERVER_TYPE.SERVER_Lobby, 0 );
    }

    void OnClick() {
        if ( trialUI.SelectAdItem == this.gameObject ) {
            var info = trialUI.SelectAdItem.GetComponent<UITrialADInfo>().GetData();
            var ts = GetRemainTime( info );
            // The cash reset is offered only while cool time remains and the ad has no cash price;
            // otherwise the coach-skill request is sent right away.
            if ( ts.Ticks > 0 && info.m_nCash <= 0 ) {

                double remainMinutes = ts.TotalMinutes; 
                appLog.Log( remainMinutes );
                appLog.Log( (float)remainMinutes );

                // 가격 처리가 1분당으로 가격이 결정이 되어 있기 때문에..CashUse의 가격을 특별 처리 
                dataCommon.dataLinkBase CashUseData = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData( contentsBase.TTYPE.eData_CashUse );

                contentsBase.hdCashUse pResetTime_TEMP = null ;

                // Each matching row overwrites the previous one, so the last cool-time row in the
                // table supplies the per-minute value; with none, the tap does nothing.
                foreach( contentsBase.hdCashUse pCashItem in CashUseData.GetLinked() )
                {
                    if( pCashItem.m_eCashUseType == contentsBase.eCashUseType.eCashUseType_PlayerTrial_CoolTime )
                    {
                        pResetTime_TEMP = pCashItem;
                    }
                }

                if( pResetTime_TEMP == null )
                    return;
                
                appLog.Log( remainMinutes );
                appLog.Log( pResetTime_TEMP.m_fCashValue );

                // The price comes from the remaining minutes and that per-minute value, and is
                // stored in the trade data before the popup opens.
                int cashValue = UIDefineInfo.GetCashUse( 
                        contentsBase.eCashUseType.eCashUseType_PlayerTrial_CoolTime,
                        0f, 0f, (float)remainMinutes, pResetTime_TEMP.m_fCashValue );
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_iUseCash = cashValue;

                appLog.Log( cashValue );

                utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.AttachPopupCashUI( null, "$KeyString:UI_Pop_title_3"
                        , info.m_stAdvertisement, "$KeyString:UI_Test_pop_9", cashValue
                        , gameObject, "OnCoolTimeReset", true );
            } else {
                // The helper component is added only to call SendCoachSkill with m_bOneMore
                // cleared; Unity destroys it at the end of the frame, after the call has run.
                UITrialBtnEvent trialBtn = trialUI.SelectAdItem.AddComponent<UITrialBtnEvent>();
                utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pTradeData.m_bOneMore = false ;
                trialBtn.SendCoachSkill();
                Destroy( trialBtn );
                appLog.LogError( "버그버그" );
            }
        }
        else {
            // The selection must change before SetPage, which reads SelectAdItem.
            trialUI.SelectAdItem = this.gameObject;
            
            trialUI.ADSettingUI.GetComponent<UIADSettingPage>().SetPage();
            trialUI.ADSettingUI.GetComponent<UIADSettingPage>().UpdateUIPlayersTimer();
            trialUI.SetADTimer();
            // Every child of the ad drag panel must carry UITrialADInfo; re-running SetData on
            // each moves the highlight to the new selection.
            for(int iChildCount = 0; iChildCount < trialUI.AdDragPanel.transform.childCount; iChildCount++) {
                var scroll = trialUI.AdDragPanel.transform.GetChild(iChildCount).GetComponent<UITrialADInfo>();
                scroll.SetData( scroll.GetData() );
            }
        }
    }
    
    // public interface
    
    public void UpdateCoolTimeUI( TimeSpan ts ) {
        // The timer shows only while time remains and the ad has no cash price.
        var active = 0 < ts.Ticks && m_AdvertiseInfo.m_nCash <= 0;
        ADCoolTimerGroup.SetActive( active );

        // m_nCoolTime is taken as minutes and the circle fills with elapsed time: 30 minutes is
        // 1800 s, and 600 s left gives (1800 - 600) / 1800 ≈ 0.67. Time left above the total
        // clamps to 0, and a zero cool time makes the division 0 / 0, which yields NaN.
        double totalCoolTime = m_AdvertiseInfo.m_nCoolTime * 60;
        // 여기서 쿨타임의 시간값을 표시해 줌
        double remainTime = totalCoolTime - ts.TotalSeconds;
        if ( 0.0 > remainTime ) remainTime = 0.0;
        
        ADCoolTimer.text        = string.Format( "{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds );
        ADCoolTimerCircle.fillAmount = (float)(remainTime / totalCoolTime);
    }

    private void SetNumber(int iLevelValue)
    {
        int iTensDigit    = iLevelValue / 10;
        int iOnesDigit    = iLevelValue % 10;
    }
    
    // 팀 번호에 따른 컬러값을 제공
    public static Color GetColor(byte byIdx)
    {
        // Example: index 25 has tens digit 2, so the result is (16, 111, 208, 255) scaled into the
        // 0–1 range.
        float colorValue    = 0.003921569f;//1.0f/255.0f;
        byte teamNo         = (byte)(byIdx/10); // teamNo 앞에 하나만 가져온다
        Color adCol         = new Color();

        return adCol        = (Color)GetVecColor(teamNo) * colorValue;
    }
    
    // 팀 번호에 따른 컬러값을 제공
    public static Vector4 GetVecColor(byte byColorIndex)
    {
        // Color indexes 1 to 6 have their own color; any other value gives opaque white.
        switch(byColorIndex) {
            case 1: return new Vector4(255, 0, 0, 255);
            case 2: return new Vector4(16, 111, 208, 255);
            case 3: return new Vector4(3, 161, 10, 255);
            case 4: return new Vector4(0, 132, 255, 255);
            case 5: return new Vector4(197, 13, 213, 255);
            case 6: return new Vector4(151, 202, 13, 255);
            default: return new Vector4(255, 255, 255, 255);
        }
    }
    
    public CTrialColorGroup GetColorGroup( byte byColorIndex )
    {
        // Cases 1 to 4 match the values GetTransferIndex returns, and its 0 for an unmapped index
        // falls to the default white scheme with black font; vectors built from three values have
        // w = 0.
        switch(byColorIndex)
        {
            case 1: return new CTrialColorGroup( 
                        new Vector4( 0.0f , 132.0f  , 255.0f  )
                        , new Vector4( 46.0f, 154.0f , 255.0f )
                        , new Vector4(  1.0f  ,  14.0f ,  38.0f )
                        , new Vector4(  3.0f  ,  29.0f ,  77.0f )
                        , new Vector4( 0.0f , 96.0f , 255.0f )
                        , new Vector4( 42.0f, 150.0f , 251.0f ) );

            case 2: return new CTrialColorGroup( 
                        new Vector4( 182.0f, 1.0f , 204.0f  )
                        , new Vector4( 238.0f  ,44.0f  ,255.0f  )
                        , new Vector4( 29.0f  , 6.0f  , 32.0f )
                        , new Vector4( 62.0f  , 16.0f  , 68.0f )
                        , new Vector4( 198.0f  , 17.0f  , 214.0f )
                        , new Vector4( 187.0f  , 41.0f  , 200.0f ) );

            case 3: return new CTrialColorGroup( 
                        new Vector4( 0.0f , 106.0f  , 8.0f  )
                        , new Vector4( 28.0f  ,  245.0f  ,  37.0f  )
                        , new Vector4(  7.0f  , 28.0f  , 8.0f )
                        , new Vector4( 14.0f  , 56.0f  ,  16.0f )
                        , new Vector4( 3.0f  , 144.0f  , 9.0f )
                        , new Vector4( 31.0f  , 158.0f  , 37.0f ) );
            
            case 4: return new CTrialColorGroup( 
                        new Vector4( 223.0f  ,0.0f , 0.0f )
                        , new Vector4( 220.0f  ,0.0f ,30.0f )
                        , new Vector4( 41.0f  , 7.0f  , 7.0f )
                        , new Vector4( 82.0f  , 14.0f  , 14.0f )
                        , new Vector4( 184.0f  ,0.0f , 0.0f )
                        , new Vector4( 219.0f  ,24.0f ,24.0f ) );

            default: return new CTrialColorGroup( 
                        new Vector4( 255.0f  ,255.0f ,255.0f )
                        , new Vector4( 0.0f  ,0.0f ,0.0f )
                        , new Vector4( 255.0f  ,255.0f ,255.0f )
                        , new Vector4( 255.0f  ,255.0f ,255.0f )
                        , new Vector4( 255.0f  ,255.0f ,255.0f )
                        , new Vector4( 255.0f  ,255.0f ,255.0f ) );
        }


    }



    private Color GetColorFormVector4( Vector4 vec4 )
    {
        return UIDefineInfo.GetUIColor( vec4.x, vec4.y, vec4.z, -1 );
    }

    public Color GetColorSelect(bool bSelect)
    {
        return bSelect ? new Color(255, 168, 0) : new Color(25, 25, 25);
    }

    public static string GetADImage(byte byIdx)
    {
        byte teamNo         = (byte)(byIdx/10);

        if( teamNo == 1 )
        {
            teamNo = 1;
        }
        else if( teamNo == 3 )
        {
            teamNo = 2;
        }
        else if( teamNo == 5 )
        {
            teamNo = 3;
        }
        else if( teamNo == 6 )
        {
            teamNo = 4;
        }
        



        // Example: index 57 has tens digit 5 and transfer index 3, giving Joined_icon_03; unmapped
        // indexes give Joined_icon_00.
        return string.Format("Joined_icon_{0:D2}", GetTransferIndex( byIdx ) );
    }
    
    /// <summary>
    /// Maps the tens digit of the ad index to a scheme number: 1 gives 1, 3 gives 2, 5 gives 3, 6
    /// gives 4, any other gives 0; for example, 62 gives 4.
    /// </summary>
    public static byte GetTransferIndex( byte byIdx )
    {
        byte teamNo         = (byte)(byIdx/10);
        

        if( teamNo == 1 )
        {
            return 1;
        }
        else if( teamNo == 3 )
        {
            return 2;
        }
        else if( teamNo == 5 )
        {
            return 3;
        }
        else if( teamNo == 6 )
        {
            return 4;
        }

        return 0;
    }
}
