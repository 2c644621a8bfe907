/*
 * Fills the common header of the own-team screen from the TeamBasic and TeamInfoMe table objects
 * at row 0 of the data house. The header shows team name, fame, nation, profile picture, level,
 * manager name, emblem and the home and away kits. SetData pushes the values into serialized NGUI
 * widgets. ChangeEmblem and ChangeUiniform are public, so other panels can redraw just the emblem
 * or one kit after a new pick. Clicking the emblem or a kit finds the TeamInfoMe UI through
 * appUIMgr and switches its bottom label and base panel to the matching page. m_nSelectUniform
 * remembers the highlighted kit, so clicking the same kit again does nothing.
 */
using UnityEngine;
using utilCommon;
using appCommon;
using appMgr;
using netCommon;
using contentsBase;

public class TeamInfoMeBaseCommon : MonoBehaviour 
{
    // 계좌이체 시장가기
    public GameObject gobTransferMarket;
    public UILabel comTeamName;
    public UILabel comFame;
    public TextureFromBundle comNation;
    public UISprite comPic;
    /// <summary>
    /// Receives the downloaded social profile picture; comPic's game object is passed along with it
    /// to the download coroutines.
    /// </summary>
    public UITexture comPic_sns;
    public UILabel comLv;
    public UILabel comCoachName;
    public TextureFromBundle comEmblem;
    /// <summary>
    /// Each kit has two textures, and UIDefineInfo.SetUniform fills both from one hdUniform.
    /// </summary>
    public TextureFromBundle comUniformHome;
    public TextureFromBundle comUniformHome2;
    public TextureFromBundle comUniformAway;
    public TextureFromBundle comUniformAway2;
    /// <summary>
    /// The dot and dot-pattern sprites are set from the uniform index, not from the looked-up
    /// hdUniform.
    /// </summary>
    public UISprite comDotHome;
    public UISprite comDotHomePattern;
    public UISprite comDotAway;
    public UISprite comDotAwayPattern;
    /// <summary>
    /// The light sprites pulse while their kit is selected; see UniformSelectOnOff.
    /// </summary>
    public UISprite comLightHome;
    public UISprite comLightAway;
    public UILabel comTitleHome;
    public UILabel comTitleAway;

    /// <summary>
    /// Serialized but hidden from the inspector. -1 means no kit is selected, 0 means home and 1
    /// means away.
    /// </summary>
    [SerializeField, HideInInspector]
    public int m_nSelectUniform = -1;

    /// <summary>
    /// If TeamBasic is missing, nothing is updated. If only TeamInfoMe is missing, the header is
    /// filled but both kits keep their old images.
    /// </summary>
    public void SetData()
    {
        appDataTeamBasic pDataTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);
        if(null == pDataTeamBasic)
        {
            appLog.LogError("appDataTeamBasic가 가져올수 없습니다.");
            return;
        }


        appLog.LogWarning("무슨이름 : " + pDataTeamBasic.m_stTeamBasic.m_strManagerName);

        // The trade-market flag is read from the appDataMgr singleton's team basic data, not from
        // pDataTeamBasic fetched above.
        if ( utilSingleTon<appMgr.appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_isUseTradeMarket == 1 )
        {
            gobTransferMarket.SetActive(true);
        }
        else
        {
            gobTransferMarket.SetActive(false);
        }

