/*
 * Drives a transfer-market search filter panel built from NGUI inputs, two-thumb sliders and
 * on/off buttons, covering estimated price, player name, age, grade, position, nation, end time
 * and a friends option. On Start it sets the slider ranges and tries LoadFilterData, falling back
 * to Initialize for defaults when nothing usable is stored. Each input handler strips non-digits,
 * clamps the value against its partner bound and writes the result back into the text field and
 * slider, so the text fields are the shared state that later reads depend on. SendFilterData calls
 * SaveFilterData, which reads those fields into a JSON-form filter, stores it in appConfig and
 * returns it; SetConvertGeneralToJsonData then turns full ranges into zeros before the list
 * request goes to the lobby server. Player-name autocomplete runs as a coroutine over the
 * license-player table.
 */
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;
using contentsBase;
using dataCommon;
using appMgr;

public class TransferMarketFilter : MonoBehaviour
{
    /// <summary>
    /// Lower half of the full-range test in SetConvertGeneralToJsonData: a min at or below this,
    /// together with a max at or above m_con_nBettingMoneyMax, is sent as 0/0, meaning no price
    /// filter.
    /// </summary>
    private const int   m_con_nBettingMoneyMin  = 0;        //최소가능 추정가
    /// <summary>
    /// Default max written by Initialize, and the upper half of the full-range price test used when
    /// building the request.
    /// </summary>
    private const long  m_con_nBettingMoneyMax  = 999999999999;     //최대가능금액

    private const int   m_con_nGradeMin         = 1;            //최저등급
    /// <summary>
    /// These two bounds set the age slider range in Start and the clamps in AgeMinInput and
    /// AgeMaxInput; a 15-45 selection is sent to the server as 0/0.
    /// </summary>
    private const int   m_con_nAgeMin           = 15;           //가장 어린 나이
    private const int   m_con_nAgeMax           = 45;           //가장 많은 나이

    /// <summary>
    /// Nation shown on the flag and label whenever none is chosen, and the index adopted when the
    /// nation toggle is turned on with nothing selected.
    /// </summary>
    private const int   m_con_nNationDefault    = 61;           //대한민국

    public BoxCollider  DragBoxCollider;
    //추정가 설정
    public UIInput      BettingMoneyMinValInput; //최소 추정가 인풋
    public UIInput      BettingMoneyMaxValInput; //최대 추정가 인풋
    public UILabel      BettingMoneyMinValLabel;
    public UILabel      BettingMoneyMaxValLabel;
    /// <summary>
    /// Last parsed price bounds; BettingMoneyMinInputChange caps the min at whatever this max field
    /// holds at that moment.
    /// </summary>
    private long        m_lBettingMoneyMinVal;
    private long        m_lBettingMoneyMaxVal; 
    //선수명 설정
    public UIInput      NameInput;              //선수명 인풋
    public UIInput      NameAutoCompleteInput;  //자동완성 인풋
    public TransferMarketFilterName m_NameAutoCompleteBox;  //자동완성 리스트 박스
    //나이제한 설정
    public UIInput      AgeMinValInput;         //최소나이
    public UIInput      AgeMaxValInput;         //최대나이
    public TwoThumbSilder m_AgeTTSlider;        //나이 두개 조절 가능한 슬라이더
    //등급 설정
    public UIInput      GradeMinValInput;       //최소 등급
    public UIInput      GradeMaxValInput;       //최대 등급
    public TwoThumbSilder   m_GradeTTSlider;    //등급 두개 조절 가능한 슬라이더
    //포지션 설정
    public TransferMarketFilterPosition m_PositionData;
    //국가 설정
    public UIOnOffButton NationOnOffButton;
    public UILabel      NationOnOffHelpLabel;
    public GameObject   gobNationSelect;
    public TextureFromBundle    NationFlagtex;
    public UILabel      NationButtonNameLabel;
    public NationPopup  m_NationPopup;
    /// <summary>
    /// Nation picked in the popup; used in RecvNationSetting for its index, name and flag.
    /// </summary>
    private hdNation    m_CurrNation;
    /// <summary>
    /// Nation index sent as m_protoNation; 0 means no nation filter, and NationOnOffSwitch resets
    /// it to 0 when the toggle turns off.
    /// </summary>
    private ushort      m_CurrNationIndex;
    //바이아웃 시간 설정
    public UIOnOffButton EndTimeOnOffButton;
    public UILabel      EndTimeOnOffHelpLabel;
    //친구 설정
    public UIOnOffButton FriendsOnOffButton;
    public UILabel      FriendsOnOffHelpLabel;
    public GameObject   gobFriendFilterBlock;


    /// <summary>
    /// Names found by the last FilterLicensePlayer run; cleared at the start of each run and
    /// replaced at the end by a duplicate-free copy.
    /// </summary>
    public System.Collections.Generic.List<string> m_listFilteringPlayerNameData = new System.Collections.Generic.List<string>();

