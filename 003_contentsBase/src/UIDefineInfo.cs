using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

using dataCommon;
using contentsBase;
using utilCommon;
using netCommon;
using appCommon;
using appMgr;

/// <summary>
/// Helpers every screen shares: text in the current language, colours, nation / emblem / uniform
/// art, positions and formations, player values (stamina, level, average), cash prices, the
/// loading overlay, and a few screens that several menus open (team info, friends, coach).
/// Table data is read through theManagerBaseData, the client's own data through the data house.
/// </summary>
public class UIDefineInfo
{
	#region Enum ---------------------------------------------------------------------------------

	/// <summary>
	/// Same numbers as contentsBase.ePositionPlayer, so either casts to the other.
	/// </summary>
	public enum PositionType
	{
		NONE = -1,
		GK = 0,
		DL,
		DC,
		DR,
		WBL,
		DM,
		WBR,
		ML,
		MC,
		MR,
		AML,
		AMC,
		AMR,
		LWF,
		ST,
		RWF,
		POSEND,
	}

	/// <summary>
	/// 포지션 분류 : 골키퍼, 수비, 미드필더, 공격.
	/// </summary>
	public enum PositionCate
	{
		NONE = -1,
		ALL = 0,
		GK,
		DC,
		MC,
		ST,
	}

	public enum E_WaringType
	{
		None = 0,
		Sub,		// 같은 분류의 다른 포지션
		Hard,		// 다른 분류의 포지션
	}

	public enum eTeamMembersViewType
	{
		None = -1,
		Normal = 0,
		Ability,
		AbilityAtk,
		AbilityDef,
		AbilityMen,
		AbilityPhy,
		AbilityGK,
		Contract,
		Transfer,
		Statistic,
	}

	/// <summary>
	/// Presets 1-7 are rows of the team tactics table; User (0) is the player's own setting, which
	/// Manual (values that match no preset) also names: the match's tactics page checks its box.
	/// </summary>
	public enum eTeamStrategyType
	{
		None = -1,
		User = 0,
		ExtreamDefense,
		Defense,
		CounterAttack,
		Normal,
		Domination,
		Attack,
		ExtreamAttack,
		Manual = User,
	}

	/// <summary>
	/// Team tactic sliders, in the order of T_stTacticsTeamDetail.
	/// </summary>
	public enum eTeamTactics
	{
		None = -1,
		DefenceLine = 0,
		Width,
		Tempo,
		OffsideTrap,
		PassDirectionWide,
		WasteTime,
	}

	/// <summary>
	/// Option index of a team tactic in the match engine (appMatch.E_MatchDetailTacticsTeamType).
	/// </summary>
	public enum eTeamTactics_MatcEngine
	{
		DefenceLine = 0,
		PassDirectionWide,
		OffsideTrap,
		WasteTime,
		Width,
		Tempo,
	}

	/// <summary>
	/// Player tactic sliders, in the order of T_stTacticsPlayerDetail.
	/// </summary>
	public enum ePersonalStrategyType
	{
		None = -1,
		PassType = 0,
		Pressure,
		DefenceType,
		Overlapping,
		Dribble,
		LongShot,
		Cross,
		ThroughPass,
		MarkingDistance,
	}

	/// <summary>
	/// Option index of a player tactic in the match engine (appMatch.E_MatchDetailTacticsPlayerType).
	/// </summary>
	public enum ePersonalStrategy_MatchEngine
	{
		PassType = 0,
		Dribble,
		LongShot,
		ThroughPass,
		Overlapping,
		Cross,
		Pressure,
		DefenceType,
		MarkingDistance,
	}

	public enum eFormationType
	{
		F4_4_2 = 0,
		F4_3_3,
		F3_5_2,
		F3_4_3,
		F5_3_2,
		F5_4_1,
	}

	public enum eTeamLineUpType
	{
		Basic = 0,
		Match,
	}

	/// <summary>
	/// Which screen asked for the player list (the list reply is routed by it).
	/// </summary>
	public enum ePlayerListType
	{
		None = 0,
		TeamLineup,
		Tactics,
		ChangeBacknumber,
		Interview,
		ScoutPlayerCompare,
		SeasonInfo,
		Tutoring,
		WorldTour,
	}

	public enum eHomeAway
	{
		Home = 0,
		Away,
		MAX_COUNT,
	}

	/// <summary>
	/// Same numbers as contentsBase.ePlayerType (the card art of each kind of player).
	/// </summary>
	public enum LicensePlayerCardGrade
	{
		Invalid = 0,
		Normal,				// 라이센스
		Virtual,			// 가상선수
		WorldNationCup,		// 월드컵
		LiveHotIssue,		// LIVE
		Promotion,			// EVENT
	}

	public enum ePlayerMatchState
	{
		Enable = 0,
		Disable,
	}

	public enum eImageLinkType
	{
		IMG_LINK_NONE = 0,
		IMG_LINK_IN_GANE,		// 게임 안의 화면
		IMG_LINK_OUT_GANE,		// 밖의 URL
		IMG_LINK_PACKAGE,		// 패키지 구매
		IMG_LINK_WEBVIEW,		// 웹뷰
	}

	public enum MainRobbyBigImgType
	{
		None = 0,
		Banner,
		Event,
		Package,
	}

	public enum eItemShopTabType
	{
		CASH = 0,
		GOLD = 5,	// the shop's gold tab, as appDataMain.m_nShopMoveSaveTab (ItemShopScene.SelectNaviFromOut)
		ITEM,
		UNIFORM,
		EMBLEM,
		COACH,
	}

	/// <summary>
	/// Data house tables, by their eTableData number.
	/// </summary>
	public enum GDO_Type
	{
		eData_Login		= eTableData.eTable_Login,
		eData_Player	= eTableData.eTable_Player,
	}

	#endregion

	#region Constant -----------------------------------------------------------------------------

	// 로딩화면 최대 대기시간(초)
	public const float LoadingMaxTime = 10.0f;

	// 위치(포메이션 문자열) -> 포메이션
	public static Dictionary<string, CreatePosition> m_DicPosition = new Dictionary<string, CreatePosition>();

	// 리그 이름(디비전 1 부터)
	private static List<string> m_listLeagueName = new List<string>();

	#endregion

	#region Data ---------------------------------------------------------------------------------

	static dataMethod Method
	{
		get { return utilSingleTon<theManagerBaseData>.Instance.Method; }
	}

	static IBaseData GetBaseData(TTYPE eTable, int index)
	{
		if (index < 0 || index > ushort.MaxValue)
			return null;
		return utilSingleTon<theManagerBaseData>.Instance.GetBaseData(eTable, (ushort)index);
	}

	static T GetHouseObject<T>(eTableData eTable) where T : class
	{
		utilDataHouse.utilDataWareHouse house = utilSingleTon<theManagerThirdParty>.Instance.DataHouse;
		if (null == house)
			return null;
		return house.GetObject((int)eTable, 0) as T;
	}

	static T_MINIDATETIME GetServerTime()
	{
		appDataMain pMain = GetHouseObject<appDataMain>(eTableData.eTable_Main);
		if (null != pMain)
			return pMain.GetServerMinidate();

		T_MINIDATETIME tmNow;
		DateTime dtNow = DateTime.Now;
		T_MINIDATETIME.Datetime2Minidate(ref dtNow, out tmNow);
		return tmNow;
	}

	#endregion

	#region String -------------------------------------------------------------------------------

	/// <summary>
	/// "$KeyString:" 키를 현재 언어의 문장으로. 키가 아니면 그대로.
	/// </summary>
	public static string GetStringLocalizing(string strKey)
	{
		if (null == strKey)
			return string.Empty;
		if (null == Method)
			return strKey;
		return Method.ToLocal(strKey);
	}

	/// <summary>
	/// Like GetStringLocalizing, but every "$KeyString:" key inside the text is replaced (a text
	/// may join several keys with spaces).
	/// </summary>
	public static string GetLocalString(string strText)
	{
		if (string.IsNullOrEmpty(strText))
			return string.Empty;

		const string strTag = "$KeyString:";
		if (strText.IndexOf(strTag) < 0)
			return strText;

		StringBuilder sb = new StringBuilder();
		int nPos = 0;
		while (nPos < strText.Length)
		{
			int nTag = strText.IndexOf(strTag, nPos);
			if (nTag < 0)
			{
				sb.Append(strText, nPos, strText.Length - nPos);
				break;
			}

			sb.Append(strText, nPos, nTag - nPos);

			int nEnd = nTag + strTag.Length;
			while (nEnd < strText.Length && (char.IsLetterOrDigit(strText[nEnd]) || '_' == strText[nEnd]))
				++nEnd;

			sb.Append(GetStringLocalizing(strText.Substring(nTag, nEnd - nTag)));
			nPos = nEnd;
		}
		return sb.ToString();
	}

	/// <summary>
	/// 이름이 UTF-16 바이트로 온 경우 (경기 데이터).
	/// </summary>
	public static string GetLocalString(byte[] szText)
	{
		if (null == szText)
			return string.Empty;
		return GetLocalString(Encoding.Unicode.GetString(szText).TrimEnd('\0'));
	}

	/// <summary>
	/// 번역 후 "\n" 등 이스케이프 문자를 실제 문자로.
	/// </summary>
	public static string GetStringEscapeSequence(string strKey)
	{
		string str = GetLocalString(strKey);
		return str.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\r", "\r");
	}

	/// <summary>
	/// The nIndex-th part of strText split by cSeparator ("" when there is no such part).
	/// </summary>
	public static string GetParsingString(string strText, char cSeparator, int nIndex = 0)
	{
		if (string.IsNullOrEmpty(strText))
			return string.Empty;

		string[] arr = strText.Split(cSeparator);
		if (nIndex < 0 || nIndex >= arr.Length)
			return string.Empty;
		return arr[nIndex];
	}

	/// <summary>
	/// 출생년도 + 이름. 가상선수는 년도가 없다. label 이 있으면 카드 종류에 따라 이름색을 바꾼다.
	/// </summary>
	public static string SetYearPlayerName(int nYear, string strName, UILabel label = null, LicensePlayerCardGrade eGrade = LicensePlayerCardGrade.Normal)
	{
		string strLocalName = GetLocalString(strName);
		string strResult = (LicensePlayerCardGrade.Virtual == eGrade || 0 == nYear) ? strLocalName : string.Format("{0} {1}", nYear, strLocalName);

		if (null != label)
		{
			switch (eGrade)
			{
			case LicensePlayerCardGrade.LiveHotIssue:	label.color = GetUIColor(255, 90, 0);		break;
			case LicensePlayerCardGrade.WorldNationCup:	label.color = GetUIColor(255, 200, 0);		break;
			case LicensePlayerCardGrade.Promotion:		label.color = GetUIColor(0, 210, 255);		break;
			default:									label.color = GetUIColor(255, 255, 255);	break;
			}
		}
		return strResult;
	}

	/// <summary>
	/// 미션 제목. 제목 문장에 미션 번호가 들어갈 자리({0})가 있으면 채운다.
	/// </summary>
	public static string GetMissionTitle(int nMissionNum, string strTitle)
	{
		string str = GetLocalString(strTitle);
		if (str.Contains("{0}"))
			str = string.Format(str, nMissionNum);
		return str;
	}