        // 1.감독
        // 팀정보
        comTeamName.text = pDataTeamBasic.m_stTeamBasic.m_strTeamName;
        // 명성치
        comFame.text = pDataTeamBasic.m_stTeamBasic.m_nFame.ToString();
        // 국가
		comNation.SetTextureRuntime(UIDefineInfo.GetNation(pDataTeamBasic.m_stTeamBasic.m_indexNation));
		// 사진
		if(appMgr.appDataMgr.Instance.IsExistFacebookToken())
		{
			// The Facebook token is checked first, and the Google branch runs only without it.
			// With neither token, the picture stays as it was. The coroutine runs on this
			// component, so it stops if this object is disabled or destroyed.
			StartCoroutine(UIDefineInfo.DownLoadTexture(comPic.gameObject, comPic_sns, utilSingleTon<appDataMgr>.Instance.MyFacebookID, 141, 141));
		}
		else if(appMgr.appDataMgr.Instance.IsExistGoogleToken())
		{
			StartCoroutine(appMgr.appUIMgr.Instance.GetGooglePlusInfo(comPic.gameObject, comPic_sns,utilSingleTon<appDataMgr>.Instance.MyGoogleID, new appMgr.appUIMgr.OnDelegateGoolgePlusFunc(utilSingleTon<appDataMgr>.Instance.sysMgr.OnFinishGetGooglePlusInfo), 141, 141));	
		}
        // 레벨
        comLv.text = string.Format("Lv.{0}", pDataTeamBasic.m_stTeamBasic.m_byTeamLevel);
        // 감독명
        if (string.Empty == pDataTeamBasic.m_stTeamBasic.m_strManagerName)
        {
            //팀명 + "'s MANAGER"
            comCoachName.text = string.Format("{0}{1}", pDataTeamBasic.m_stTeamBasic.m_strTeamName, "'s MANAGER");
        }
        else
        {
            // Reached when the manager name is not exactly empty. An empty name shows the team
            // name followed by 's MANAGER instead, so "Lions" becomes "Lions's MANAGER". A null
            // name does not equal string.Empty and also lands here.
            comCoachName.text = pDataTeamBasic.m_stTeamBasic.m_strManagerName;
        }
        // 팀 엠블럼
        ChangeEmblem(pDataTeamBasic.m_stTeamBasic.m_indexEmblem);