	void Start () 
    {
        // Slider ranges are set and stepped before any saved or default values are applied, so
        // later SetSliderValue calls work inside 15-45 and 1 to playerMaxGrade.
        m_AgeTTSlider.fMaxVal = m_con_nAgeMax;
        m_AgeTTSlider.fMinVal = m_con_nAgeMin;
        m_AgeTTSlider.StepUpdate();

        m_GradeTTSlider.fMaxVal = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("playerMaxGrade");
        m_GradeTTSlider.fMinVal = m_con_nGradeMin;
        m_GradeTTSlider.StepUpdate();

        // LoadFilterData returns false when nothing is stored, the stored object is empty or its
        // position data is empty; Initialize then fills in defaults.
        if (!LoadFilterData())
        {
            Initialize();
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    /// <summary>
    /// Function Name   : Initialize
    /// Comment         : 초기 설정 
    /// </summary>
    public void Initialize()
    {
        //추정가 설정
        m_lBettingMoneyMinVal               = m_con_nBettingMoneyMin;
        m_lBettingMoneyMaxVal               = m_con_nBettingMoneyMax;
        // Text is written before the change handlers run because those handlers parse the input
        // text, not the fields.
        BettingMoneyMinValInput.text        = m_con_nBettingMoneyMin.ToString();
        BettingMoneyMaxValInput.text        = m_con_nBettingMoneyMax.ToString();
        // Min is checked before max: min 0 is within the max field already set to 999999999999,
        // and that max is not below 0, so both stay as written; the handlers also fill the
        // comma-grouped labels.
        BettingMoneyMinInputChange();
        BettingMoneyMaxInputChange();
        //선수명 설정
        NameInput.text                      = string.Empty;
        //등급 설정
        GradeMaxValInput.text               = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("playerMaxGrade").ToString();
        GradeMinValInput.text               = m_con_nGradeMin.ToString();
        // The slider takes the max first, then the min, matching the two text fields written just
        // above.
        m_GradeTTSlider.SetSliderValue((int)utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("playerMaxGrade"), m_con_nGradeMin);
        //나이제한 설정
        AgeMaxValInput.text                 = m_con_nAgeMax.ToString();
        AgeMinValInput.text                 = m_con_nAgeMin.ToString();
        m_AgeTTSlider.SetSliderValue(m_con_nAgeMax, m_con_nAgeMin);
        //포지션 설정
        m_PositionData.ResetUI();
        //국가 설정
        m_CurrNationIndex                   = 0;
        // The index is 0, so no nation is filtered, yet the flag and label still show the default
        // nation, which NationOnOffSwitch adopts if the toggle is later turned on.
        NationFlagtex.SetTextureRuntime(UIDefineInfo.GetNation(m_con_nNationDefault));
        NationButtonNameLabel.text          = UIDefineInfo.GetNationFullEnglishName(m_con_nNationDefault);
        // Each switch handler reads its button's IsOnOff, so it is called right after PositClick
        // sets the state; all three options start off here.
        NationOnOffButton.PositClick(false);
        NationOnOffSwitch();
        //바이아웃 시간 설정
        EndTimeOnOffButton.PositClick(false);
        EndTimeOnOffSwitch();
        //친구 설정
        FriendsOnOffButton.PositClick(false);
        FriendsOnOffSwitch();
    }

    /// <summary>
    /// Function Name   : FilterClose
    /// Comment         : 화면 종료 시 작업
    /// </summary>
    public void FilterClose()
    {
        // The popup is created lazily by NationPopupOpen and may still be null, so each object is
        // hidden only if it exists.
        if (null != m_NationPopup)
            m_NationPopup.gameObject.SetActive(false);
        if (null != m_NameAutoCompleteBox)
            m_NameAutoCompleteBox.gameObject.SetActive(false);
    }

    /// <summary>
    /// Function Name   : BettingMoneyMinInput
    /// Comment         : 최소추정가 설정
    /// </summary>
    public void BettingMoneyMinInput()
    {

    }

    /// <summary>
    /// Function Name   : BettingMoneyMinInputClick
    /// Comment         : 최소추정가 인풋창 포커스 잡혔을때 처리
    /// </summary>
    public void BettingMoneyMinInputClick()
    {
        
    }

    /// <summary>
    /// Function Name   : BettingMoneyMinInputChange
    /// Comment         : 최소추정가 인풋창 값 변경시 검사 처리
    /// </summary>
    public void BettingMoneyMinInputChange()
    {
        // Non-digits are stripped, so "1,500" and "1500won" both become 1500; an empty or
        // digit-free text gives 0, and a digit run past the long range makes Convert.ToInt64
        // throw.
        string inputMinstring = BettingMoneyMinValInput.text;

        if(inputMinstring.Length > 0)
        {
            inputMinstring = Regex.Replace(inputMinstring, @"\D", string.Empty);
            
            m_lBettingMoneyMinVal = inputMinstring.Length > 0 ? System.Convert.ToInt64(inputMinstring) : 0;
        }
        else
        {
            m_lBettingMoneyMinVal = 0;
        }

        // The min is capped at the current max field: with max 1000, an input of 5000 becomes
        // 1000.
        if (m_lBettingMoneyMinVal < 0)
        {
            m_lBettingMoneyMinVal = 0;
        }
        else if (m_lBettingMoneyMinVal > m_lBettingMoneyMaxVal)
        {
            m_lBettingMoneyMinVal = m_lBettingMoneyMaxVal;
        }

        // The plain number goes back into the input and a grouped form into the label: 1500 shows
        // as "1,500", and 0 shows as "0" because of the trailing 0 in the format.
        BettingMoneyMinValInput.text = m_lBettingMoneyMinVal.ToString();
        BettingMoneyMinValLabel.text = m_lBettingMoneyMinVal.ToString("###,##0");
        
    }

    /// <summary>
    /// Function Name   : BettingMoneyMaxInput
    /// Comment         : 최대추정가 설정
    /// </summary>
    public void BettingMoneyMaxInput()
    {

    }

    /// <summary>
    /// Function Name   : BettingMoneyMaxInputClick
    /// Comment         : 최대추정가 인풋창 포커스 잡혔을때 처리
    /// </summary>
    public void BettingMoneyMaxInputClick()
    {

    }

    /// <summary>
    /// Function Name   : BettingMoneyMaxInputChange
    /// Comment         : 최대추정가 인풋창 값 변경시 검사 처리
    /// </summary>
    public void BettingMoneyMaxInputChange()
    {
        // Parsed the same way as the min: digits only, with empty or digit-free text giving 0.
        string inputMaxstring = BettingMoneyMaxValInput.text;
        if (inputMaxstring.Length > 0)
        {
            inputMaxstring = Regex.Replace(inputMaxstring, @"\D", string.Empty);

            m_lBettingMoneyMaxVal = inputMaxstring.Length > 0 ? System.Convert.ToInt64(inputMaxstring) : 0;
        }
        else
        {
            m_lBettingMoneyMaxVal = 0;
        }

        if (m_lBettingMoneyMinVal >= m_con_nBettingMoneyMax)
        {
            m_lBettingMoneyMaxVal = 0;
        }
        else if(m_lBettingMoneyMaxVal < m_lBettingMoneyMinVal)
        {
            m_lBettingMoneyMaxVal = m_lBettingMoneyMinVal;
        }
        
        BettingMoneyMaxValInput.text = m_lBettingMoneyMaxVal.ToString();
        // The label shows the grouped form, for example 1234567 as "1,234,567".
        BettingMoneyMaxValLabel.text = m_lBettingMoneyMaxVal.ToString("###,##0");
        
    }

    /// <summary>
    /// Function Name   : PlayerNameInput
    /// Comment         : 선수명 설정
    /// </summary>
    public void PlayerNameInput()
    {
        // The visible field and the autocomplete field are mirrored so both hold the same text; an
        // empty name returns without a search and leaves the previous result list in place.
        NameAutoCompleteInput.text = NameInput.text;

        if (NameInput.text.Length <= 0)
        {
            return;
        }

        // The typed text is passed as a regular expression and matched against every
        // license-player name in the coroutine.
        StartCoroutine(FilterLicensePlayer(NameInput.text));

        NameAutoCompleteInput.text = NameInput.text;
    }

    /// <summary>
    /// Function Name   : PlayerNameAutoCompleteInput
    /// Comment         : 자동완성 인풋 입력시 처리
    /// </summary>
    public void PlayerNameAutoCompleteInput()
    {

        // Mirrors PlayerNameInput in the other direction; the search then uses the autocomplete
        // text, which now equals NameInput.
        NameInput.text = NameAutoCompleteInput.text;

        if (NameInput.text.Length <= 0)
        {
            return;
        }
        
        StartCoroutine(FilterLicensePlayer(NameAutoCompleteInput.text));
    }

    /// <summary>
    /// Function Name   : AgeMinInput
    /// Comment         : 최소나이 입력시 처리
    /// </summary>
    public void AgeMinInput()
    {
        // The max is read from its text field, which has to hold a plain number, since
        // Convert.ToInt32 throws on any other text.
        appLog.Log("AgeMinInput" + AgeMaxValInput.text);
 
        int nMaxVal = System.Convert.ToInt32(AgeMaxValInput.text);         //최대나이
        // Starts at 15, so an empty or digit-free entry falls back to the youngest age.
        int nMinVal = m_con_nAgeMin;                                       //최소나이

        string strMinVal = AgeMinValInput.text;     //최소나이 입력값

        if (strMinVal.Length > 0)
        {
            strMinVal = Regex.Replace(strMinVal, @"\D", string.Empty);
            appLog.Log("strMinVal:" + strMinVal);
            if (strMinVal.Length > 0)
            {
                nMinVal = System.Convert.ToInt32(strMinVal);
            }
        }

        // Clamps the min to 15..max: with max 30, an input of 10 becomes 15 and an input of 40
        // becomes 30.
        if (nMinVal < m_con_nAgeMin) nMinVal = m_con_nAgeMin;
        else if (nMaxVal < nMinVal) nMinVal = nMaxVal;

        // Slider and text are both updated so they agree; the slider takes the max first.
        m_AgeTTSlider.SetSliderValue(nMaxVal, nMinVal);

        AgeMinValInput.text = nMinVal.ToString();
    }

    /// <summary>
    /// Function Name   : AgeMaxInput
    /// Comment         : 최대나이 입력시 처리
    /// </summary>
    public void AgeMaxInput()
    {
        appLog.Log("AgeMaxInput");
        // Starts at 45, so an empty or digit-free entry falls back to the oldest age.
        int nMaxVal = m_con_nAgeMax;                                       //최대나이
        string strMaxVal = AgeMaxValInput.text;     //최대나이 입력값

        if(strMaxVal.Length > 0)
        {
            strMaxVal = Regex.Replace(strMaxVal, @"\D", string.Empty);

            if (strMaxVal.Length > 0)
            {
                nMaxVal = System.Convert.ToInt32(strMaxVal);
            }
        }
        

        // The min is parsed from its text as it stands, so that field has to already hold a whole
        // number.
        int nMinVal = System.Convert.ToInt32(AgeMinValInput.text);         //최소나이

        // Clamps the max to min..45: with min 20, an input of 50 becomes 45 and an input of 18
        // becomes 20.
        if (nMaxVal > m_con_nAgeMax) nMaxVal = m_con_nAgeMax;
        else if (nMaxVal < nMinVal) nMaxVal = nMinVal;

        m_AgeTTSlider.SetSliderValue(nMaxVal, nMinVal);

        AgeMaxValInput.text = nMaxVal.ToString();
    }

    /// <summary>
    /// Function Name   : AgeMaxSliderInput
    /// Comment         : 슬라이더 조절시 최대나이 텍스트 처리
    /// </summary>
    /// <param name="val"></param>
    public void AgeMaxSliderInput(object val)
    {
        // Slider callback that writes the reported value into the text with no clamping;
        // AgeMinInput, AgeMaxInput and SaveFilterData later parse whatever it wrote.
        AgeMaxValInput.text = val.ToString();
    }

    /// <summary>
    /// Function Name   : AgeMinSliderInput
    /// Comment         : 슬라이더 조절시 최소나이 텍스트 처리
    /// </summary>
    /// <param name="val"></param>
    public void AgeMinSliderInput(object val)
    {
        // The text is later parsed with Convert.ToInt32 and Convert.ToByte, so the value's
        // ToString has to be a whole number.
        AgeMinValInput.text = val.ToString();
    }


    /// <summary>
    /// Function Name   : GradeMinInput
    /// Comment         : 최소 등급 입력했을때 처리
    /// </summary>
    public void GradeMinInput()
    {
        // Same scheme as AgeMinInput with grade bounds: the min is held within 1..current max, so
        // max 5 with an input of 9 gives 5, and empty input gives 1.
        appLog.Log("GradeMinInput" + GradeMaxValInput.text);
        int nMaxVal = System.Convert.ToInt32(GradeMaxValInput.text);         //최대등급
        int nMinVal = m_con_nGradeMin;                                       //최소등급

        string strMinVal = GradeMinValInput.text;     //최소등급 입력값

        if (strMinVal.Length > 0)
        {
            strMinVal = Regex.Replace(strMinVal, @"\D", string.Empty);

            if (strMinVal.Length > 0)
            {
                nMinVal = System.Convert.ToInt32(strMinVal);
            }
        }

        if (nMinVal < m_con_nGradeMin) nMinVal = m_con_nGradeMin;
        else if (nMaxVal < nMinVal) nMinVal = nMaxVal;

        m_GradeTTSlider.SetSliderValue(nMaxVal, nMinVal);

        GradeMinValInput.text = nMinVal.ToString();

    }

    /// <summary>
    /// Function Name   : GradeMaxInput
    /// Comment         : 최대 등급 입력했을때 처리
    /// </summary>
    public void GradeMaxInput()
    {
        appLog.Log("GradeMaxInput");

        // The upper limit comes from the playerMaxGrade config value rather than a constant, and
        // it is also the fallback for empty input.
        int nMaxGrade = System.Convert.ToInt32(utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("playerMaxGrade"));

        int nMaxVal = nMaxGrade;                                       //최대등급
        string strMaxVal = GradeMaxValInput.text;     //최대등급 입력값

        if(strMaxVal.Length > 0)
        {

            strMaxVal = Regex.Replace(strMaxVal, @"\D", string.Empty);

            if (strMaxVal.Length > 0)
            {
                nMaxVal = System.Convert.ToInt32(strMaxVal);
            }
        }

        int nMinVal = System.Convert.ToInt32(GradeMinValInput.text);         //최소등급

        // Clamps to min..playerMaxGrade: with a limit of 8 and min 3, an input of 12 gives 8 and
        // an input of 2 gives 3.
        if (nMaxVal > nMaxGrade) nMaxVal = nMaxGrade;
        else if (nMaxVal < nMinVal) nMaxVal = nMinVal;

        m_GradeTTSlider.SetSliderValue(nMaxVal, nMinVal);

        GradeMaxValInput.text = nMaxVal.ToString();
    }

    /// <summary>
    /// Function Name   : GradeMaxSliderInput
    /// Comment         : 슬라이더 조절시 최대등급 텍스트 처리
    /// </summary>
    /// <param name="val"></param>
    public void GradeMaxSliderInput(object val)
    {
        // Slider callback; the value is copied as text without clamping.
        GradeMaxValInput.text = val.ToString();
    }


    /// <summary>
    /// Function Name   : GradeMinSliderInput
    /// Comment         : 슬라이더 조절시 최소등급 텍스트 처리
    /// </summary>
    /// <param name="val"></param>
    public void GradeMinSliderInput(object val)
    {
        // The grade min text is parsed with Convert.ToInt32 by GradeMaxInput, SaveFilterData and
        // SetConvertGeneralToJsonData.
        GradeMinValInput.text = val.ToString();
    }

    /// <summary>
    /// Function Name   : NationOnOffSwitch
    /// Comment         : 국가 옵션 버튼 On Off 시 처리
    /// </summary>
    public void NationOnOffSwitch()
    {
        // When on, the help label is hidden and the nation selector is shown; when off, the
        // reverse.
        appLog.Log("NationOnOffSwitch" + (NationOnOffButton.IsOnOff ? "On" : "Off"));

        if (NationOnOffButton.IsOnOff)
        {
            NationOnOffHelpLabel.gameObject.SetActive(false);
            gobNationSelect.SetActive(true);

            // A zero index means nothing was chosen, so turning on adopts the default nation and
            // redraws its flag and name; a nonzero index, such as one set by LoadFilterData before
            // calling here, is kept.
            if(0 == m_CurrNationIndex)
            {
                m_CurrNationIndex = m_con_nNationDefault;
                NationFlagtex.SetTextureRuntime(UIDefineInfo.GetNation(m_con_nNationDefault));
                NationButtonNameLabel.text = UIDefineInfo.GetNationFullEnglishName(m_con_nNationDefault);
            }
        }
        else
        {
            NationOnOffHelpLabel.gameObject.SetActive(true);
            gobNationSelect.SetActive(false);
            // Turning off clears the index, so SaveFilterData stores 0 as m_protoNation while the
            // last flag and name stay on the hidden selector.
            m_CurrNationIndex = 0;
        }           
    }

    /// <summary>
    /// Function Name   : EndTimeOnOffSwitch
    /// Comment         : 남은시간 설정 옵션 On Off 시 처리
    /// </summary>
    public void EndTimeOnOffSwitch()
    {
        appLog.Log("EndTimeOnOffSwitch" + (EndTimeOnOffButton.IsOnOff ? "On" : "Off"));

        // Only the help label colour changes here; SaveFilterData reads the button state directly
        // for m_byEndDateCheck.
        if (EndTimeOnOffButton.IsOnOff)
        {
            EndTimeOnOffHelpLabel.color = Color.white;           
        }
        else
        {
			EndTimeOnOffHelpLabel.color = Color.gray;    
        }     
    }


    /// <summary>
    /// Function Name   : FriendsOnOffSwitch
    /// Comment         : 선수, 프로필 공개 설정
    /// </summary>
    public void FriendsOnOffSwitch()
    {
        appLog.Log("FriendsOnOffSwitch" + (FriendsOnOffButton.IsOnOff ? "On" : "Off"));

        // Turning on moves the drag collider's centre z to -50 and the button collider's to -51;
        // turning off moves them to -1 and -5. In both states the button's collider centre sits at
        // a lower z than the drag collider's.
        if (FriendsOnOffButton.IsOnOff)
        {
            Vector3 vCenter = DragBoxCollider.center;
            vCenter.z = -50f;
            DragBoxCollider.center = vCenter;

            vCenter             = FriendsOnOffButton.GetComponent<BoxCollider>().center;
            vCenter.z           = -51f;
            FriendsOnOffButton.GetComponent<BoxCollider>().center = vCenter;

            // The block object is shown only while the option is on; in that state
            // SetConvertGeneralToJsonData also clears every other criterion from the request.
            gobFriendFilterBlock.SetActive(true);
			FriendsOnOffHelpLabel.color = Color.white;             
        }
        else
        {
            Vector3 vCenter = DragBoxCollider.center;
            vCenter.z = -1f;
            DragBoxCollider.center = vCenter;

            vCenter             = FriendsOnOffButton.GetComponent<BoxCollider>().center;
            vCenter.z           = -5f;
            FriendsOnOffButton.GetComponent<BoxCollider>().center = vCenter;

			gobFriendFilterBlock.SetActive(false);
			FriendsOnOffHelpLabel.color = Color.gray;    
        }     
    }

    /// <summary>
    /// Function Name   : NationPopupOpen
    /// Comment         : 국가 목록 보여주기
    /// </summary>
    public void NationPopupOpen()
    {
        appLog.Log("NationPopupOpen");
        // The popup is built on first use from the Prefabs/pnl_NationPopup resource as a child of
        // this panel's parent and kept afterwards; later calls only reactivate it.
        if(null == m_NationPopup)
        {
            m_NationPopup = NGUITools.AddChild(gameObject.transform.parent.gameObject, Resources.Load("Prefabs/pnl_NationPopup") as GameObject).GetComponent<NationPopup>();
            // The popup is given this object and the name of RecvNationSetting, the handler here
            // that takes the chosen hdNation.
            m_NationPopup.gobEventTarget    = gameObject;
            m_NationPopup.strMethodName     = "RecvNationSetting";
            m_NationPopup.transform.localPosition = new Vector3(0, 0, -150f);
        }
        else
        {
            m_NationPopup.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Function Name   : RecvNationSetting
    /// Comment         : 국가 목록 선택했을때 처리
    /// </summary>
    /// <param name="Value"></param>
    public void RecvNationSetting(object Value)
    {
        // Value has to be an hdNation or the cast throws; GetIndex supplies the index that
        // SaveFilterData sends, and the name and flag come from the same record. The toggle state
        // is not changed here.
        m_CurrNation            = (hdNation)Value;
        m_CurrNationIndex       = m_CurrNation.GetIndex();
        appLog.Log("RecvNationSetting" + m_CurrNation.m_strNationName);
        NationButtonNameLabel.text = m_CurrNation.m_strNationName;
        NationFlagtex.SetTextureRuntime(m_CurrNation.m_strFlagImg);
    }

    /// <summary>
    /// Function Name   : RecvNameSetting
    /// Comment         : 선수명 선택시 처리
    /// </summary>
    /// <param name="Value"></param>
    public void RecvNameSetting(object Value)
    {
        appLog.Log("RecvNameSetting" + Value);
        // Copies the chosen name into NameInput only; the autocomplete input is not touched here.
        NameInput.text = Value.ToString();
    }

    /// <summary>
    /// Function Name   : SaveFilterData
    /// Comment         : 필터데이터 저장 후 리턴.
    /// </summary>
    /// <returns>currFilter</returns>
    public T_stTradeMarket_ListFilter_Json SaveFilterData()
    {
        // Money is read back from the inputs with commas removed; Convert.ToInt64 throws if the
        // text is empty or holds other non-digits.
        T_stTradeMarket_ListFilter_Json currFilter = new T_stTradeMarket_ListFilter_Json();
        if (null == currFilter) return null;


        m_lBettingMoneyMinVal = System.Convert.ToInt64(BettingMoneyMinValInput.text.Replace(",", string.Empty));
        m_lBettingMoneyMaxVal = System.Convert.ToInt64(BettingMoneyMaxValInput.text.Replace(",", string.Empty));

        //추정가 설정
        currFilter.m_n64MinBettingMoney = m_lBettingMoneyMinVal;
        currFilter.m_n64MaxBettingMoney = m_lBettingMoneyMaxVal;
        // The change handlers then re-clamp both fields and redraw the inputs and labels.
        BettingMoneyMinInputChange();
        BettingMoneyMaxInputChange();
        //선수명 설정
        currFilter.m_strPlayerName              = NameInput.text;
        //선수등급 설정
        int nMaxGrade                           = System.Convert.ToInt32(GradeMaxValInput.text);
        int nMinGrade                           = System.Convert.ToInt32(GradeMinValInput.text);

        // Grades become an ability-average range: the min grade's m_nMinAvg is the lower bound and
        // the max grade's m_nMaxAvg the upper, both cast to byte, with GetData keyed by the grade
        // number as a ushort.
        dataLinkBase dbTable                    = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_PlayerGrade);
        hdPlayerGrade gradeVal                  = (hdPlayerGrade)dbTable.GetData((ushort)nMinGrade);
        currFilter.m_bMinAbilAvg                = (byte)gradeVal.m_nMinAvg;
        gradeVal                                = (hdPlayerGrade)dbTable.GetData((ushort)nMaxGrade);
        currFilter.m_bMaxAbilAvg                = (byte)gradeVal.m_nMaxAvg;
        //선수 나이 설정
        currFilter.m_byMaxAge                   = System.Convert.ToByte(AgeMaxValInput.text);
        // Convert.ToByte accepts only whole-number text from 0 to 255; the age handlers keep these
        // fields within 15-45.
        currFilter.m_byMinAge                   = System.Convert.ToByte(AgeMinValInput.text);
        //포지션 설정
        foreach (GameObject trSelectItem in m_PositionData.listGobPositionSelectItem)
        {
            // Each selected position item is named after its ePositionPlayer number. A name
            // that is not a number throws here.
            switch (System.Convert.ToByte(trSelectItem.name))
            {
                // Only positions present in the selection list are set to 1; the rest keep the
                // value a new filter starts with.
                case (byte)ePositionPlayer.POS_GK : { currFilter.m_stPosition.m_POS_GK  = 1; } break;
                case (byte)ePositionPlayer.POS_DL : { currFilter.m_stPosition.m_POS_DL  = 1; } break;
                case (byte)ePositionPlayer.POS_DC : { currFilter.m_stPosition.m_POS_DC  = 1; } break;
                case (byte)ePositionPlayer.POS_DR : { currFilter.m_stPosition.m_POS_DR  = 1; } break;
                case (byte)ePositionPlayer.POS_WBL: { currFilter.m_stPosition.m_POS_WBL = 1; } break;
                case (byte)ePositionPlayer.POS_DMC: { currFilter.m_stPosition.m_POS_DMC = 1; } break;
                case (byte)ePositionPlayer.POS_WBR: { currFilter.m_stPosition.m_POS_WBR = 1; } break;
                case (byte)ePositionPlayer.POS_ML : { currFilter.m_stPosition.m_POS_ML  = 1; } break;
                case (byte)ePositionPlayer.POS_MC : { currFilter.m_stPosition.m_POS_MC  = 1; } break;
                case (byte)ePositionPlayer.POS_MR : { currFilter.m_stPosition.m_POS_MR  = 1; } break;
                case (byte)ePositionPlayer.POS_AML: { currFilter.m_stPosition.m_POS_AML = 1; } break;
                case (byte)ePositionPlayer.POS_AMC: { currFilter.m_stPosition.m_POS_AMC = 1; } break;
                case (byte)ePositionPlayer.POS_AMR: { currFilter.m_stPosition.m_POS_AMR = 1; } break;
                case (byte)ePositionPlayer.POS_WFL: { currFilter.m_stPosition.m_POS_WFL = 1; } break;
                case (byte)ePositionPlayer.POS_ST : { currFilter.m_stPosition.m_POS_ST  = 1; } break;
                case (byte)ePositionPlayer.POS_WFR: { currFilter.m_stPosition.m_POS_WFR = 1; } break;
            }
        }

        //국가 설정(이미 함수로 정해져 있음.)
        currFilter.m_protoNation                = m_CurrNationIndex;
        //남은시간 설정 옵션(0이면 설정 되지 않음, 1이면 설정된 상태)
        currFilter.m_byEndDateCheck             = System.Convert.ToByte(EndTimeOnOffButton.IsOnOff ? 1 : 0);
        //선수, 프로필 공개 설정
        currFilter.m_byFriendOption           = System.Convert.ToByte(FriendsOnOffButton.IsOnOff ? 1 : 0);

        // The JSON is stored under the TransferMarketFilter config key that LoadFilterData reads
        // on the next Start, so the field names written here are the keys it looks up.
        string jsonFilter                       = LitJson.JsonMapper.ToJson(currFilter);
        appLog.Log(jsonFilter);
        appConfig.SetConfig(appConfig.E_ConfigType.TransferMarketFilter, jsonFilter);

        return currFilter;
    }

    /// <summary>
    /// Function Name   : LoadFilterData
    /// Comment         : 저장된 필터데이터로 화면 로드 
    /// </summary>
    /// <returns>true / false</returns>
    private bool LoadFilterData()
    {
        T_stTradeMarket_ListFilter loadFilter = new T_stTradeMarket_ListFilter();
        //저장된 값 읽어 오기.
        string strData = appConfig.GetConfig(appConfig.E_ConfigType.TransferMarketFilter);
        // An empty stored string means nothing was saved; returning false makes Start run
        // Initialize.
        if (strData.Equals(string.Empty))
        {
            appLog.Log("리스트에 넣기");
            return false;
        }

        appLog.Log(strData);
        LitJson.JsonData objJson = LitJson.JsonMapper.ToObject(strData);

        // A parsed object with no members is treated the same way.
        if (objJson.Count <= 0)
        {
            appLog.Log("이상함");
            return false;
        }
        appLog.Log(objJson.ToString());
        // Price values are written into the inputs and passed through the change handlers, which
        // clamp them and format the labels exactly as for typed input.
        m_lBettingMoneyMinVal               = System.Convert.ToInt64(objJson["m_n64MinBettingMoney"].ToString());
        m_lBettingMoneyMaxVal               = System.Convert.ToInt64(objJson["m_n64MaxBettingMoney"].ToString());
        BettingMoneyMinValInput.text        = m_lBettingMoneyMinVal.ToString();
        BettingMoneyMaxValInput.text        = m_lBettingMoneyMaxVal.ToString();
        BettingMoneyMinInputChange();
        BettingMoneyMaxInputChange();

        // Grades are recovered from the saved ability averages through
        // PlayerFunction.GetPlayerGrade, with 1.0 added to the min average before the lookup.
        int nMaxGrade = PlayerFunction.GetPlayerGrade(System.Convert.ToSingle(double.Parse(objJson["m_bMaxAbilAvg"].ToString())));
        int nMinGrade = PlayerFunction.GetPlayerGrade(System.Convert.ToSingle(double.Parse(objJson["m_bMinAbilAvg"].ToString())) + 1.0f);

        GradeMaxValInput.text               = nMaxGrade.ToString();
        GradeMinValInput.text               = nMinGrade.ToString();
        m_GradeTTSlider.SetSliderValue(nMaxGrade, nMinGrade);

        // Ages are restored as text and then parsed for the slider, so the saved values have to be
        // whole numbers.
        AgeMaxValInput.text                 = objJson["m_byMaxAge"].ToString();
        AgeMinValInput.text                 = objJson["m_byMinAge"].ToString();
        int nMaxAge                         = System.Convert.ToInt32(AgeMaxValInput.text);
        int nMinAge                         = System.Convert.ToInt32(AgeMinValInput.text);
        m_AgeTTSlider.SetSliderValue(nMaxAge, nMinAge);
        appLog.Log(objJson["m_stPosition"].ToString());
        // The nested position object is serialized back to JSON and parsed again so its members
        // can be read by name.
        LitJson.JsonData POSInfo = LitJson.JsonMapper.ToObject(objJson["m_stPosition"].ToJson());
        appLog.Log(POSInfo["m_POS_GK"].ToString());
        // Returning false here leaves the price, grade and age fields already set above, but Start
        // then runs Initialize, which overwrites them with defaults.
        if(POSInfo.Count <= 0)
        {
            appLog.Log("이상함");
            return false;
        }
        // Each saved flag of 1 checks the matching position through SetCheckData; any other value
        // leaves that position as it is.
        if (System.Convert.ToByte(POSInfo["m_POS_GK"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_GK);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_DL"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_DL);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_DC"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_DC);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_DR"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_DR);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_WBL"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_WBL);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_DMC"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_DMC);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_WBR"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_WBR);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_ML"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_ML);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_MC"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_MC);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_MR"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_MR);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_AML"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_AML);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_AMC"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_AMC);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_AMR"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_AMR);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_WFL"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_WFL);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_ST"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_ST);
        }
        if (System.Convert.ToByte(POSInfo["m_POS_WFR"].ToString()) == 1)
        {
            m_PositionData.SetCheckData((byte)ePositionPlayer.POS_WFR);
        }

        // A nonzero saved nation goes into m_CurrNationIndex before the toggle is switched on, so
        // NationOnOffSwitch keeps it instead of adopting the default; its flag and English name
        // are then drawn.
        int nNation = System.Convert.ToInt32(objJson["m_protoNation"].ToString());
        if(0 != nNation)
        {
            m_CurrNationIndex = (ushort)nNation;
            NationOnOffButton.PositClick(true);
            NationOnOffSwitch();
            NationFlagtex.SetTextureRuntime(UIDefineInfo.GetNation(nNation));
            NationButtonNameLabel.text = UIDefineInfo.GetNationFullEnglishName(nNation);
        }
        else
        {
            // With no saved nation the index stays 0, and the default nation's flag and name are
            // shown behind the off toggle.
            m_CurrNationIndex = 0;

            NationFlagtex.SetTextureRuntime(UIDefineInfo.GetNation(m_con_nNationDefault));
            NationButtonNameLabel.text = UIDefineInfo.GetNationFullEnglishName(m_con_nNationDefault);
            
            NationOnOffButton.PositClick(false);
            NationOnOffSwitch();
        }

        // Only a stored 1 turns the end-time option on; any other byte turns it off.
        byte nEndDateCheck                  = System.Convert.ToByte(objJson["m_byEndDateCheck"].ToString());
        if(1 == nEndDateCheck)
        {
            EndTimeOnOffButton.PositClick(true);
            EndTimeOnOffSwitch();
        }
        else
        {
            EndTimeOnOffButton.PositClick(false);
            EndTimeOnOffSwitch();
        }

        // Restored the same way; FriendsOnOffSwitch also moves the colliders and shows or hides
        // the block object.
        byte nFriendOption                  = System.Convert.ToByte(objJson["m_byFriendOption"].ToString());
        if(1 == nFriendOption)
        {
            FriendsOnOffButton.PositClick(true);
            FriendsOnOffSwitch();
        }
        else
        {
            FriendsOnOffButton.PositClick(false);
            FriendsOnOffSwitch();
        }

        return true;
    }

    /// <summary>
    /// Function Name   : FilterLicensePlayer
    /// Comment         : LicensePlayer 테이블에서 선수명으로 검색한다.
    /// </summary>
    /// <param   : strPlayerName(선수명)
    /// <returns: list자료구조</returns>
    private IEnumerator FilterLicensePlayer(string strPlayerName = "")
    {
        //최대 지연 시간은 5초 
        appMgr.appNetMgr.Instance.OnShowNetworkLoading(true,true, 5.0f);

        // Results are rebuilt on every call, so a new search discards the previous list; the
        // loading indicator shown just above has a 5-second limit and is hidden once the list is
        // built.
        m_listFilteringPlayerNameData.Clear();

        dataLinkBase    pTableLicensePlayerData = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_LicensePlayer);

        // The scan yields a frame each time nCount passes 1000: it reaches 1001 after that many
        // names, the next name triggers the yield and resets it to 0 before counting itself, so
        // the coroutine pauses once per 1001 names.
        int nCount = 0;
        foreach (hdLicensePlayer pData in pTableLicensePlayerData.GetLinked())
        {
            if (nCount > 1000)
            {
                yield return null;
                nCount = 0;
            }

            nCount++;

            // IgnorePatternWhitespace drops unescaped spaces from the pattern, so "ab c" matches a
            // name containing "abc", and IgnoreCase lets "AB" match "ab"; a match anywhere in the
            // name counts.
            if (Regex.IsMatch(pData.m_strPlayerName, strPlayerName, RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase))
            {
                m_listFilteringPlayerNameData.Add(pData.m_strPlayerName);
            }
        }

        // Duplicate names are removed by passing the list through a HashSet; the order of the
        // resulting list is not guaranteed.
        m_listFilteringPlayerNameData = new System.Collections.Generic.List<string>(new System.Collections.Generic.HashSet<string>(m_listFilteringPlayerNameData));

        // The autocomplete box is shown and refreshed only after the whole table has been scanned.
        m_NameAutoCompleteBox.gameObject.SetActive(true);
        m_NameAutoCompleteBox.SetData();

        appMgr.appNetMgr.Instance.OnHideNetworkLoading();
    }

    /// <summary>
    /// Function Name   : SendFilterData
    /// Comment         : 필터에서 설정한 데이터로 마켓정보 보여주기.
    /// </summary>
    public void SendFilterData()
    {
        CPT_TRADE_MARKET_UB_RQ_LIST packet = new CPT_TRADE_MARKET_UB_RQ_LIST();
        if (packet == null) return;
        // SaveFilterData both stores the filter and returns it; the returned JSON-form filter is
        // then converted into the packet's filter, where full ranges become zeros.
        SetConvertGeneralToJsonData(SaveFilterData(), ref packet.m_stFilter);
        // The transfer-market data object is taken from the data house at table key
        // eTable_TransferMarket, index 0; without it the request is dropped after logging,
        // although the filter has already been saved.
        appCommon.appDataTransferMarket pDatatransfer = (appCommon.appDataTransferMarket)netCommon.theManagerThirdParty.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TransferMarket, 0);

        if (pDatatransfer == null)
        {
            appLog.LogError("appDataTransferMarket 데이터 없습니다.");
            return;
        }
        // Old list data is cleared, and the list's sort arrows and UI are reset before the request
        // goes out.
        pDatatransfer.ClearNormalData();


        appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.SortArrowInit();
        appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.UpdateUI(true);

        // The stored filter is set to descending sort; the request asks for page 1 with 20
        // entries, and the list's selected page is reset to 1 to match.
        pDatatransfer.m_pFilter                 = packet.m_stFilter;
		pDatatransfer.m_pFilter.m_eSortOption   = contentsBase.eSortOption.eSortOption_DESC;
        packet.m_nPageNum                       = 1;
        appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.m_nSelectPage = 1;
        packet.m_nPageSize                      = 20;
        // m_keyRoute carries the logged-in user's serial.
        packet.m_keyRoute                       = appMgr.appDataMgr.Instance.m_pLoginData.m_serialUser;

        // A loading page with a 5-second limit is shown, the packet goes to the lobby server, and
        // the market screen's FilterTimeLimit runs last.
        UIDefineInfo.AddLoadingPage(5.0f);

        appCommon.theAppMain.Instance.m_client.Send2Server(packet, netCommon.SERVER_TYPE.SERVER_Lobby);

        appMgr.appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().FilterTimeLimit();
    }

    private T_stTradeMarket_ListFilter_Json SetConvertJsonToGeneralData(T_stTradeMarket_ListFilter stFilter)
    {
        T_stTradeMarket_ListFilter_Json stFilterJson = new T_stTradeMarket_ListFilter_Json();
        stFilterJson.m_byBuyOutCheck                  = stFilter.m_byBuyOutCheck;
        stFilterJson.m_byEndDateCheck                 = stFilter.m_byEndDateCheck;
        stFilterJson.m_byFriendOption               = stFilter.m_byFriendOption;
        stFilterJson.m_byMaxAge                       = stFilter.m_byMaxAge;
        stFilterJson.m_byMinAge                       = stFilter.m_byMinAge;
        stFilterJson.m_bMaxAbilAvg                    = System.Convert.ToByte(stFilter.m_fMaxAbilAvg);
        stFilterJson.m_bMinAbilAvg                    = System.Convert.ToByte(stFilter.m_fMinAbilAvg);
        stFilterJson.m_n64MaxBettingMoney             = stFilter.m_n64MaxBettingMoney;
        stFilterJson.m_n64MinBettingMoney             = stFilter.m_n64MinBettingMoney;
        stFilterJson.m_protoNation                    = stFilter.m_protoNation;
        stFilterJson.m_stPosition                     = stFilter.m_stPosition;
        stFilterJson.m_strPlayerName                  = stFilter.m_strPlayerName;

        return stFilterJson;
    }
    /// <summary>
    /// Copies a saved filter into the request filter by ref, turning each full range into 0/0; if
    /// either side is null it returns without changing anything.
    /// </summary>
    private void SetConvertGeneralToJsonData(T_stTradeMarket_ListFilter_Json stFilterJson, ref T_stTradeMarket_ListFilter stFilter)
    {
        if (stFilterJson == null || stFilter == null) return;

        // With the friends option off, every criterion is copied, subject to the full-range rules
        // below.
        if(stFilterJson.m_byFriendOption == 0)
        {
            stFilter.m_byBuyOutCheck                    = stFilterJson.m_byBuyOutCheck;
            stFilter.m_byEndDateCheck                   = stFilterJson.m_byEndDateCheck;
            stFilter.m_byFriendOption                 = stFilterJson.m_byFriendOption;

            // An age range of 15 to 45 or wider means no age filter and is sent as 0/0; a range of
            // 20-45 is sent as is.
            if(stFilterJson.m_byMaxAge >= m_con_nAgeMax && stFilterJson.m_byMinAge <= m_con_nAgeMin)
            {
                stFilter.m_byMaxAge = 0;
                stFilter.m_byMinAge = 0;
            }
            else
            {
                stFilter.m_byMaxAge                     = stFilterJson.m_byMaxAge;
                stFilter.m_byMinAge                     = stFilterJson.m_byMinAge;
            }

            // Grade bounds are judged from the text fields, not from the saved filter: grade 1 up
            // to playerMaxGrade sends 0/0 ability averages.
            int nMaxVal = System.Convert.ToInt32(GradeMaxValInput.text);         //최대등급
            int nMinVal = System.Convert.ToInt32(GradeMinValInput.text);         //최소등급
            if(nMaxVal >= utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("playerMaxGrade") && nMinVal <= m_con_nGradeMin)
            {
                stFilter.m_fMaxAbilAvg                  = 0;
                stFilter.m_fMinAbilAvg                  = 0;
            }
            else
            {
                stFilter.m_fMaxAbilAvg                  = stFilterJson.m_bMaxAbilAvg;

                // Within a bounded grade range, a lower ability average of 0 is sent as 1.
                if (stFilterJson.m_bMinAbilAvg <= 0)
                    stFilter.m_fMinAbilAvg              = stFilterJson.m_bMinAbilAvg + 1;
                else
                    stFilter.m_fMinAbilAvg              = stFilterJson.m_bMinAbilAvg;
            }
            
            // Price 0 up to 999999999999 means no price filter and is sent as 0/0; otherwise a min
            // of 0 is sent as 1, so 0-5000 becomes 1-5000.
            if(stFilterJson.m_n64MaxBettingMoney >= m_con_nBettingMoneyMax && stFilterJson.m_n64MinBettingMoney <= m_con_nBettingMoneyMin)
            {
                stFilter.m_n64MaxBettingMoney   = 0;
                stFilter.m_n64MinBettingMoney   = 0;
            }
            else
            {
                stFilter.m_n64MaxBettingMoney   = stFilterJson.m_n64MaxBettingMoney;

                if (stFilterJson.m_n64MinBettingMoney <= 0)
                    stFilter.m_n64MinBettingMoney   = 1;
                else
                    stFilter.m_n64MinBettingMoney   = stFilterJson.m_n64MinBettingMoney;
            }

            stFilter.m_protoNation              = stFilterJson.m_protoNation;
            stFilter.m_stPosition               = stFilterJson.m_stPosition;
            stFilter.m_strPlayerName            = stFilterJson.m_strPlayerName;
        }
        else
        {
            // With the friends option on, only that flag is sent, and every other criterion,
            // including buyout, end time, nation, positions and name, is cleared.
            stFilter.m_byFriendOption           = stFilterJson.m_byFriendOption;
            stFilter.m_byBuyOutCheck            = 0;
            stFilter.m_byEndDateCheck           = 0;
            stFilter.m_byMaxAge                 = 0;
            stFilter.m_byMinAge                 = 0;
            stFilter.m_fMaxAbilAvg              = 0.0f;
            stFilter.m_fMinAbilAvg              = 0.0f;
            stFilter.m_n64MaxBettingMoney       = 0;
            stFilter.m_n64MinBettingMoney       = 0;
            stFilter.m_protoNation              = 0;
            stFilter.m_stPosition               = new T_stPlayerPosition();
            stFilter.m_strPlayerName            = string.Empty;
        }

        // Logs the converted filter field by field; positions are not included in the log.
        appLog.Log("SetConvertGeneralToJsonData() - \n" +
            " stFilter.m_byFriendOption : " + stFilter.m_byFriendOption + "\n" +
            " stFilter.m_byBuyOutCheck : " + stFilter.m_byBuyOutCheck + "\n" +
            " stFilter.m_byEndDateCheck : " + stFilter.m_byEndDateCheck + "\n" +
            " stFilter.m_byMaxAge : " + stFilter.m_byMaxAge + "\n" +
            " stFilter.m_byMinAge : " + stFilter.m_byMinAge + "\n" +
            " stFilter.m_fMaxAbilAvg : " + stFilter.m_fMaxAbilAvg + "\n" +
            " stFilter.m_fMinAbilAvg : " + stFilter.m_fMinAbilAvg + "\n" +
            " stFilter.m_n64MaxBettingMoney : " + stFilter.m_n64MaxBettingMoney + "\n" +
            " stFilter.m_n64MinBettingMoney : " + stFilter.m_n64MinBettingMoney + "\n" +
            " stFilter.m_protoNation : " + stFilter.m_protoNation + "\n" +
            " stFilter.m_strPlayerName : " + stFilter.m_strPlayerName);
    }
}