	/// <summary>
	/// 미션 설명. {0}, {1} 자리에 미션 조건값이 들어간다.
	/// </summary>
	public static string GetMissionDescription(int nMissionNum, int nIndex, string strDesc, string strParam1, string strParam2)
	{
		string str = GetLocalString(strDesc);
		try
		{
			str = string.Format(str, strParam1, strParam2, nMissionNum);
		}
		catch (FormatException)
		{
			appLog.LogWarning(string.Format("GetMissionDescription - 형식이 맞지 않음 : {0} ({1})", strDesc, nIndex));
		}
		return str;
	}

	#endregion

	#region Money --------------------------------------------------------------------------------

	/// <summary>
	/// Money as shown on screen: with bShowFull the whole number with thousands separators
	/// (1,234,567), otherwise shortened with K / M / B (1.23M).
	/// </summary>
	public static string GetUIMoney(long lMoney, bool bShowFull = false)
	{
		if (bShowFull)
			return lMoney.ToString("#,##0");

		long lAbs = Math.Abs(lMoney);
		if (lAbs >= 1000000000L)
			return string.Format("{0}B", TrimMoney(lMoney, 1000000000L));
		if (lAbs >= 1000000L)
			return string.Format("{0}M", TrimMoney(lMoney, 1000000L));
		if (lAbs >= 10000L)
			return string.Format("{0}K", TrimMoney(lMoney, 1000L));
		return lMoney.ToString("#,##0");
	}

	static string TrimMoney(long lMoney, long lUnit)
	{
		// 소수 둘째자리까지 (버림): the hundredths of the unit counted in whole numbers, exactly
		double d = lMoney / (lUnit / 100) / 100.0;
		return d.ToString("0.##");
	}

	/// <summary>
	/// 소수 둘째자리까지의 가격 (1,234.50).
	/// </summary>
	public static string GetUIMoneyDouble(double dMoney)
	{
		return dMoney.ToString("#,##0.00");
	}

	/// <summary>
	/// Splits a store price such as "$7.00", "7,00 €" or "USD 7.00" into the number and the
	/// currency text; isRight is true when the currency stands in front of the number.
	/// </summary>
	public static void GetMoneyInfoFormString(string strPrice, out double dNum, out string strCurrency, out bool isRight)
	{
		dNum = 0.0;
		strCurrency = string.Empty;
		isRight = false;

		if (string.IsNullOrEmpty(strPrice))
			return;

		string str = strPrice.Trim();
		int nFirst = -1, nLast = -1;
		for (int i = 0; i < str.Length; ++i)
		{
			if (char.IsDigit(str[i]))
			{
				if (nFirst < 0) nFirst = i;
				nLast = i;
			}
		}
		if (nFirst < 0)
		{
			strCurrency = str;
			return;
		}

		string strNumber = str.Substring(nFirst, nLast - nFirst + 1);
		string strFront = str.Substring(0, nFirst).Trim();
		string strBack = str.Substring(nLast + 1).Trim();

		isRight = strFront.Length > 0;
		strCurrency = isRight ? strFront : strBack;

		// 마지막 구분자가 소수점 (두 자리 이하)
		int nDot = Math.Max(strNumber.LastIndexOf('.'), strNumber.LastIndexOf(','));
		string strInt = strNumber;
		string strFrac = string.Empty;
		if (nDot >= 0 && strNumber.Length - nDot - 1 <= 2)
		{
			strInt = strNumber.Substring(0, nDot);
			strFrac = strNumber.Substring(nDot + 1);
		}

		StringBuilder sb = new StringBuilder();
		foreach (char c in strInt)
			if (char.IsDigit(c)) sb.Append(c);
		if (strFrac.Length > 0)
			sb.Append('.').Append(strFrac);

		double.TryParse(sb.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dNum);
	}

	/// <summary>
	/// The hdCashUse row for eType: the one whose first parameter equals fParam1, else the last
	/// one at or below fParam1, else the first one.
	/// </summary>
	static hdCashUse FindCashUse(eCashUseType eType, float fParam1, float fParam2)
	{
		dataLinkBase link = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_CashUse);
		if (null == link)
			return null;

		hdCashUse pExact = null, pBelow = null, pFirst = null;
		foreach (IBaseData data in link.GetLinked())
		{
			hdCashUse pCash = data as hdCashUse;
			if (null == pCash || pCash.m_eCashUseType != eType)
				continue;

			if (null == pFirst)
				pFirst = pCash;

			if (pCash.m_fParam_1 == fParam1 && (0.0f == pCash.m_fParam_2 || pCash.m_fParam_2 == fParam2 || 0.0f == fParam2))
			{
				pExact = pCash;
				break;
			}
			if (pCash.m_fParam_1 <= fParam1 && (null == pBelow || pBelow.m_fParam_1 <= pCash.m_fParam_1))
				pBelow = pCash;
		}

