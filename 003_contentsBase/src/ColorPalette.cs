/*
 * Maps each palette enum value to a Unity Color and answers lookups for UI code. The static
 * constructor fills one shared dictionary exactly once, before any member is used, by running the
 * group builders in a fixed order. Later groups copy WHITE and GRAY_150 out of the dictionary, so
 * the common group must already be stored. GetPalette returns the stored color, and
 * GetVectorPalette returns it converted to a Vector3 through UIDefineInfo.GetVectorColor. Keys
 * that were never registered fall back to black or to a zero vector.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ColorPalette
{
	/// <summary>
	/// Each member is a lookup key. SCOUT_SHARE_DARK_25, SCOUT_SHARE_DARK_40 and MAX are never
	/// added by any builder, so looking them up gives the fallback.
	/// </summary>
	public enum E_ColorPalette
	{ //Constant
		BLACK,
		WHITE,
		RED,
		YELLOW,
		GRAY_150,

		TIMEBOX_YELLOW,
		TIMEBOX_RED,

		MONEY,
		CASH,
        LINEUP_RATE_GOOD,
		LINEUP_RATE_NORMAL,
		LINEUP_RATE_BAD,
		LINEUP_STAMINA_NORMAL,
		LINEUP_STAMINA_BAD,

		SCOUT_CIRCLE_RED,
		SCOUT_CIRCLE_YELLOW,
		SCOUT_SHARE_DARK_25,
		SCOUT_SHARE_DARK_40,

        HELP_MENUAL_TITLE,
        HELP_MENUAL_DESCRIPTION,
        HELP_MENUAL_MAIN_TITLE,
        HELP_MENUAL_MAIN_DESCRIPTION,

        CARDBUTTON_NORMAL,
        CARDBUTTON_WARNING,
        CARDBUTTON_SERIOUS,
        CARDBUTTON_NOTUSABLE,
        CARDBUTTON_DETAIL,

        MEGAPHONE_LICENSE,	//면허 효과
		MEGAPHONE_VIRTUAL,	//가상 플레이어
		MEGAPHONE_WORLDCUP,	//월드컵
		MEGAPHONE_PROMOTION,//프로모션
		MEGAPHONE_LIVE,		//라이브이슈
		
		PLAYERGRADE_LICENSE,	//면허 효과
		PLAYERGRADE_VIRTUAL,	//가상 플레이어
		PLAYERGRADE_WORLDCUP,	//월드컵
		PLAYERGRADE_PROMOTION,	//프로모션
		PLAYERGRADE_LIVEHOTISSUE,		//라이브이슈

		/// <summary>
		/// MAX has the underlying value 37, one more than the last registered member, and it has no
		/// color entry.
		/// </summary>
		MAX,
	}
	
	/// <summary>
	/// Filled only inside the static constructor and only read afterwards. Dictionary.Add throws on
	/// a duplicate key, so each key may be registered once; a second Add would make the type
	/// initializer fail on first use.
	/// </summary>
	static Dictionary<E_ColorPalette, Color> m_DicColor;
	
	/// <summary>
	/// The runtime runs this before the first access to GetPalette or GetVectorPalette, so lookups
	/// never see an empty dictionary.
	/// </summary>
	static ColorPalette() {
		m_DicColor = new Dictionary<E_ColorPalette, Color>();
		MakeColor();
	}

	//Make Color Custom
	static void MakeColor() {
		// Order matters: the money, match and help builders call GetPalette(WHITE) or
		// GetPalette(GRAY_150). If they ran before this line, those entries would silently store
		// the black fallback.
		MakeCommonColor();  //자주쓰는 컬러
		MakeMoneyCashColor();	//캐시, 머니 프린트 컬러
		MakeMatchColor();	//경기 관련 컬러
		MakeScoutColor();	//스카우트 컬러
		MakeHelpColor();    //도움말 컬러
        MakePlayerCardButton(); //선수카드 버튼 컬러
        MakeMegaPhone();       //메가폰 팝업 컬러
        MakePlayerGradeName();       //선수명 컬러
    }

    /// <summary>
    /// These are the base colors that the other groups copy, so this group has to be filled first.
    /// </summary>
    static void MakeCommonColor() {
		m_DicColor.Add (E_ColorPalette.BLACK, UIDefineInfo.GetUIColor(0, 0, 0, -1));
		m_DicColor.Add (E_ColorPalette.WHITE, UIDefineInfo.GetUIColor(255, 255, 255, -1));
		m_DicColor.Add (E_ColorPalette.RED, UIDefineInfo.GetUIColor(255, 0, 0, -1));
		m_DicColor.Add (E_ColorPalette.YELLOW, UIDefineInfo.GetUIColor(255, 255, 0, -1));
		m_DicColor.Add (E_ColorPalette.GRAY_150, UIDefineInfo.GetUIColor(150, 150, 150, -1));

		m_DicColor.Add (E_ColorPalette.TIMEBOX_YELLOW, UIDefineInfo.GetUIColor(214, 138, 11, -1));
		m_DicColor.Add (E_ColorPalette.TIMEBOX_RED, UIDefineInfo.GetUIColor(211, 6, 6, -1));
    }

	static void MakeMatchColor()
	{
		m_DicColor.Add (E_ColorPalette.LINEUP_RATE_GOOD, UIDefineInfo.GetUIColor(211, 0, 0, -1));
        // The color is read back from the dictionary, and because Color is a struct the value is
        // copied. Changing WHITE later would not update this entry.
        m_DicColor.Add (E_ColorPalette.LINEUP_RATE_NORMAL, GetPalette(E_ColorPalette.WHITE));
		m_DicColor.Add (E_ColorPalette.LINEUP_RATE_BAD, GetPalette(E_ColorPalette.GRAY_150));
		m_DicColor.Add (E_ColorPalette.LINEUP_STAMINA_NORMAL, GetPalette(E_ColorPalette.WHITE));
		m_DicColor.Add (E_ColorPalette.LINEUP_STAMINA_BAD, GetPalette(E_ColorPalette.GRAY_150));
	}

	static void MakeMoneyCashColor()
	{
		// MONEY copies WHITE and depends on MakeCommonColor having already run.
		m_DicColor.Add (E_ColorPalette.MONEY, GetPalette(E_ColorPalette.WHITE));
		m_DicColor.Add (E_ColorPalette.CASH, UIDefineInfo.GetUIColor(254, 205, 9, -1));
	}

	static void MakeScoutColor() 
	{
		// Only the two circle colors are registered here. The two SCOUT_SHARE_DARK keys stay
		// unregistered.
		m_DicColor.Add (E_ColorPalette.SCOUT_CIRCLE_RED, UIDefineInfo.GetUIColor(210, 0, 0, -1));
		m_DicColor.Add (E_ColorPalette.SCOUT_CIRCLE_YELLOW, UIDefineInfo.GetUIColor(255, 198, 0, -1));
	}

	static void MakeHelpColor()
    {
        m_DicColor.Add(E_ColorPalette.HELP_MENUAL_TITLE, UIDefineInfo.GetUIColor(255, 211, 1, -1));
        m_DicColor.Add(E_ColorPalette.HELP_MENUAL_DESCRIPTION, GetPalette(E_ColorPalette.WHITE));
        m_DicColor.Add(E_ColorPalette.HELP_MENUAL_MAIN_TITLE, UIDefineInfo.GetUIColor(193, 160, 0, -1));
        m_DicColor.Add(E_ColorPalette.HELP_MENUAL_MAIN_DESCRIPTION, GetPalette(E_ColorPalette.WHITE));
    }

    static void MakePlayerCardButton()
    {
        m_DicColor.Add(E_ColorPalette.CARDBUTTON_NORMAL, UIDefineInfo.GetUIColor(0, 60, 160, -1));
        m_DicColor.Add(E_ColorPalette.CARDBUTTON_WARNING, UIDefineInfo.GetUIColor(255, 180, 0, -1));
        m_DicColor.Add(E_ColorPalette.CARDBUTTON_SERIOUS, UIDefineInfo.GetUIColor(210, 0, 0, -1));
        m_DicColor.Add(E_ColorPalette.CARDBUTTON_NOTUSABLE, UIDefineInfo.GetUIColor(127, 127, 127,-1));
        m_DicColor.Add(E_ColorPalette.CARDBUTTON_DETAIL, UIDefineInfo.GetUIColor(0, 100, 255, -1));
    }

    static void MakeMegaPhone()
    {
        m_DicColor.Add(E_ColorPalette.MEGAPHONE_LICENSE, UIDefineInfo.GetUIColor(255,160,0,-1));
        m_DicColor.Add(E_ColorPalette.MEGAPHONE_VIRTUAL, UIDefineInfo.GetUIColor(190, 190, 190, -1));
        m_DicColor.Add(E_ColorPalette.MEGAPHONE_WORLDCUP, UIDefineInfo.GetUIColor(180, 20, 255, -1));
        m_DicColor.Add(E_ColorPalette.MEGAPHONE_PROMOTION, UIDefineInfo.GetUIColor(0, 240, 135, -1));
        m_DicColor.Add(E_ColorPalette.MEGAPHONE_LIVE, UIDefineInfo.GetUIColor(0, 174, 255, -1));
    }

    static void MakePlayerGradeName()
    {
        // WORLDCUP, PROMOTION and LIVEHOTISSUE use the same RGB triples as their MEGAPHONE
        // counterparts, but they are separate entries, so editing one group leaves the other
        // unchanged.
        m_DicColor.Add(E_ColorPalette.PLAYERGRADE_LICENSE, UIDefineInfo.GetUIColor(255,255,255,-1));
        m_DicColor.Add(E_ColorPalette.PLAYERGRADE_VIRTUAL, UIDefineInfo.GetUIColor(255, 255, 255, -1));
        m_DicColor.Add(E_ColorPalette.PLAYERGRADE_WORLDCUP, UIDefineInfo.GetUIColor(180, 20, 255, -1));
        m_DicColor.Add(E_ColorPalette.PLAYERGRADE_PROMOTION, UIDefineInfo.GetUIColor(0, 240, 135, -1));
        m_DicColor.Add(E_ColorPalette.PLAYERGRADE_LIVEHOTISSUE, UIDefineInfo.GetUIColor(0, 174, 255, -1));
    }



    //Get Color
    public static Color GetPalette(E_ColorPalette eColorPaletteType)
	{
		Color palette;
		// TryGetValue avoids KeyNotFoundException. A missing key returns opaque black, which
		// callers cannot tell apart from BLACK.
		if (m_DicColor.TryGetValue (eColorPaletteType, out palette)) {
			return palette;
		} else {
			return new Color(0,0,0);
		}
	}
	
	public static Vector3 GetVectorPalette(E_ColorPalette eColorPaletteType)
	{
		Color palette;
		// The miss case builds the zero vector directly instead of passing black through
		// GetVectorColor.
		if (m_DicColor.TryGetValue (eColorPaletteType, out palette)) {
			return UIDefineInfo.GetVectorColor(palette);
		} else {
			return new Vector3(0,0,0);
		}
	}
}
