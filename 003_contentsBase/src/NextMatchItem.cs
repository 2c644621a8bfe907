/*
 * Fills a next-match team panel in one of two layouts. SetDataNormal shows the team name, fame
 * value and emblem and hides the World Championship widgets. SetDataWnc does the reverse, showing
 * the nation flag and nation name. Both set the uniform dot sprites through
 * UIDefineInfo.SetUniformDotPatternSprites, and neither method toggles those two sprites. Images
 * come from UIDefineInfo lookups on the numeric ids and are loaded through
 * TextureFromBundle.SetTextureRuntime.
 */
using UnityEngine;

public class NextMatchItem : MonoBehaviour 
{
    public UILabel              comTeamName                 = null;             //지역select 팀이름
    public GameObject           comFameIcon                 = null;             //지역select 명성 아이콘
    public UILabel              comFame                     = null;             //지역select 명성치

    public TextureFromBundle    comTeamEmblem               = null;             //지역select 엠블럼

    public UISprite             comTeamUniformDotBase       = null;             //쥐역select 유니폼도트 baes
    public UISprite             comTeamUniformDotPattern    = null;             //쥐역select 유니폼도트 pattern

    public TextureFromBundle    comWncNationFlag            = null;             //WorldChampionShip - 국가 국기
    public TextureFromBundle    comWncTeamEmblem            = null;             //WorldChampionShip - 국가 팀 엠블럼
    public UILabel              comWncNationName            = null;             //wroldChampionShipn - 국가 이름
    public UILabel              comWncTeamName              = null;             //wroldChampionShipn - 팀 이름


    /// <summary>
    /// 팀 정보를 세팅함.
    /// </summary>
    /// <param name="strTeamName"></param>
    /// <param name="nFame"></param>
    /// <param name="usEmblem"></param>
    /// <param name="usTeamUniform"></param>
    public void SetDataNormal(string strTeamName, int nFame, ushort usEmblem, ushort usTeamUniform)
    {
        // All eight toggled widgets in both layouts must be assigned, since they are switched
        // without null checks.
        comTeamEmblem.gameObject.SetActive(true);
        comFameIcon.SetActive(true);
        comFame.gameObject.SetActive(true);
        comTeamName.gameObject.SetActive(true);

        comWncNationFlag.gameObject.SetActive(false);
        comWncNationName.gameObject.SetActive(false);
        comWncTeamEmblem.gameObject.SetActive(false);
        comWncTeamName.gameObject.SetActive(false);

        comTeamName.text = strTeamName;
        // Fame is shown as a plain integer; e.g. 1500 becomes "1500".
        comFame.text = nFame.ToString();
        comTeamEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(usEmblem));
        UIDefineInfo.SetUniformDotPatternSprites( usTeamUniform, comTeamUniformDotBase, comTeamUniformDotPattern );
    }

    /// <summary>
    /// 대표팀 표시 시 데이터 세팅
    /// </summary>
    /// <param name="strTeamName"></param>
    /// <param name="usNation"></param>
    /// <param name="usEmblem"></param>
    /// <param name="usTeamUniform"></param>
    /// <param name="flagHome"></param>
    public void SetDataWnc(string strTeamName, ushort usNation, ushort usEmblem, ushort usTeamUniform, bool flagHome)
    {
        appLog.Log("strTeamName : " + strTeamName + " usNation : " + usNation + " usEmblem : " + usEmblem + " usTeamUniform : " + usTeamUniform + " flagHome : " + flagHome);
        comTeamEmblem.gameObject.SetActive(false);
        comFameIcon.SetActive(false);
        comFame.gameObject.SetActive(false);
        comTeamName.gameObject.SetActive(false);

        comWncNationFlag.gameObject.SetActive(true);
        comWncNationName.gameObject.SetActive(true);
        // Only the flag and nation name become visible; the team emblem and team name filled below
        // stay hidden in this layout.
        comWncTeamEmblem.gameObject.SetActive(false);
        comWncTeamName.gameObject.SetActive(false);

        //국기
        comWncNationFlag.SetTextureRuntime(UIDefineInfo.GetNation(usNation));
        //이름
        comWncTeamName.text = strTeamName;
        // The nation label is looked up from the nation id, not taken from strTeamName.
        comWncNationName.text = UIDefineInfo.GetNationFullEnglishName(usNation);
        //엠블렘
        comWncTeamEmblem.SetTextureRuntime(UIDefineInfo.GetEmblemImage(usEmblem));

        UIDefineInfo.SetUniformDotPatternSprites(usTeamUniform, comTeamUniformDotBase, comTeamUniformDotPattern);
    }

    private void Update() 
	{

	}
}