		if (null != pExact) return pExact;
		if (null != pBelow) return pBelow;
		return pFirst;
	}

	/// <summary>
	/// 캐쉬 사용량. fParam1/fParam2 는 테이블 조건(등급, 레벨, 인원수 ...), fParam3 은 남은 시간(분)
	/// 또는 수량, fParam4 는 분당 금액을 직접 줄 때.
	/// </summary>
	public static int GetCashUse(eCashUseType eType, float fParam1 = 0.0f, float fParam2 = 0.0f, float fParam3 = 0.0f, float fParam4 = 0.0f)
	{
		hdCashUse pCash = FindCashUse(eType, fParam1, fParam2);
		if (null == pCash)
		{
			appLog.LogWarning("GetCashUse - 테이블에 없음 : " + eType);
			return 0;
		}

		float fValue = pCash.m_fCashValue;
		switch (pCash.m_eCashFixType)
		{
		case eCashFixType.eCashFixType_CashPerMin:
			{
				float fPerMin = (fParam4 > 0.0f) ? fParam4 : pCash.m_fCashValue;
				fValue = fPerMin * fParam3;
			}
			break;
		case eCashFixType.eCashFixType_Formula:
			fValue = pCash.m_fCashValue * ((fParam3 > 0.0f) ? fParam3 : 1.0f);
			break;
		default:
			break;
		}

		// 할인 기간
		if (0 != pCash.m_isDiscount)
		{
			T_MINIDATETIME tmNow = GetServerTime();
			if (T_MINIDATETIME.DateDiff("s", pCash.m_discountBeginTime, tmNow) >= 0 &&
				T_MINIDATETIME.DateDiff("s", tmNow, pCash.m_discountEndTime) >= 0)
			{
				float fRate = (pCash.m_fRateDiscount > 1.0f) ? pCash.m_fRateDiscount / 100.0f : pCash.m_fRateDiscount;
				fValue = fValue * (1.0f - fRate);
			}
		}

		return (int)Math.Ceiling(fValue);
	}

	/// <summary>
	/// What the price of GetCashUse is paid with: 0 for cash, anything else for game money (the
	/// row's second parameter).
	/// </summary>
	public static int GetIsCashUse(eCashUseType eType, float fParam1 = 0.0f, float fParam2 = 0.0f, float fParam3 = 0.0f, float fParam4 = 0.0f)
	{
		hdCashUse pCash = FindCashUse(eType, fParam1, fParam2);
		if (null == pCash)
			return 0;
		return (int)pCash.m_fParam_2;
	}

	/// <summary>
	/// 이적시장 등록 최저가 (100 단위 버림).
	/// </summary>
	public static int GetMinRegMarketPrice(int nPrice)
	{
		int nMin = (int)(nPrice * Method.GetConfigValue("minRegMarketPriceRate"));
		return nMin / 100 * 100;
	}

	/// <summary>
	/// 이적시장 등록 최고가 (100 단위 버림). 최저가보다 낮아지지 않는다.
	/// </summary>
	public static int GetMaxRegMarketPrice(int nPrice, int nGrade)
	{
		int nMax = (int)(nPrice * Method.GetConfigValue("maxRegMarketPriceRate"));
		nMax = nMax / 100 * 100;
		return Math.Max(nMax, GetMinRegMarketPrice(nPrice));
	}

	#endregion

	#region Color --------------------------------------------------------------------------------

	/// <summary>
	/// 0~255 값으로 색 만들기. fA 가 0 보다 작으면 불투명.
	/// </summary>
	public static Color GetUIColor(float fR, float fG, float fB, float fA = -1.0f)
	{
		float fAlpha = (fA < 0.0f) ? 1.0f : fA / 255.0f;
		return new Color(fR / 255.0f, fG / 255.0f, fB / 255.0f, fAlpha);
	}

	/// <summary>
	/// 테이블의 "r:g:b" 색.
	/// </summary>
	public static Color GetColorDataTable(string strColor)
	{
		if (string.IsNullOrEmpty(strColor))
			return Color.white;
		return appMatch.MatchUtil.GetColorDataTable(strColor);
	}

	/// <summary>
	/// 색의 r, g, b 를 0~255 의 x, y, z 로 담은 벡터.
	/// </summary>
	public static Vector3 GetVectorColor(Color color)
	{
		return new Vector3(Mathf.RoundToInt(color.r * 255f), Mathf.RoundToInt(color.g * 255f), Mathf.RoundToInt(color.b * 255f));
	}

	/// <summary>
	/// 능력치 숫자 색 (높을수록 밝은 색).
	/// </summary>
	public static Color TransStatusColor(int nValue)
	{
		if (nValue >= 90) return GetUIColor(255, 80, 40);
		if (nValue >= 80) return GetUIColor(255, 160, 0);
		if (nValue >= 70) return GetUIColor(255, 230, 0);
		if (nValue >= 60) return GetUIColor(120, 220, 60);
		if (nValue >= 50) return GetUIColor(90, 190, 255);
		return GetUIColor(200, 200, 200);
	}

	/// <summary>
	/// 능력치 분류 평균의 색.
	/// </summary>
	public static Color TransStatusTitleColor(int nValue)
	{
		return TransStatusColor(nValue);
	}

	/// <summary>
	/// 재능 등급 문자 (S, A ~ E).
	/// </summary>
	public static string TransStatusGrade(int nValue)
	{
		if (nValue >= 90) return "S";
		if (nValue >= 80) return "A";
		if (nValue >= 70) return "B";
		if (nValue >= 60) return "C";
		if (nValue >= 50) return "D";
		return "E";
	}

	public static Color GetStaminaColor(int nStamina)
	{
		if (nStamina >= 70) return GetUIColor(80, 210, 0);
		if (nStamina >= 40) return GetUIColor(255, 200, 0);
		return GetUIColor(240, 0, 0);
	}

	static Color GetPositionCateColor(PositionCate eCate)
	{
		switch (eCate)
		{
		case PositionCate.GK:	return GetUIColor(255, 200, 0);
		case PositionCate.DC:	return GetUIColor(0, 150, 255);
		case PositionCate.MC:	return GetUIColor(60, 200, 60);
		case PositionCate.ST:	return GetUIColor(240, 50, 50);
		default:				return GetUIColor(255, 255, 255);
		}
	}

	public static Color GetDetailInfoPositionTypeColor(PositionType ePosition)
	{
		return GetPositionCateColor(GetPositionCategory(ePosition));
	}

	public static Color ConvertToColorPosition(PositionType ePosition)
	{
		return GetPositionCateColor(GetPositionCategory(ePosition));
	}

	/// <summary>
	/// 최적 포지션 색. bBright 이 아니면 어둡게.
	/// </summary>
	public static Color GetTopPositionColor(PositionType ePosition, bool bBright)
	{
		Color color = GetPositionCateColor(GetPositionCategory(ePosition));
		if (!bBright)
			color = new Color(color.r * 0.6f, color.g * 0.6f, color.b * 0.6f, color.a);
		return color;
	}

	public static Color GetColorLocationDot(eLocationPlayer eLocation)
	{
		if (eLocation >= eLocationPlayer.SUB_1)
			return GetUIColor(150, 150, 150);
		return GetPositionCateColor(GetPositionCategory(GetPositionType(eLocation)));
	}

	#endregion

	#region Art ----------------------------------------------------------------------------------

	/// <summary>
	/// 국기 이미지 이름.
	/// </summary>
	public static string GetNation(int indexNation)
	{
		hdNation pNation = GetBaseData(TTYPE.eData_Nation, indexNation) as hdNation;
		return (null == pNation) ? string.Empty : pNation.m_strFlagImg;
	}

	public static string GetStringNationalFlagImage(int indexNation)
	{
		return GetNation(indexNation);
	}

	public static string GetNationFullEnglishName(int indexNation)
	{
		hdNation pNation = GetBaseData(TTYPE.eData_Nation, indexNation) as hdNation;
		return (null == pNation) ? string.Empty : pNation.m_strEnglishName;
	}

	/// <summary>
	/// 국가 약자 (KOR).
	/// </summary>
	public static string GetNationAbbrev(int indexNation)
	{
		hdNation pNation = GetBaseData(TTYPE.eData_Nation, indexNation) as hdNation;
		return (null == pNation) ? string.Empty : pNation.m_strInitial;
	}

	/// <summary>
	/// 화면 표시용 국가 약자.
	/// </summary>
	public static string GetNationAbbrevUI(int indexNation)
	{
		hdNation pNation = GetBaseData(TTYPE.eData_Nation, indexNation) as hdNation;
		if (null == pNation)
			return string.Empty;
		return string.IsNullOrEmpty(pNation.m_strInitialUI) ? pNation.m_strInitial : pNation.m_strInitialUI;
	}

	/// <summary>
	/// 국가가 속한 대륙(연맹) 번호.
	/// </summary>
	public static int GetNationContinent(int indexNation)
	{
		hdNation pNation = GetBaseData(TTYPE.eData_Nation, indexNation) as hdNation;
		return (null == pNation) ? 0 : pNation.m_nNationUnite;
	}

	public static string GetNationContinentName(int indexNation)
	{
		return GetStringLocalizing(string.Format("$KeyString:UI_Continent_{0}", GetNationContinent(indexNation)));
	}

	public static string GetEmblemImage(int indexEmblem)
	{
		hdEmblem pEmblem = GetEmblemData(indexEmblem);
		return (null == pEmblem) ? string.Empty : pEmblem.m_strImg;
	}

	public static hdEmblem GetEmblemData(int indexEmblem)
	{
		return GetBaseData(TTYPE.eData_emblem, indexEmblem) as hdEmblem;
	}

	public static hdUniform GetUniformData(int indexUniform)
	{
		return GetBaseData(TTYPE.eData_Uniform, indexUniform) as hdUniform;
	}

	public static string GetUniformImage(int indexUniform)
	{
		hdUniform pUniform = GetUniformData(indexUniform);
		return (null == pUniform) ? string.Empty : pUniform.m_strImg;
	}

	/// <summary>
	/// 유니폼 두 장(바탕색, 무늬색).
	/// </summary>
	public static void SetUniform(hdUniform pUniform, ref TextureFromBundle texMain, ref TextureFromBundle texPattern)
	{
		if (null == pUniform)
			return;

		if (null != texMain)
		{
			texMain.spriteName = string.Format("Uniform_{0:00}", pUniform.m_byUniformType);
			if (null != texMain.m_uiTexture)
				texMain.m_uiTexture.color = GetColorDataTable(pUniform.m_strColor_Main);
		}
		if (null != texPattern)
		{
			texPattern.spriteName = string.Format("Uniform_{0:00}_Pattern_{1:00}", pUniform.m_byUniformType, pUniform.m_byPatternType);
			if (null != texPattern.m_uiTexture)
				texPattern.m_uiTexture.color = GetColorDataTable(pUniform.m_strColor_Pattern);
		}
	}

	/// <summary>
	/// 유니폼 색 점 (바탕, 무늬).
	/// </summary>
	public static void SetUniformDotPatternSprites(int indexUniform, UISprite sprDot, UISprite sprDotPattern)
	{
		hdUniform pUniform = GetUniformData(indexUniform);
		if (null == pUniform)
			return;

		if (null != sprDot)
			sprDot.color = GetColorDataTable(pUniform.m_strColor_Main);
		if (null != sprDotPattern)
		{
			sprDotPattern.spriteName = string.Format("Uniform_Dot_Pattern_{0:00}", pUniform.m_byPatternType);
			sprDotPattern.color = GetColorDataTable(pUniform.m_strColor_Pattern);
		}
	}

	public static UIAtlas GetUIAtlas(string strAtlasName)
	{
		GameObject gobAtlas = Resources.Load("Atlas/" + strAtlasName) as GameObject;
		if (null == gobAtlas)
		{
			appLog.LogWarning("GetUIAtlas - 아틀라스 없음 : " + strAtlasName);
			return null;
		}
		return gobAtlas.GetComponent<UIAtlas>();
	}

	public static void SetTexture(ref UITexture tex, string strPath)
	{
		if (null == tex)
			return;
		Texture texLoad = Resources.Load(strPath) as Texture;
		if (null == texLoad)
		{
			appLog.LogWarning("SetTexture - 텍스쳐 없음 : " + strPath);
			return;
		}
		tex.mainTexture = texLoad;
	}

	/// <summary>
	/// 선수 사진. 라이센스 선수는 테이블의 사진, 가상선수는 기본 사진.
	/// </summary>
	public static void SetPlayerImg(TextureFromBundle texPicture, int indexLicensePlayer, bool bBig, ePlayerType eType)
	{
		if (null == texPicture)
			return;

		string strImg = bBig ? "Default_B" : "Default_S";
		if (ePlayerType.ePlayerType_Virtual != eType && 0 != indexLicensePlayer)
		{
			hdLicensePlayer pLicense = GetBaseData(TTYPE.eData_LicensePlayer, indexLicensePlayer) as hdLicensePlayer;
			if (null != pLicense)
			{
				string strName = bBig ? pLicense.m_strBigImg : pLicense.m_strSmallImg;
				if (!string.IsNullOrEmpty(strName))
					strImg = strName;
			}
		}
		texPicture.spriteName = strImg;
	}

	/// <summary>
	/// 카드 테두리 이미지.
	/// </summary>
	public static string GetPlayerFrameSpriteName(ePlayerType eType, bool bBig)
	{
		string strSize = bBig ? "B" : "S";
		switch ((LicensePlayerCardGrade)eType)
		{
		case LicensePlayerCardGrade.Virtual:		return "Card_Frame_Virtual_" + strSize;
		case LicensePlayerCardGrade.WorldNationCup:	return "Card_Frame_WorldCup_" + strSize;
		case LicensePlayerCardGrade.LiveHotIssue:	return "Card_Frame_Live_" + strSize;
		case LicensePlayerCardGrade.Promotion:		return "Card_Frame_Event_" + strSize;
		default:									return "Card_Frame_License_" + strSize;
		}
	}

	public static string GetPlayerStateImgString(PlayerState.PlayerStateType eType)
	{
		switch (eType)
		{
		case PlayerState.PlayerStateType.WarningYellow:			return "player_state_contract_01";
		case PlayerState.PlayerStateType.WarningRed:			return "player_state_contract_02";
		case PlayerState.PlayerStateType.RedCard:				return "player_state_redcard";
		case PlayerState.PlayerStateType.YellowCard:			return "player_state_yellowcard";
		case PlayerState.PlayerStateType.Injury:				return "player_state_injury";
		case PlayerState.PlayerStateType.SatisfactionGood:		return "player_state_satisfaction";
		case PlayerState.PlayerStateType.TransferMarketRegist:	return "player_state_transfer";
		default:												return string.Empty;
		}
	}

	/// <summary>
	/// Shows the SNS picture of user strID: obj (the default picture) stays until the picture has
	/// arrived, then tex shows it in its place at nWidth x nHeight.
	/// </summary>
	public static IEnumerator DownLoadTexture(GameObject obj, UITexture tex, string strID, int nWidth, int nHeight)
	{
		if (string.IsNullOrEmpty(strID))
		{
			if (null != tex) tex.gameObject.SetActive(false);
			if (null != obj) obj.SetActive(true);
			yield break;
		}

		string strUrl = strID.StartsWith("http") ? strID : string.Format("https://graph.facebook.com/{0}/picture?width={1}&height={2}", strID, nWidth, nHeight);
		yield return DownLoadTextureDirect(obj, tex, strUrl, nWidth, nHeight);
	}

	/// <summary>
	/// Like DownLoadTexture, from a full URL.
	/// </summary>
	public static IEnumerator DownLoadTextureDirect(GameObject obj, UITexture tex, string strUrl, int nWidth, int nHeight)
	{
		if (null == tex || string.IsNullOrEmpty(strUrl))
			yield break;

		WWW www = new WWW(strUrl);
		yield return www;

		if (!string.IsNullOrEmpty(www.error) || null == www.texture)
		{
			appLog.LogWarning("DownLoadTexture 실패 : " + strUrl + " " + www.error);
			yield break;
		}

		// 받는 사이 화면이 닫혔으면 끝
		if (null == tex)
			yield break;

		tex.mainTexture = www.texture;
		tex.transform.localScale = new Vector3(nWidth, nHeight, 1.0f);
		tex.gameObject.SetActive(true);
		if (null != obj && obj != tex.gameObject)
			obj.SetActive(false);
	}

	/// <summary>
	/// t 와 그 아래 모든 위젯의 알파.
	/// </summary>
	public static void SetAllAlpha(Transform t, float fAlpha)
	{
		if (null == t)
			return;
		foreach (UIWidget w in t.GetComponentsInChildren<UIWidget>(true))
			w.alpha = fAlpha;
	}

	/// <summary>
	/// Lays the stars of an ability level (5 small stars make one big star) out from vStart.
	/// </summary>
	public static void SetAbilityStarUI(int nLevel, Vector3 vStart, ref UISprite[] arrStar, float fStarSize, float fStarSpacing, bool bHorizontal)
	{
		if (null == arrStar)
			return;

		int nBig = nLevel / 5;
		int nSmall = nLevel % 5;
		float fOffset = 0.0f;

		for (int i = 0; i < arrStar.Length; ++i)
		{
			UISprite spr = arrStar[i];
			if (null == spr)
				continue;

			bool bShow = i < nBig + nSmall;
			spr.gameObject.SetActive(bShow);
			if (!bShow)
				continue;

			float fSize = (i < nBig) ? fStarSize : fStarSize * 0.7f;
			spr.transform.localScale = new Vector3(fSize, fSize, 1.0f);
			spr.transform.localPosition = bHorizontal ? new Vector3(vStart.x + fOffset, vStart.y, vStart.z)
													  : new Vector3(vStart.x, vStart.y - fOffset, vStart.z);
			fOffset += fSize + fStarSpacing;
		}
	}

	#endregion

	#region Position -----------------------------------------------------------------------------

	static byte[] GetPositionArray(T_stPlayerPosition stPosition)
	{
		byte[] arr = new byte[16];
		if (null == stPosition)
			return arr;

		arr[0] = stPosition.m_POS_GK;
		arr[1] = stPosition.m_POS_DL;
		arr[2] = stPosition.m_POS_DC;
		arr[3] = stPosition.m_POS_DR;
		arr[4] = stPosition.m_POS_WBL;
		arr[5] = stPosition.m_POS_DMC;
		arr[6] = stPosition.m_POS_WBR;
		arr[7] = stPosition.m_POS_ML;
		arr[8] = stPosition.m_POS_MC;
		arr[9] = stPosition.m_POS_MR;
		arr[10] = stPosition.m_POS_AML;
		arr[11] = stPosition.m_POS_AMC;
		arr[12] = stPosition.m_POS_AMR;
		arr[13] = stPosition.m_POS_WFL;
		arr[14] = stPosition.m_POS_ST;
		arr[15] = stPosition.m_POS_WFR;
		return arr;
	}

	static void SetPositionArray(T_stPlayerPosition stPosition, byte[] arr)
	{
		stPosition.m_POS_GK = arr[0];
		stPosition.m_POS_DL = arr[1];
		stPosition.m_POS_DC = arr[2];
		stPosition.m_POS_DR = arr[3];
		stPosition.m_POS_WBL = arr[4];
		stPosition.m_POS_DMC = arr[5];
		stPosition.m_POS_WBR = arr[6];
		stPosition.m_POS_ML = arr[7];
		stPosition.m_POS_MC = arr[8];
		stPosition.m_POS_MR = arr[9];
		stPosition.m_POS_AML = arr[10];
		stPosition.m_POS_AMC = arr[11];
		stPosition.m_POS_AMR = arr[12];
		stPosition.m_POS_WFL = arr[13];
		stPosition.m_POS_ST = arr[14];
		stPosition.m_POS_WFR = arr[15];
	}

	/// <summary>
	/// 포지션 숙련도가 가장 높은 포지션 (같으면 앞쪽).
	/// </summary>
	public static PositionType ConvertBestPosition(T_stPlayerPosition stPosition)
	{
		byte[] arr = GetPositionArray(stPosition);
		int nBest = -1;
		byte byBest = 0;
		for (int i = 0; i < arr.Length; ++i)
		{
			if (arr[i] > byBest)
			{
				byBest = arr[i];
				nBest = i;
			}
		}
		return (PositionType)nBest;
	}

	public static PositionType ConvertBestPosition(T_stPlayerInfo pPlayerInfo)
	{
		if (null == pPlayerInfo)
			return PositionType.NONE;
		return ConvertBestPosition(pPlayerInfo.m_stPosition);
	}

	/// <summary>
	/// 숙련도 순으로 최대 3개의 포지션.
	/// </summary>
	public static List<PositionType> ConvertBest3Position(T_stPlayerPosition stPosition)
	{
		byte[] arr = GetPositionArray(stPosition);
		List<int> listIndex = new List<int>();
		for (int i = 0; i < arr.Length; ++i)
		{
			if (arr[i] > 0)
				listIndex.Add(i);
		}
		// 안정 정렬 (같은 값은 앞쪽 포지션 먼저)
		listIndex.Sort(delegate (int a, int b)
		{
			int nCompare = arr[b].CompareTo(arr[a]);
			return (0 != nCompare) ? nCompare : a.CompareTo(b);
		});

		List<PositionType> listResult = new List<PositionType>();
		for (int i = 0; i < listIndex.Count && i < 3; ++i)
			listResult.Add((PositionType)listIndex[i]);
		return listResult;
	}

	/// <summary>
	/// "ST, AMC, MC" : 최적 포지션(eBest 가 NONE 이 아니면 그것)을 맨 앞에.
	/// </summary>
	public static string ConvertBest3PositionToString(PositionType eBest, T_stPlayerPosition stPosition)
	{
		List<PositionType> list = ConvertBest3Position(stPosition);
		if (PositionType.NONE != eBest)
		{
			list.Remove(eBest);
			list.Insert(0, eBest);
			if (list.Count > 3)
				list.RemoveAt(list.Count - 1);
		}

		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < list.Count; ++i)
		{
			if (i > 0) sb.Append(", ");
			sb.Append(ConvertToStringPosition(list[i]));
		}
		return sb.ToString();
	}

	/// <summary>
	/// 최적 포지션 하나만 숙련도 최대인 포지션 정보 (카드 정보에서 선수정보를 만들 때).
	/// </summary>
	public static T_stPlayerPosition GetPlayerPosition(ePositionPlayer eBestPosition)
	{
		T_stPlayerPosition stPosition = new T_stPlayerPosition();
		int nIndex = (int)eBestPosition;
		if (nIndex >= 0 && nIndex < 16)
		{
			byte[] arr = new byte[16];
			arr[nIndex] = 20;
			SetPositionArray(stPosition, arr);
		}
		return stPosition;
	}

	/// <summary>
	/// 경기 데이터의 포지션 숙련도(0~1)를 서버 형식(0~20)으로.
	/// </summary>
	public static T_stPlayerPosition GetConvertPlayerPosition(float[] afPositionAbility)
	{
		T_stPlayerPosition stPosition = new T_stPlayerPosition();
		if (null == afPositionAbility)
			return stPosition;

		byte[] arr = new byte[16];
		for (int i = 0; i < arr.Length && i < afPositionAbility.Length; ++i)
		{
			float f = afPositionAbility[i];
			// 0~1 로 온 값은 20 단계로
			if (f <= 1.0f) f *= 20.0f;
			arr[i] = (byte)Mathf.Clamp(Mathf.RoundToInt(f), 0, 255);
		}
		SetPositionArray(stPosition, arr);
		return stPosition;
	}

	public static string ConvertToStringPosition(PositionType ePosition)
	{
		switch (ePosition)
		{
		case PositionType.GK:	return "GK";
		case PositionType.DL:	return "DL";
		case PositionType.DC:	return "DC";
		case PositionType.DR:	return "DR";
		case PositionType.WBL:	return "WBL";
		case PositionType.DM:	return "DM";
		case PositionType.WBR:	return "WBR";
		case PositionType.ML:	return "ML";
		case PositionType.MC:	return "MC";
		case PositionType.MR:	return "MR";
		case PositionType.AML:	return "AML";
		case PositionType.AMC:	return "AMC";
		case PositionType.AMR:	return "AMR";
		case PositionType.LWF:	return "LWF";
		case PositionType.ST:	return "ST";
		case PositionType.RWF:	return "RWF";
		default:				return string.Empty;
		}
	}

	public static string ConvertToStringPosition(eLocationPlayer eLocation)
	{
		if (eLocation >= eLocationPlayer.SUB_1)
			return "SUB";
		return ConvertToStringPosition(GetPositionType(eLocation));
	}

	/// <summary>
	/// 포지션 -> 분류.
	/// </summary>
	public static PositionCate GetPositionCategory(PositionType ePosition)
	{
		switch (ePosition)
		{
		case PositionType.GK:
			return PositionCate.GK;
		case PositionType.DL:
		case PositionType.DC:
		case PositionType.DR:
		case PositionType.WBL:
		case PositionType.WBR:
			return PositionCate.DC;
		case PositionType.DM:
		case PositionType.ML:
		case PositionType.MC:
		case PositionType.MR:
		case PositionType.AML:
		case PositionType.AMC:
		case PositionType.AMR:
			return PositionCate.MC;
		case PositionType.LWF:
		case PositionType.ST:
		case PositionType.RWF:
			return PositionCate.ST;
		default:
			return PositionCate.NONE;
		}
	}

	/// <summary>
	/// 경기장 위치 -> 그 자리의 포지션.
	/// </summary>
	public static PositionType GetPositionType(eLocationPlayer eLocation)
	{
		switch (eLocation)
		{
		case eLocationPlayer.LOC_GK:	return PositionType.GK;
		case eLocationPlayer.LOC_DL:	return PositionType.DL;
		case eLocationPlayer.LOC_DCL:
		case eLocationPlayer.LOC_DCC:
		case eLocationPlayer.LOC_DCR:	return PositionType.DC;
		case eLocationPlayer.LOC_DR:	return PositionType.DR;
		case eLocationPlayer.LOC_DML:	return PositionType.WBL;
		case eLocationPlayer.LOC_DMCL:
		case eLocationPlayer.LOC_DMCC:
		case eLocationPlayer.LOC_DMCR:	return PositionType.DM;
		case eLocationPlayer.LOC_DMR:	return PositionType.WBR;
		case eLocationPlayer.LOC_ML:	return PositionType.ML;
		case eLocationPlayer.LOC_MCL:
		case eLocationPlayer.LOC_MCC:
		case eLocationPlayer.LOC_MCR:	return PositionType.MC;
		case eLocationPlayer.LOC_MR:	return PositionType.MR;
		case eLocationPlayer.LOC_AML:	return PositionType.AML;
		case eLocationPlayer.LOC_AMCL:
		case eLocationPlayer.LOC_AMCC:
		case eLocationPlayer.LOC_AMCR:	return PositionType.AMC;
		case eLocationPlayer.LOC_AMR:	return PositionType.AMR;
		case eLocationPlayer.LOC_FL:	return PositionType.LWF;
		case eLocationPlayer.LOC_FCL:
		case eLocationPlayer.LOC_FCC:
		case eLocationPlayer.LOC_FCR:	return PositionType.ST;
		case eLocationPlayer.LOC_FR:	return PositionType.RWF;
		default:						return PositionType.NONE;
		}
	}

	/// <summary>
	/// 자리 포지션과 선수의 주 포지션들 비교 : 주 포지션이면 None, 같은 분류면 Sub, 아니면 Hard.
	/// </summary>
	public static E_WaringType ComparePosition(PositionType eSlot, List<PositionType> listPlayerPosition)
	{
		if (PositionType.NONE == eSlot || null == listPlayerPosition)
			return E_WaringType.None;

		if (listPlayerPosition.Contains(eSlot))
			return E_WaringType.None;

		PositionCate eSlotCate = GetPositionCategory(eSlot);
		foreach (PositionType ePos in listPlayerPosition)
		{
			if (GetPositionCategory(ePos) == eSlotCate)
				return E_WaringType.Sub;
		}
		return E_WaringType.Hard;
	}

	/// <summary>
	/// 경기장 위치 표시 (위치 점 이미지와 포지션 이름).
	/// </summary>
	public static void SetLocation(eLocationPlayer eLocation, ref UISprite sprite, ref UILabel label, bool bShowSub, bool bShowColor)
	{
		bool bSub = eLocation >= eLocationPlayer.SUB_1;

		if (null != label)
		{
			label.text = (bSub && !bShowSub) ? string.Empty : ConvertToStringPosition(eLocation);
		}
		if (null != sprite)
		{
			sprite.gameObject.SetActive(!bSub || bShowSub);
			if (bShowColor)
				sprite.color = GetColorLocationDot(eLocation);
		}
	}

	/// <summary>
	/// 포지션 표시 (포지션 색 바탕과 이름).
	/// </summary>
	public static void SetPosition(ePositionPlayer ePosition, ref UISprite sprite, ref UILabel label)
	{
		PositionType eType = (PositionType)ePosition;
		if (null != label)
			label.text = ConvertToStringPosition(eType);
		if (null != sprite)
			sprite.color = ConvertToColorPosition(eType);
	}

	public static string GetStringLocation(eLocationPlayer eLocation)
	{
		return ConvertToStringPosition(eLocation);
	}

	/// <summary>
	/// Object name that sorts list items by line-up place: starters by location, then the bench;
	/// "NONE" for players outside the line-up, whom the callers name.
	/// </summary>
	public static string SortItemByLineUp(eLocationPlayer eLocation)
	{
		if (eLocation >= eLocationPlayer.LOC_START && eLocation < eLocationPlayer.LOC_END)
			return string.Format("0_{0:000}", (int)eLocation);
		if (eLocation >= eLocationPlayer.SUB_1 && eLocation <= eLocationPlayer.SUB_7)
			return string.Format("1_{0:000}", (int)eLocation);
		return "NONE";
	}

	#endregion

	#region Formation ----------------------------------------------------------------------------

	static readonly string[] m_arrFormationName = { "4-4-2", "4-3-3", "3-5-2", "3-4-3", "5-3-2", "5-4-1" };

	/// <summary>
	/// 포메이션 문자열 표 (팀 창단에서 쓰는 이름 -> 포메이션).
	/// </summary>
	public static void MakePosition()
	{
		m_DicPosition.Clear();
		for (int i = 0; i < m_arrFormationName.Length; ++i)
			m_DicPosition[m_arrFormationName[i]] = (CreatePosition)i;
	}

	/// <summary>
	/// 포메이션 11 자리의 경기장 위치 (골키퍼, 수비, 미드필더, 공격 순. 각 줄은 왼쪽부터).
	/// </summary>
	static eLocationPlayer[] GetFormationLocation(CreatePosition ePosition)
	{
		switch (ePosition)
		{
		case CreatePosition.F4_3_3:
			return new eLocationPlayer[] { eLocationPlayer.LOC_GK, eLocationPlayer.LOC_DL, eLocationPlayer.LOC_DCL, eLocationPlayer.LOC_DCR, eLocationPlayer.LOC_DR,
				eLocationPlayer.LOC_MCL, eLocationPlayer.LOC_MCC, eLocationPlayer.LOC_MCR, eLocationPlayer.LOC_FL, eLocationPlayer.LOC_FCC, eLocationPlayer.LOC_FR };
		case CreatePosition.F3_5_2:
			return new eLocationPlayer[] { eLocationPlayer.LOC_GK, eLocationPlayer.LOC_DCL, eLocationPlayer.LOC_DCC, eLocationPlayer.LOC_DCR, eLocationPlayer.LOC_ML,
				eLocationPlayer.LOC_MCL, eLocationPlayer.LOC_AMCC, eLocationPlayer.LOC_MCR, eLocationPlayer.LOC_MR, eLocationPlayer.LOC_FCL, eLocationPlayer.LOC_FCR };
		case CreatePosition.F3_4_3:
			return new eLocationPlayer[] { eLocationPlayer.LOC_GK, eLocationPlayer.LOC_DCL, eLocationPlayer.LOC_DCC, eLocationPlayer.LOC_DCR, eLocationPlayer.LOC_ML,
				eLocationPlayer.LOC_MCL, eLocationPlayer.LOC_MCR, eLocationPlayer.LOC_MR, eLocationPlayer.LOC_FL, eLocationPlayer.LOC_FCC, eLocationPlayer.LOC_FR };
		case CreatePosition.F5_3_2:
			return new eLocationPlayer[] { eLocationPlayer.LOC_GK, eLocationPlayer.LOC_DML, eLocationPlayer.LOC_DCL, eLocationPlayer.LOC_DCC, eLocationPlayer.LOC_DCR,
				eLocationPlayer.LOC_DMR, eLocationPlayer.LOC_MCL, eLocationPlayer.LOC_MCC, eLocationPlayer.LOC_MCR, eLocationPlayer.LOC_FCL, eLocationPlayer.LOC_FCR };
		case CreatePosition.F5_4_1:
			return new eLocationPlayer[] { eLocationPlayer.LOC_GK, eLocationPlayer.LOC_DML, eLocationPlayer.LOC_DCL, eLocationPlayer.LOC_DCC, eLocationPlayer.LOC_DCR,
				eLocationPlayer.LOC_DMR, eLocationPlayer.LOC_ML, eLocationPlayer.LOC_MCL, eLocationPlayer.LOC_MCR, eLocationPlayer.LOC_MR, eLocationPlayer.LOC_FCC };
		default:	// 4-4-2
			return new eLocationPlayer[] { eLocationPlayer.LOC_GK, eLocationPlayer.LOC_DL, eLocationPlayer.LOC_DCL, eLocationPlayer.LOC_DCR, eLocationPlayer.LOC_DR,
				eLocationPlayer.LOC_ML, eLocationPlayer.LOC_MCL, eLocationPlayer.LOC_MCR, eLocationPlayer.LOC_MR, eLocationPlayer.LOC_FCL, eLocationPlayer.LOC_FCR };
		}
	}

	/// <summary>
	/// 포메이션 11 자리의 포지션 (PositionType 값).
	/// </summary>
	public static void ConvertPostion(CreatePosition ePosition, ref int[] arrPosition)
	{
		eLocationPlayer[] arrLocation = GetFormationLocation(ePosition);
		if (null == arrPosition || arrPosition.Length < arrLocation.Length)
			arrPosition = new int[arrLocation.Length];

		for (int i = 0; i < arrLocation.Length; ++i)
			arrPosition[i] = (int)GetPositionType(arrLocation[i]);
	}

	/// <summary>
	/// 포메이션 11 자리의 경기장 위치 (eLocationPlayer 값, 서버로 보내는 값).
	/// </summary>
	public static void ConvertPacketPostion(CreatePosition ePosition, ref int[] arrLocation)
	{
		eLocationPlayer[] arr = GetFormationLocation(ePosition);
		if (null == arrLocation || arrLocation.Length < arr.Length)
			arrLocation = new int[arr.Length];

		for (int i = 0; i < arr.Length; ++i)
			arrLocation[i] = (int)arr[i];
	}

	public static List<eLocationPlayer> GetFormationType(eFormationType eType)
	{
		return new List<eLocationPlayer>(GetFormationLocation((CreatePosition)(int)eType));
	}

	/// <summary>
	/// "4-4-2" : 선발 위치들로 수비 - 미드필더 - 공격 인원.
	/// </summary>
	public static string GetStringFormation(eLocationPlayer[] arrLocation)
	{
		if (null == arrLocation)
			return string.Empty;

		int nDef = 0, nMid = 0, nAtt = 0;
		foreach (eLocationPlayer eLocation in arrLocation)
		{
			switch (GetPositionCategory(GetPositionType(eLocation)))
			{
			case PositionCate.DC:	++nDef;	break;
			case PositionCate.MC:	++nMid;	break;
			case PositionCate.ST:	++nAtt;	break;
			}
		}
		return string.Format("{0}-{1}-{2}", nDef, nMid, nAtt);
	}

	#endregion

	#region Player -------------------------------------------------------------------------------

	public static PositionType GetBestPosition(T_stPlayerInfo pPlayerInfo)
	{
		return (PositionType)pPlayerInfo.m_stPlayerInfoBasic.m_eBestPosition;
	}

	/// <summary>
	/// 능력치 평균. 골키퍼는 골키퍼 능력과 신체/정신, 필드선수는 공격/수비/신체/정신.
	/// </summary>
	public static float GetAverageAbility(T_stPlayerAbility stAbility, bool bGK)
	{
		if (null == stAbility)
			return 0.0f;

		int nPhy = stAbility.ab_phy_Speed + stAbility.ab_phy_Accel + stAbility.ab_phy_Agility + stAbility.ab_phy_Balance + stAbility.ab_phy_Stamina + stAbility.ab_phy_Jump;
		int nMen = stAbility.ab_men_Creativity + stAbility.ab_men_Vision + stAbility.ab_men_Determination + stAbility.ab_men_Decision + stAbility.ab_men_Aggressive + stAbility.ab_men_Influence;

		if (bGK)
		{
			int nGK = stAbility.ab_gk_Reflex + stAbility.ab_gk_Command + stAbility.ab_gk_GoalKick + stAbility.ab_gk_OneOnOne + stAbility.ab_gk_Handling + stAbility.ab_gk_ArialAbility;
			return (nGK + nPhy + nMen) / 18.0f;
		}

		int nAtt = stAbility.ab_att_Pass + stAbility.ab_att_Cross + stAbility.ab_att_Shoot + stAbility.ab_att_OffTheBall + stAbility.ab_att_Dribble + stAbility.ab_att_Touch;
		int nDef = stAbility.ab_def_Pressure + stAbility.ab_def_Marking + stAbility.ab_def_Positioning + stAbility.ab_def_Tackle + stAbility.ab_def_Intercept + stAbility.ab_def_Concentration;
		return (nAtt + nDef + nPhy + nMen) / 24.0f;
	}

	/// <summary>
	/// 능력치 평균의 별 개수 (0~11 등급).
	/// </summary>
	public static int ConvertLevel(T_stPlayerAbility stAbility, bool bGK)
	{
		return PlayerFunction.GetPlayerGrade(GetAverageAbility(stAbility, bGK));
	}

	/// <summary>
	/// 목표 레벨에 도달하는데 필요한 경험치 (천재성에 따라).
	/// </summary>
	public static int CalculateNextLvExp(int iTargetLevel, int iGenius)
	{
		return new PlayerFunction().GetNeededExp_ToReachLevelTotal(iTargetLevel, iGenius);
	}

	/// <summary>
	/// 현재 체력 (마지막 갱신 이후 회복 포함).
	/// </summary>
	public static byte GetPlayerStamina(T_stPlayerInfo pPlayerInfo)
	{
		if (null == pPlayerInfo)
			return 0;
		return PlayerFunction.GetPlayerStamina(pPlayerInfo, GetServerTime());
	}

	/// <summary>
	/// 훈련에 필요한 최소 체력.
	/// </summary>
	public static byte GetMiniumStamina(ePlayerTrainigType eType)
	{
		dataLinkBase link = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Training_Formula);
		if (null != link)
		{
			foreach (IBaseData data in link.GetLinked())
			{
				hdTraining_Formula pFormula = data as hdTraining_Formula;
				// 훈련 한번에 쓰는 체력 이상 있어야 한다.
				if (null != pFormula && pFormula.m_ePlayerTrainigType == eType)
					return pFormula.m_byUseStamina;
			}
		}
		return 0;
	}

	public static hdPlayerStaminaGrade GetStaminaGrade(int nStamina)
	{
		return GetRangeRow<hdPlayerStaminaGrade>(TTYPE.eData_PlayerStaminaGrade, nStamina, p => p.m_nMin, p => p.m_nMax);
	}

	public static hdPlayerSatisfactionGrade GetSatisfactionGrade(int nSatisfaction)
	{
		return GetRangeRow<hdPlayerSatisfactionGrade>(TTYPE.eData_PlayerSatisfactionGrade, nSatisfaction, p => p.m_nMin, p => p.m_nMax);
	}

	public static hdPlayerSatisfactionRecovery GetSatisfactionRecovery(int nValue)
	{
		return GetRangeRow<hdPlayerSatisfactionRecovery>(TTYPE.eData_PlayerSatisfactionRecovery, nValue, p => p.m_nMin, p => p.m_nMax);
	}

	/// <summary>
	/// The row of the table whose min..max range holds the value, else the table's last row.
	/// </summary>
	static T GetRangeRow<T>(TTYPE eTable, int nValue, System.Func<T, int> fnMin, System.Func<T, int> fnMax) where T : class
	{
		dataLinkBase link = utilSingleTon<theManagerBaseData>.Instance.GetTableData(eTable);
		if (null == link)
			return null;
		T pLast = null;
		foreach (IBaseData data in link.GetLinked())
		{
			T pRow = data as T;
			if (null == pRow)
				continue;
			pLast = pRow;
			if (nValue >= fnMin(pRow) && nValue <= fnMax(pRow))
				return pRow;
		}
		return pLast;
	}

	public static LicensePlayerCardGrade GetPlayerCardGrade(int indexLicensePlayer)
	{
		if (0 == indexLicensePlayer)
			return LicensePlayerCardGrade.Virtual;

		hdLicensePlayer pLicense = GetBaseData(TTYPE.eData_LicensePlayer, indexLicensePlayer) as hdLicensePlayer;
		if (null == pLicense)
			return LicensePlayerCardGrade.Normal;
		return (LicensePlayerCardGrade)pLicense.m_ePlayerType;
	}

	/// <summary>
	/// 레벨 제한이 풀린 선수 (최고 레벨 도달).
	/// </summary>
	public static bool GetUnlimitLevel(T_stPlayerInfo pPlayerInfo)
	{
		if (null == pPlayerInfo)
			return false;
		dataLinkBase link = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_PlayerExp);
		int nMaxLevel = (null == link) ? 0 : link.GetLinked().Count;
		return nMaxLevel > 0 && pPlayerInfo.m_byExperienceLevel >= nMaxLevel - 1;
	}

	static appDataPlayer GetPlayerData()
	{
		return GetHouseObject<appDataPlayer>(eTableData.eTable_Player);
	}

	/// <summary>
	/// 선수의 전술 위치 (명단에 없으면 LOC_NONE).
	/// </summary>
	public static eLocationPlayer GetPlayerTacticsLocation(long serialPlayer)
	{
		appDataPlayer pData = GetPlayerData();
		if (null == pData)
			return eLocationPlayer.LOC_NONE;

		T_stTacticsPlayer pTactics;
		if (pData.m_dicPlayerTactics.TryGetValue(serialPlayer, out pTactics))
			return pTactics.m_eLocation;
		return eLocationPlayer.LOC_NONE;
	}

	/// <summary>
	/// 두 선수의 전술 위치 바꾸기.
	/// </summary>
	public static void PlayerTacticsSwap(long serialA, long serialB)
	{
		appDataPlayer pData = GetPlayerData();
		if (null == pData)
			return;
		pData.PlayerTacticsSwap(serialA, serialB);
	}

	public static T_stTacticsTeam CloneTacticsTeam(T_stTacticsTeam src)
	{
		if (null == src)
			return null;

		T_stTacticsTeam dst = new T_stTacticsTeam();
		dst.m_serialTeam = src.m_serialTeam;
		dst.m_indexTactics = src.m_indexTactics;

		dst.m_stTacticsTeamDetail = new T_stTacticsTeamDetail();
		if (null != src.m_stTacticsTeamDetail)
		{
			dst.m_stTacticsTeamDetail.byDefenceLine		= src.m_stTacticsTeamDetail.byDefenceLine;
			dst.m_stTacticsTeamDetail.byWidth			= src.m_stTacticsTeamDetail.byWidth;
			dst.m_stTacticsTeamDetail.byTempo			= src.m_stTacticsTeamDetail.byTempo;
			dst.m_stTacticsTeamDetail.byOffsideTrap		= src.m_stTacticsTeamDetail.byOffsideTrap;
			dst.m_stTacticsTeamDetail.byPassDirection	= src.m_stTacticsTeamDetail.byPassDirection;
			dst.m_stTacticsTeamDetail.byWasteTime		= src.m_stTacticsTeamDetail.byWasteTime;
		}

		dst.m_vecTacticsPlayer = new packetVector("T_stTacticsPlayer");
		if (null != src.m_vecTacticsPlayer)
		{
			for (int i = 0; i < src.m_vecTacticsPlayer.Length(); ++i)
			{
				T_stTacticsPlayer pSrc = (T_stTacticsPlayer)src.m_vecTacticsPlayer[i];
				T_stTacticsPlayer pDst = new T_stTacticsPlayer();
				pDst.m_serialPlayer = pSrc.m_serialPlayer;
				pDst.m_eLocation = pSrc.m_eLocation;
				pDst.m_stPlayerTacticsDetail = new T_stTacticsPlayerDetail();
				if (null != pSrc.m_stPlayerTacticsDetail)
				{
					pDst.m_stPlayerTacticsDetail.byPassType			= pSrc.m_stPlayerTacticsDetail.byPassType;
					pDst.m_stPlayerTacticsDetail.byPressure			= pSrc.m_stPlayerTacticsDetail.byPressure;
					pDst.m_stPlayerTacticsDetail.byDefenceType		= pSrc.m_stPlayerTacticsDetail.byDefenceType;
					pDst.m_stPlayerTacticsDetail.byOverlapping		= pSrc.m_stPlayerTacticsDetail.byOverlapping;
					pDst.m_stPlayerTacticsDetail.byDribble			= pSrc.m_stPlayerTacticsDetail.byDribble;
					pDst.m_stPlayerTacticsDetail.byLongShot			= pSrc.m_stPlayerTacticsDetail.byLongShot;
					pDst.m_stPlayerTacticsDetail.byCross			= pSrc.m_stPlayerTacticsDetail.byCross;
					pDst.m_stPlayerTacticsDetail.byThroughPass		= pSrc.m_stPlayerTacticsDetail.byThroughPass;
					pDst.m_stPlayerTacticsDetail.byMarkingDistance	= pSrc.m_stPlayerTacticsDetail.byMarkingDistance;
				}
				dst.m_vecTacticsPlayer.Add(pDst);
			}
		}

		dst.m_vecTacticsPlayerRoll = new packetVector("T_stTacticsPlayerRoll");
		if (null != src.m_vecTacticsPlayerRoll)
		{
			for (int i = 0; i < src.m_vecTacticsPlayerRoll.Length(); ++i)
			{
				T_stTacticsPlayerRoll pSrc = (T_stTacticsPlayerRoll)src.m_vecTacticsPlayerRoll[i];
				T_stTacticsPlayerRoll pDst = new T_stTacticsPlayerRoll();
				pDst.m_ePlayerTacticsRoll = pSrc.m_ePlayerTacticsRoll;
				pDst.m_vecSerialPlayers = new packetVector("INT64");
				if (null != pSrc.m_vecSerialPlayers)
				{
					for (int j = 0; j < pSrc.m_vecSerialPlayers.Length(); ++j)
						pDst.m_vecSerialPlayers.Add(pSrc.m_vecSerialPlayers[j]);
				}
				dst.m_vecTacticsPlayerRoll.Add(pDst);
			}
		}
		return dst;
	}

	/// <summary>
	/// 0~255 로 저장된 전술값을 0~100 으로.
	/// </summary>
	public static float ConvertToFloatTacticsValue(byte byValue)
	{
		return byValue;
	}

	public static eTeamTactics_MatcEngine ConvertToEngineTeamTactics(eTeamTactics eTactics)
	{
		return (eTeamTactics_MatcEngine)Enum.Parse(typeof(eTeamTactics_MatcEngine), eTactics.ToString());
	}

	public static ePersonalStrategy_MatchEngine ConvertToEnginePersonalTactics(ePersonalStrategyType eStrategy)
	{
		return (ePersonalStrategy_MatchEngine)Enum.Parse(typeof(ePersonalStrategy_MatchEngine), eStrategy.ToString());
	}

	/// <summary>
	/// 경기에 나갈 수 없는 선수 (부상, 출전정지, 이적시장 등록).
	/// </summary>
	public static ePlayerMatchState GetPlayerMatchState(T_stPlayerInfo pPlayerInfo)
	{
		if (null == pPlayerInfo)
			return ePlayerMatchState.Disable;

		if (0 != pPlayerInfo.m_indexProtoInjury)
			return ePlayerMatchState.Disable;
		if (0 != pPlayerInfo.m_byMatchSuspensionCount)
			return ePlayerMatchState.Disable;
		if (ePlayerSwitchReason.ePlayerSwitchReason_Market_Regist == GetPlayerSwitchReason(pPlayerInfo))
			return ePlayerMatchState.Disable;
		return ePlayerMatchState.Enable;
	}

	/// <summary>
	/// 인터뷰 할 수 없는 선수 (이적시장 등록).
	/// </summary>
	public static ePlayerMatchState GetPlayerInterviewState(T_stPlayerInfo pPlayerInfo)
	{
		if (null == pPlayerInfo)
			return ePlayerMatchState.Disable;
		if (ePlayerSwitchReason.ePlayerSwitchReason_Market_Regist == GetPlayerSwitchReason(pPlayerInfo))
			return ePlayerMatchState.Disable;
		return ePlayerMatchState.Enable;
	}

	/// <summary>
	/// 이적시장에 등록된 선수면 Market_Regist.
	/// </summary>
	public static ePlayerSwitchReason GetPlayerSwitchReason(T_stPlayerInfo pPlayerInfo)
	{
		appDataPlayer pData = GetPlayerData();
		if (null != pData && null != pPlayerInfo && pData.m_dicSimpleTransferInfo.ContainsKey(pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer))
			return ePlayerSwitchReason.ePlayerSwitchReason_Market_Regist;
		return ePlayerSwitchReason.ePlayerSwitchReason_Invalid;
	}

	/// <summary>
	/// Player info of a license player as the tables describe him (card shown before the server
	/// has sent the player itself).
	/// </summary>
	public static T_stPlayerInfo GetLicensePlayerTableDataToStructure(int indexLicensePlayer)
	{
		T_stPlayerInfo pInfo = new T_stPlayerInfo();
		hdLicensePlayer pLicense = GetBaseData(TTYPE.eData_LicensePlayer, indexLicensePlayer) as hdLicensePlayer;
		if (null == pLicense)
		{
			appLog.LogWarning("GetLicensePlayerTableDataToStructure - 선수 없음 : " + indexLicensePlayer);
			return pInfo;
		}

		pInfo.m_stPlayerInfoBasic.m_strPlayerName		= pLicense.m_strPlayerName;
		pInfo.m_stPlayerInfoBasic.m_ePlayerType			= (ePlayerType)pLicense.m_ePlayerType;
		pInfo.m_stPlayerInfoBasic.m_indexLicensePlayer	= (ushort)indexLicensePlayer;
		pInfo.m_stPlayerInfoBasic.m_byAge				= pLicense.m_byAge;
		pInfo.m_stPlayerInfoBasic.m_byStamina			= 100;
		pInfo.m_stPlayerInfoBasic.m_eLocationPlayer		= eLocationPlayer.LOC_NONE;
		pInfo.m_stPlayerInfoBasic.m_eBestPosition		= pLicense.m_eBestPosition;
		pInfo.m_stPlayerInfoBasic.m_fAvgAbility			= pLicense.m_fAvgAbility;

		pInfo.m_byHeight			= pLicense.m_byHeight;
		pInfo.m_byWeight			= pLicense.m_byWeight;
		pInfo.m_wYear				= pLicense.m_wYear;
		pInfo.m_nProtoNation		= pLicense.m_indexNation;
		pInfo.m_nProtoClub			= pLicense.m_indexClub;
		pInfo.m_eFoot				= (ePlayerFoot)pLicense.m_nFoot;
		pInfo.m_byExperienceLevel	= pLicense.m_byExperienceLevel;
		pInfo.m_nExp				= pLicense.m_nExp.boundaryMin;
		pInfo.m_stAbility			= pLicense.m_stAbility;
		pInfo.m_stPosition			= pLicense.m_stPosition;
		pInfo.m_nFanCount			= pLicense.m_nFanCount;
		pInfo.m_byRetirementAge		= pLicense.m_byRetirementAge.boundaryMax;

		pInfo.m_stPlayerTalent.ab_tal_Adaptable			= pLicense.m_byAb_tal_Adaptable.boundaryMax;
		pInfo.m_stPlayerTalent.ab_tal_Hardworking		= pLicense.m_byAb_tal_Hardworking.boundaryMax;
		pInfo.m_stPlayerTalent.ab_tal_Technical			= pLicense.m_byAb_tal_Technical.boundaryMax;
		pInfo.m_stPlayerTalent.ab_tal_Physical			= pLicense.m_byAb_tal_Physical.boundaryMax;
		pInfo.m_stPlayerTalent.ab_tal_Mental			= pLicense.m_byAb_tal_Mental.boundaryMax;
		pInfo.m_stPlayerTalent.ab_tal_InjuryFrequency	= pLicense.m_byAb_tal_InjuryFrequency.boundaryMax;
		pInfo.m_stPlayerTalent.ab_tal_Genius			= pLicense.m_byAb_tal_Genius.boundaryMax;

		if (0.0f == pInfo.m_stPlayerInfoBasic.m_fAvgAbility)
			pInfo.m_stPlayerInfoBasic.m_fAvgAbility = GetAverageAbility(pInfo.m_stAbility, ePositionPlayer.POS_GK == pInfo.m_stPlayerInfoBasic.m_eBestPosition);
		return pInfo;
	}

	/// <summary>
	/// 경기 데이터의 능력치 배열(순서는 T_stPlayerAbility) -> 능력치.
	/// </summary>
	public static T_stPlayerAbility GetConvertPlayerAbility(ushort[] ausAbility)
	{
		T_stPlayerAbility st = new T_stPlayerAbility();
		if (null == ausAbility)
			return st;

		byte[] arr = new byte[30];
		for (int i = 0; i < arr.Length && i < ausAbility.Length; ++i)
			arr[i] = (byte)Math.Min((int)ausAbility[i], 255);

		st.ab_att_Pass = arr[0];			st.ab_att_Cross = arr[1];			st.ab_att_Shoot = arr[2];
		st.ab_att_OffTheBall = arr[3];		st.ab_att_Dribble = arr[4];			st.ab_att_Touch = arr[5];
		st.ab_def_Pressure = arr[6];		st.ab_def_Marking = arr[7];			st.ab_def_Positioning = arr[8];
		st.ab_def_Tackle = arr[9];			st.ab_def_Intercept = arr[10];		st.ab_def_Concentration = arr[11];
		st.ab_phy_Speed = arr[12];			st.ab_phy_Accel = arr[13];			st.ab_phy_Agility = arr[14];
		st.ab_phy_Balance = arr[15];		st.ab_phy_Stamina = arr[16];		st.ab_phy_Jump = arr[17];
		st.ab_men_Creativity = arr[18];		st.ab_men_Vision = arr[19];			st.ab_men_Determination = arr[20];
		st.ab_men_Decision = arr[21];		st.ab_men_Aggressive = arr[22];		st.ab_men_Influence = arr[23];
		st.ab_gk_Reflex = arr[24];			st.ab_gk_Command = arr[25];			st.ab_gk_GoalKick = arr[26];
		st.ab_gk_OneOnOne = arr[27];		st.ab_gk_Handling = arr[28];		st.ab_gk_ArialAbility = arr[29];
		return st;
	}

	/// <summary>
	/// 경기 데이터의 재능 배열(순서는 T_stPlayerTalent) -> 재능.
	/// </summary>
	public static T_stPlayerTalent GetConvertPlayerTalent(ushort[] ausTalent)
	{
		T_stPlayerTalent st = new T_stPlayerTalent();
		if (null == ausTalent)
			return st;

		byte[] arr = new byte[7];
		for (int i = 0; i < arr.Length && i < ausTalent.Length; ++i)
			arr[i] = (byte)Math.Min((int)ausTalent[i], 255);

		st.ab_tal_Hardworking = arr[0];
		st.ab_tal_Technical = arr[1];
		st.ab_tal_Physical = arr[2];
		st.ab_tal_Mental = arr[3];
		st.ab_tal_InjuryFrequency = arr[4];
		st.ab_tal_Genius = arr[5];
		st.ab_tal_Adaptable = arr[6];
		return st;
	}

	/// <summary>
	/// 경기 데이터 이름으로 라이센스 선수 찾기 (없으면 0).
	/// </summary>
	public static int GetForKeyToPlayerID(string strPlayerName)
	{
		hdLicensePlayer pLicense = FindLicensePlayerByName(strPlayerName);
		return (null == pLicense) ? 0 : pLicense.GetIndex();
	}

	public static bool GetForKeyToLisence(string strPlayerName)
	{
		return null != FindLicensePlayerByName(strPlayerName);
	}

	static hdLicensePlayer FindLicensePlayerByName(string strPlayerName)
	{
		if (string.IsNullOrEmpty(strPlayerName))
			return null;

		string strName = strPlayerName.TrimEnd('\0');
		dataLinkBase link = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_LicensePlayer);
		if (null == link)
			return null;
		foreach (IBaseData data in link.GetLinked())
		{
			hdLicensePlayer pLicense = data as hdLicensePlayer;
			if (null != pLicense && (pLicense.m_strPlayerName == strName || GetStringLocalizing(pLicense.m_strPlayerName) == strName))
				return pLicense;
		}
		return null;
	}

	/// <summary>
	/// 회복 버튼 : 부상중이면 부상 코치, 아니면 체력 코치. 쓸 수 있는 감독 스킬 목록을 요청하고
	/// (CPT_SKILL_UB_RQ_USABLE) 응답이 오면 코치 화면이 열린다 (AddCoach). 체력이 가득한 선수는 팝업만.
	/// 코치 화면이 대상 선수를 찾도록 appUIMgr.m_pCurPlayerInfo 에 남긴다.
	/// </summary>
	public static void DoRecoverClicked(T_stPlayerInfo pPlayerInfo)
	{
		if (null == pPlayerInfo)
			return;

		bool bInjury = 0 != pPlayerInfo.m_indexProtoInjury && pPlayerInfo.m_stInjuryEndDate > GetServerTime();
		byte byStamina = GetPlayerStamina(pPlayerInfo);
		if (!bInjury && byStamina >= 100)
		{
			utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_45", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
			return;
		}

		appDataLogin pLogin = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		if (null == pLogin)
		{
			appLog.LogError("DoRecoverClicked - 로그인 정보 없음");
			return;
		}

		utilSingleTon<appUIMgr>.Instance.m_pCurPlayerInfo = pPlayerInfo;

		AddLoadingPage(5.0f);

		CPT_SKILL_UB_RQ_USABLE pPacket = new CPT_SKILL_UB_RQ_USABLE();
		pPacket.m_keyRoute = pLogin.m_serialUser;
		pPacket.m_serialTeam = pLogin.m_serialTeam;
		pPacket.m_eLoadingGroup = bInjury ? eSkillLoadingGroup.eSkillLoadingGroup_Injury : eSkillLoadingGroup.eSkillLoadingGroup_Stamina;
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby);
	}

	#endregion

	#region League / Standing --------------------------------------------------------------------

	/// <summary>
	/// Division names of the regular league (list[0] is division 1), read from the competition
	/// tables once they are loaded.
	/// </summary>
	public static void MakeLeagueNameList()
	{
		m_listLeagueName.Clear();

		dataLinkBase link = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Competition_Division2Competition);
		if (null == link)
			return;

		SortedDictionary<ushort, string> dicName = new SortedDictionary<ushort, string>();
		foreach (IBaseData data in link.GetLinked())
		{
			hdCompetitonDivision2Competition pDivision = data as hdCompetitonDivision2Competition;
			if (null == pDivision || 0 == pDivision.m_usDivision)
				continue;
			if (!dicName.ContainsKey(pDivision.m_usDivision))
				dicName.Add(pDivision.m_usDivision, pDivision.m_strLeagueName);
		}
		m_listLeagueName.AddRange(dicName.Values);
	}

	public static List<string> GetListLeagueName()
	{
		if (0 == m_listLeagueName.Count)
			MakeLeagueNameList();
		return m_listLeagueName;
	}

	/// <summary>
	/// 디비전 이름 (범위 밖이면 빈 문자열).
	/// </summary>
	public static string GetStringLeagueName(int nDivision)
	{
		List<string> list = GetListLeagueName();
		if (nDivision < 1 || nDivision > list.Count)
			return string.Empty;
		return GetStringLocalizing(list[nDivision - 1]);
	}

	/// <summary>
	/// 순위에 따른 승강 : 1 승격, -1 강등, 0 유지. The up/down table moves the ranks of a division
	/// of a competition of eType to another division.
	/// </summary>
	public static short GetStandingUpDownState(eGameType eType, ushort usDivision, int nRank)
	{
		dataLinkBase link = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Competition_UpDown);
		if (null == link)
			return 0;

		foreach (IBaseData data in link.GetLinked())
		{
			hdCompetitonUpDown pUpDown = data as hdCompetitonUpDown;
			if (null == pUpDown || pUpDown.m_usFromDivision != usDivision)
				continue;
			if (nRank < pUpDown.m_usMinRank || nRank > pUpDown.m_usMaxRank)
				continue;

			hdCompetiton pCompetition = GetBaseData(TTYPE.eData_Competition, pUpDown.m_indexFromCompetition) as hdCompetiton;
			if (null != pCompetition && pCompetition.m_eGameType != eType)
				continue;

			// 디비전 숫자가 작을수록 상위 리그
			if (pUpDown.m_usToDivision < pUpDown.m_usFromDivision)
				return 1;
			if (pUpDown.m_usToDivision > pUpDown.m_usFromDivision)
				return -1;
		}
		return 0;
	}

	public static Standing GetUIMgr_Standing()
	{
		GameObject gob = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Standing);
		return (null == gob) ? null : gob.GetComponent<Standing>();
	}

	#endregion

	#region Reward -------------------------------------------------------------------------------

	/// <summary>
	/// 보상 하나의 이름, 이미지, 설명. 모르는 보상이면 false.
	/// </summary>
	public static bool GetItemInfo(hdReward pReward, out string strName, out string strImage, out string strNote)
	{
		strName = string.Empty;
		strImage = string.Empty;
		strNote = string.Empty;

		if (null == pReward)
			return false;

		switch ((eRewardType)pReward.m_nRewardType)
		{
		case eRewardType.eRewardType_Money:
			strName = GetUIMoney(pReward.m_nRewardParam1, true);
			strImage = "Results_icon_rmoney";
			strNote = "$KeyString:UI_Money";
			return true;
		case eRewardType.eRewardType_Cash:
			strName = GetUIMoney(pReward.m_nRewardParam1, true);
			strImage = "Results_icon_cash";
			strNote = "$KeyString:UI_Cash";
			return true;
		case eRewardType.eRewardType_Item:
			{
				hdItem pItem = GetBaseData(TTYPE.eData_Item, pReward.m_nRewardParam1) as hdItem;
				if (null == pItem)
					return false;
				strName = pItem.m_strItemName;
				strImage = pItem.m_strIcon;
				strNote = pItem.m_strDesc;
			}
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// 보상 그룹의 첫 보상 정보와 그룹 전체 개수.
	/// </summary>
	public static bool GetItemInfoFromRewardGroup(hdRewardGroup pGroup, out string strName, out string strImage, out string strNote, out int nAmounts)
	{
		strName = string.Empty;
		strImage = string.Empty;
		strNote = string.Empty;
		nAmounts = 0;

		if (null == pGroup)
			return false;

		bool bResult = false;
		foreach (IBaseData data in pGroup.m_linkReward.GetLinked())
		{
			hdReward pReward = data as hdReward;
			if (null == pReward)
				continue;
			if (!bResult)
				bResult = GetItemInfo(pReward, out strName, out strImage, out strNote);
			++nAmounts;
		}
		return bResult;
	}

	#endregion

	#region Skill --------------------------------------------------------------------------------

	static System.Xml.XmlDocument LoadSkillXml(string strXml)
	{
		if (string.IsNullOrEmpty(strXml))
			return null;
		System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
		doc.XmlResolver = null;
		try
		{
			doc.LoadXml(strXml);
		}
		catch (System.Xml.XmlException e)
		{
			appLog.LogWarning("스킬 XML 오류 : " + e.Message);
			return null;
		}
		return doc;
	}

	static int GetSkillXmlValue(System.Xml.XmlNode node, string strName)
	{
		if (null == node)
			return 0;

		string strValue = null;
		if (null != node.Attributes && null != node.Attributes[strName])
			strValue = node.Attributes[strName].Value;
		else if (null != node[strName])
			strValue = node[strName].InnerText;

		int nValue = 0;
		int.TryParse(strValue, out nValue);
		return nValue;
	}

	/// <summary>
	/// 스킬 사용 결과 XML 의 아이템 번호 (첫 번째).
	/// </summary>
	public static int GetSkillXMLIndexItem(string strXml)
	{
		List<int> list = GetSkillXMLIndexItemList(strXml);
		return (list.Count > 0) ? list[0] : 0;
	}

	/// <summary>
	/// 스킬 사용 결과 XML 의 아이템 번호 전부.
	/// </summary>
	public static List<int> GetSkillXMLIndexItemList(string strXml)
	{
		List<int> list = new List<int>();
		System.Xml.XmlDocument doc = LoadSkillXml(strXml);
		if (null == doc)
			return list;

		foreach (System.Xml.XmlNode node in doc.GetElementsByTagName("*"))
		{
			int nIndex = GetSkillXmlValue(node, "indexItem");
			if (0 != nIndex)
				list.Add(nIndex);
		}
		return list;
	}

	/// <summary>
	/// 스킬 사용 결과 XML 의 변화량.
	/// </summary>
	public static int GetSkillXMLDeltaValue(string strXml)
	{
		System.Xml.XmlDocument doc = LoadSkillXml(strXml);
		if (null == doc)
			return 0;

		foreach (System.Xml.XmlNode node in doc.GetElementsByTagName("*"))
		{
			int nDelta = GetSkillXmlValue(node, "deltaValue");
			if (0 != nDelta)
				return nDelta;
		}
		return 0;
	}

	#endregion

	#region Billing receipt ----------------------------------------------------------------------

	/// <summary>
	/// Keeps the purchase that is waiting for the server's answer (in the Receipt setting), so it
	/// can be sent again if the game stops before the server has answered.
	/// </summary>
	public static void SaveItemReceipt(CPT_BILLING_UB_RQ_ITEM_BUY pPacket)
	{
		if (null == pPacket)
			return;

		utilEncodeDecodeBuffer buffer = new utilEncodeDecodeBuffer(4 * 1024);
		pPacket.EncodeDecode(eEncodeDecode.eEncode, ref buffer);

		byte[] arrData = new byte[buffer.GetUsedSize()];
		Array.Copy(buffer.GetBuffer(), arrData, arrData.Length);
		appConfig.SetConfig(appConfig.E_ConfigType.Receipt, Convert.ToBase64String(arrData));
	}

	/// <summary>
	/// 저장된 구매 영수증 (없으면 null).
	/// </summary>
	public static CPT_BILLING_UB_RQ_ITEM_BUY LoadItemReceipt()
	{
		string strData = appConfig.GetConfig(appConfig.E_ConfigType.Receipt);
		if (string.IsNullOrEmpty(strData))
			return null;

		byte[] arrData;
		try
		{
			arrData = Convert.FromBase64String(strData);
		}
		catch (FormatException)
		{
			appLog.LogError("LoadItemReceipt - 저장된 영수증이 잘못됨");
			return null;
		}

		CPT_BILLING_UB_RQ_ITEM_BUY pPacket = new CPT_BILLING_UB_RQ_ITEM_BUY();
		utilEncodeDecodeBuffer buffer = new utilEncodeDecodeBuffer(ref arrData);
		pPacket.EncodeDecode(eEncodeDecode.eDecode, ref buffer);
		return pPacket;
	}

	/// <summary>
	/// 처리가 끝난 영수증 지우기.
	/// </summary>
	public static void RefreshItemReceipt(string strFileName)
	{
		appLog.Log("RefreshItemReceipt : " + strFileName);
		appConfig.SetConfig(appConfig.E_ConfigType.Receipt, string.Empty);
	}

	#endregion

	#region UI -----------------------------------------------------------------------------------

	/// <summary>
	/// 로딩 화면 (fTime 초가 지나면 저절로 닫힘).
	/// </summary>
	public static void AddLoadingPage(float fTime = LoadingMaxTime)
	{
		utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(false, true, fTime);
	}

	public static void RemoveLoadingPage()
	{
		utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
	}

	/// <summary>
	/// 자식 오브젝트 모두 삭제.
	/// </summary>
	public static void ClearChild(GameObject gobParent)
	{
		if (null == gobParent)
			return;

		List<GameObject> listChild = new List<GameObject>();
		for (int i = 0; i < gobParent.transform.childCount; ++i)
			listChild.Add(gobParent.transform.GetChild(i).gameObject);

		foreach (GameObject gob in listChild)
		{
			gob.transform.parent = null;
			UnityEngine.Object.Destroy(gob);
		}
	}

	public static void ApplicationExit()
	{
		Application.Quit();
	}

	/// <summary>
	/// 전술 슬라이더 한 줄 (제목, 양 끝 설명, 값). 값이 바뀌면 gobTarget 의 strMethod 가 불린다.
	/// </summary>
	public static StrategySettingItem AddStrategySettingItem(GameObject gobBasicItem, GameObject gobParent, string strTitle, string strMin, string strMax,
															 int nValue, GameObject gobTarget, string strMethod)
	{
		GameObject gob = NGUITools.AddChild(gobParent, gobBasicItem);
		gob.SetActive(true);

		StrategySettingItem comItem = gob.GetComponent<StrategySettingItem>();
		if (null == comItem)
			return null;

		comItem.SetData(strTitle, strMin, strMax, nValue, gobTarget, strMethod);
		return comItem;
	}

	/// <summary>
	/// 내 팀정보 : 감독 스킬을 받은 뒤 팀정보 화면이 열린다 (AddTeamInfoMePrefab).
	/// </summary>
	public static void AddTeamInfoMe()
	{
		appDataCoach pCoach = GetHouseObject<appDataCoach>(eTableData.eTable_Coach);
		if (null != pCoach)
			pCoach.m_eDataCoachType = appDataCoach.eDataCoachType.TeamInfoMe;

		SendLoadMySkill();
	}

	/// <summary>
	/// 친구 : 감독 스킬을 받은 뒤 친구목록을 받아서 친구 화면이 열린다 (AddFriendPrefab).
	/// </summary>
	public static void AddFriend()
	{
		appDataCoach pCoach = GetHouseObject<appDataCoach>(eTableData.eTable_Coach);
		if (null != pCoach)
			pCoach.m_eDataCoachType = appDataCoach.eDataCoachType.Coach;

		SendLoadMySkill();
	}

	static void SendLoadMySkill()
	{
		appDataLogin pLogin = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		if (null == pLogin)
		{
			appLog.LogError("SendLoadMySkill - 로그인 정보 없음");
			return;
		}

		CPT_SKILL_UB_RQ_LOAD_MINE pPacket = new CPT_SKILL_UB_RQ_LOAD_MINE();
		pPacket.m_keyRoute = pLogin.m_serialUser;

		AddLoadingPage();
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server(pPacket, SERVER_TYPE.SERVER_Lobby, true);
	}

	public static void AddTeamInfoMePrefab()
	{
		RemoveLoadingPage();

		GameObject gob = utilSingleTon<appUIMgr>.Instance.AttachPrefabObj("Prefabs/pnl_TeamInfoMe");
		if (null != gob)
			gob.transform.localPosition = new Vector3(0.0f, 0.0f, -200.0f);
	}

	/// <summary>
	/// 팀정보를 다시 연다 (스킬 초기화 뒤).
	/// </summary>
	public static void RestartTeamInfome()
	{
		GameObject gob = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamInfoMe);
		if (null != gob)
		{
			utilSingleTon<appUIMgr>.Instance.UnregisterUI(eUIType.TeamInfoMe);
			UnityEngine.Object.Destroy(gob);
		}
		AddTeamInfoMe();
	}

	public static void AddFriendPrefab()
	{
		RemoveLoadingPage();

		if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Friend))
			return;

		GameObject gob = utilSingleTon<appUIMgr>.Instance.AttachPrefabObj("Prefabs/pnl_Friend");
		if (null != gob)
			gob.transform.localPosition = new Vector3(0.0f, 0.0f, -200.0f);
	}

	/// <summary>
	/// 감독 스킬(코치) 화면. gobParent 가 없으면 root_UI 에.
	/// </summary>
	public static void AddCoach(eSkillLoadingGroup eGroup, GameObject gobParent, float fZ)
	{
		RemoveLoadingPage();

		GameObject pfbCoach = (GameObject)utilSingleTon<appResMgr>.Instance.GetResource("pnl_Coach", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);
		if (null == pfbCoach)
			return;

		if (null == gobParent)
			gobParent = GameObject.Find("root_UI");

		GameObject gob = NGUITools.AddChild(gobParent, pfbCoach);
		gob.transform.localPosition = new Vector3(0.0f, 0.0f, fZ);

		Coach.eCoachType eType = Coach.eCoachType.None;
		switch (eGroup)
		{
		case eSkillLoadingGroup.eSkillLoadingGroup_Scout:			eType = Coach.eCoachType.Scouts;		break;
		case eSkillLoadingGroup.eSkillLoadingGroup_TrialPlayer:		eType = Coach.eCoachType.Tryout;		break;
		case eSkillLoadingGroup.eSkillLoadingGroup_Recharter:		eType = Coach.eCoachType.Contract;		break;
		case eSkillLoadingGroup.eSkillLoadingGroup_Injury:			eType = Coach.eCoachType.Injury;		break;
		case eSkillLoadingGroup.eSkillLoadingGroup_Stamina:			eType = Coach.eCoachType.Stamina;		break;
		case eSkillLoadingGroup.eSkillLoadingGroup_Satisfaction:	eType = Coach.eCoachType.Satisfaction;	break;
		case eSkillLoadingGroup.eSkillLoadingGroup_Training:		eType = Coach.eCoachType.Training;		break;
		}

		Coach comCoach = gob.GetComponent<Coach>();
		if (null != comCoach)
			comCoach.SetData(eType);
	}

	#endregion
}