        // 2.유니폼
        appDataTeamInfoMe pDataTeamInfoMe = (appDataTeamInfoMe)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamInfoMe, 0);
        if(null == pDataTeamInfoMe)
        {
            appLog.LogError("appDataTeamInfoMe 없습니다.");
            return;
        }
        // Home is drawn first, then away; each call looks up its own uniform row by index.
        ChangeUiniform(true, pDataTeamInfoMe.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformHome);
        ChangeUiniform(false, pDataTeamInfoMe.m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_indexUniformAway);
    }

	/// <summary>
	/// Also called by TeamInfoMeBaseEmblem after a new emblem is picked, so the header follows the
	/// choice without a full SetData.
	/// </summary>
	public void ChangeEmblem(ushort indexEmblem)
	{
        appLog.Log("ChangeEmblem!! : " + indexEmblem);
		comEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(indexEmblem));
    }

	/// <summary>
	/// IsHome only picks which textures and dot sprites are written; both branches do the same
	/// steps.
	/// </summary>
	public void ChangeUiniform(bool IsHome, ushort indexUniform)
	{ 
        appLog.Log("ChangeUiniform!!");
        if(true == IsHome)
        {
		    hdUniform pUniform = UIDefineInfo.GetUniformData(indexUniform);
			UIDefineInfo.SetUniform(pUniform, ref comUniformHome, ref comUniformHome2);

            hdColorUniform pHdColorPalette = (hdColorUniform)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_ColorPalette_Uniform, pUniform.m_nMatchColorIndex);
            UIDefineInfo.SetUniformDotPatternSprites(indexUniform, comDotHome, comDotHomePattern);
        }
        else
        {
		    hdUniform pUniform = UIDefineInfo.GetUniformData(indexUniform);
			UIDefineInfo.SetUniform(pUniform, ref comUniformAway, ref comUniformAway2);

            hdColorUniform pHdColorPalette = (hdColorUniform)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_ColorPalette_Uniform, pUniform.m_nMatchColorIndex);
            UIDefineInfo.SetUniformDotPatternSprites(indexUniform, comDotAway, comDotAwayPattern);
        }
    }

    /// <summary>
    /// The page switch runs only when the bottom label text differs from strList[1]. Clicking while
    /// that page is already shown therefore does not rebuild it.
    /// </summary>
    void EmblemClicked()
    {
        appLog.Log("EmblemClicked!! : ");
        // 팀정보로 이동 및 팀정보 우측 선택
        GameObject gobTeamInfoMe = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamInfoMe);
        TeamInfoMe pTeamInfoMe = null;
        pTeamInfoMe = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamInfoMe).GetComponent<TeamInfoMe>();

        if (pTeamInfoMe.comBottom.comBaseType.comMainLabel.text != pTeamInfoMe.comBottom.comBaseType.strList[1])
        {
            pTeamInfoMe.comBottom.comBaseType.ChangeMainLabel(1);
            pTeamInfoMe.comBase.BaseTypeClicked(1);
        }

    }

    /// <summary>
    /// Kit 0 highlights home and kit 1 highlights away. Another value is still stored and still
    /// switches to page 2, but it highlights nothing. For example, clicking 0 stores 0 and lights
    /// home; clicking 0 again returns at once; clicking 1 then lights away and dims home.
    /// </summary>
    public void UniformClicked(int nUniform)
    {
        appLog.Log("UniformClicked!! : " + nUniform);
        // 팀정보로 이동 및 팀정보 우측 선택
        GameObject gobTeamInfoMe = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamInfoMe);
        TeamInfoMe pTeamInfoMe = null;

        // This early return also skips the page switch, so it stays put on a repeated click.
        if (nUniform == m_nSelectUniform)
        {
            return;
        }
        m_nSelectUniform = nUniform;

        // 우측메뉴 선택
        pTeamInfoMe = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamInfoMe).GetComponent<TeamInfoMe>();
        if (nUniform == 0)
        {
            UiniformSelect_Home();
            // Tells the uniform panel of the TeamInfoMe UI to mark its selected item to match this
            // highlight.
            pTeamInfoMe.comBase.comUniform.SetSelectItem();
        }
        else if (nUniform == 1)
        {
            UiniformSelect_Away();
            pTeamInfoMe.comBase.comUniform.SetSelectItem();
        }


        // 팀정보로 이동
        if (pTeamInfoMe.comBottom.comBaseType.comMainLabel.text != pTeamInfoMe.comBottom.comBaseType.strList[2])
        {
            // Page 2 is set on both the bottom label and the base panel, but only when the label
            // is not already on it.
            pTeamInfoMe.comBottom.comBaseType.ChangeMainLabel(2);
            pTeamInfoMe.comBase.ChangeBaseType(2);
        }
    }

    /// <summary>
    /// Clears the stored choice, so the next click on either kit passes the repeat check in
    /// UniformClicked.
    /// </summary>
    public void UiniformSelect_None()
    {
        m_nSelectUniform = -1;
        UniformSelectOnOff(comLightHome, comTitleHome, false);
        UniformSelectOnOff(comLightAway, comTitleAway, false);
    }

    void UiniformSelect_Home()
    {
        UniformSelectOnOff(comLightHome, comTitleHome, true);
        UniformSelectOnOff(comLightAway, comTitleAway, false);
    }

    void UiniformSelect_Away()
    {
        UniformSelectOnOff(comLightAway, comTitleAway, true);
        UniformSelectOnOff(comLightHome, comTitleHome, false);
    }

    /// <summary>
    /// When on, alpha is forced to 1 before TweenAlpha.Begin, so the 0.5 s ease-in-out ping-pong
    /// runs between 1 and 0 and the title turns gold (253,202,0). When off, the tween component is
    /// removed, alpha goes back to 1 and the title turns white.
    /// </summary>
    void UniformSelectOnOff(UISprite comLight, UILabel comTitle, bool IsOn)
    {
        if (IsOn == true)
        {
            comLight.alpha = 1;
            TweenAlpha ta = TweenAlpha.Begin(comLight.gameObject, 0.5f, 0);
            ta.method = UITweener.Method.EaseInOut;
            ta.style = UITweener.Style.PingPong;
            comTitle.color = UIDefineInfo.GetUIColor(253, 202, 0);
        }
        else
        {
            TweenAlpha ta = comLight.GetComponent<TweenAlpha>();
            if (null != ta)
            {
                Destroy(ta);
            }
            comLight.alpha = 1;
            comTitle.color = UIDefineInfo.GetUIColor(255, 255, 255);
        }
    }
}
