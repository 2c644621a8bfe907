/*
 * Builds a board of position tiles, one per location from LOC_START through LOC_FR, and highlights
 * the spots a chosen set of position types can play. Awake runs Init, which clones gobBasicItem
 * into each tile at a fixed local position and keeps the tiles in m_listGobBaseItem in location
 * order. OnFormationBase clears two lists and lets SetPosList fill them with main and neighbouring
 * tiles for each type. ChangeBG then paints neighbours grey and main tiles white with separate
 * sprites. ResetBG returns every child to the neutral sprite.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;

public class FormationBase : MonoBehaviour
{
    /// <summary>
    /// Template tile; Init clones it once per location and then destroys it, so it no longer exists
    /// after Awake.
    /// </summary>
    public GameObject gobBasicItem;
    /// <summary>
    /// Tiles for the spots the chosen types play; null until the first OnFormationBase call, which
    /// ChangeBG relies on.
    /// </summary>
    private List<GameObject> m_listMainPos;
    private List<GameObject> m_listSubPos;  //그림자 표현하는 부분
    /// <summary>
    /// Every tile in location order: index i holds the tile built for the i-th value counted from
    /// LOC_START, so the (int)type lookups match only while LOC_START is zero and the values up to
    /// LOC_FR run without gaps.
    /// </summary>
    private List<GameObject> m_listGobBaseItem = new List<GameObject>();

    /// <summary>
    /// Returns the tile for a location, or logs an error and returns null for any value outside the
    /// 26 listed cases, so callers must handle null.
    /// </summary>
    public GameObject GetFormationBaseItem(eLocationPlayer type)
    {
        GameObject gob;
        switch (type)
        {
            // Each case indexes by the location's own numeric value, which gives the tile Init
            // created for that value.
            case eLocationPlayer.LOC_START: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_START]; break;
            case eLocationPlayer.LOC_DL: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_DL]; break;
            case eLocationPlayer.LOC_DCL: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_DCL]; break;
            case eLocationPlayer.LOC_DCC: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_DCC]; break;
            case eLocationPlayer.LOC_DCR: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_DCR]; break;
            case eLocationPlayer.LOC_DR: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_DR]; break;
            case eLocationPlayer.LOC_DML: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_DML]; break;
            case eLocationPlayer.LOC_DMCL: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCL]; break;
            case eLocationPlayer.LOC_DMCC: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCC]; break;
            case eLocationPlayer.LOC_DMCR: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCR]; break;
            case eLocationPlayer.LOC_DMR: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_DMR]; break;
            case eLocationPlayer.LOC_ML: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_ML]; break;
            case eLocationPlayer.LOC_MCL: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_MCL]; break;
            case eLocationPlayer.LOC_MCC: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_MCC]; break;
            case eLocationPlayer.LOC_MCR: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_MCR]; break;
            case eLocationPlayer.LOC_MR: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_MR]; break;
            case eLocationPlayer.LOC_AML: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_AML]; break;
            case eLocationPlayer.LOC_AMCL: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCL]; break;
            case eLocationPlayer.LOC_AMCC: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCC]; break;
            case eLocationPlayer.LOC_AMCR: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCR]; break;
            case eLocationPlayer.LOC_AMR: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_AMR]; break;
            case eLocationPlayer.LOC_FL: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_FL]; break;
            case eLocationPlayer.LOC_FCL: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_FCL]; break;
            case eLocationPlayer.LOC_FCC: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_FCC]; break;
            case eLocationPlayer.LOC_FCR: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_FCR]; break;
            case eLocationPlayer.LOC_FR: gob = m_listGobBaseItem[(int)eLocationPlayer.LOC_FR]; break;
            default:
                appLog.LogError("eLocationPlayerd가 잘못되었습니다.");
                return null;
        }
        return gob;
    }

    /// <summary>
    /// Appends the tiles for one position type: the spots the type plays go to the main list, and
    /// nearby spots go to the sub list. Nothing is removed, so repeated or overlapping types add
    /// the same tile again, and ChangeBG simply paints it again with the same values.
    /// </summary>
    private void SetPosList(UIDefineInfo.PositionType type)
    {
        switch (type)
        {
            case UIDefineInfo.PositionType.GK:
                // A goalkeeper marks only its own tile and adds no neighbours.
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_START]);
                break;
            case UIDefineInfo.PositionType.DL:
                // Wide types take one main tile; the neighbours are the three central tiles of the
                // same line plus the wide tile on the same side one line over, e.g. DL gets DCL,
                // DCC, DCR and DML.
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DL]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DML]);
                break;
            case UIDefineInfo.PositionType.DC:
                // Central types take the three central tiles as main; the neighbours are the two
                // wide tiles of that line plus the central trio of the line ahead, and of the line
                // behind when there is one.
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DCL]);
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DCC]);
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DR]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCR]);
                break;
            case UIDefineInfo.PositionType.DR:
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMR]);
                break;
            case UIDefineInfo.PositionType.WBL:
                // Middle lines have lines on both sides, so WBL gets two same-side wide
                // neighbours, DL and ML, besides the DM central trio.
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DML]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_ML]);
                break;
            case UIDefineInfo.PositionType.DM:
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCL]);
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCC]);
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DML]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCR]);
                break;
            case UIDefineInfo.PositionType.WBR:
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DR]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MR]);
                break;
            case UIDefineInfo.PositionType.ML:
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_ML]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DML]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AML]);
                break;
            case UIDefineInfo.PositionType.MC:
                // MC has lines on both sides, so it collects eight neighbours: ML and MR, the DM
                // trio and the AM trio.
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCL]);
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCC]);
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_ML]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCR]);
                break;
            case UIDefineInfo.PositionType.MR:
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_DMR]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMR]);
                break;
            case UIDefineInfo.PositionType.AML:
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AML]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_ML]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FL]);
                break;
            case UIDefineInfo.PositionType.AMC:
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCL]);
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCC]);
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AML]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FCR]);
                break;
            case UIDefineInfo.PositionType.AMR:
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_MR]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FR]);
                break;
            case UIDefineInfo.PositionType.LWF:
                // The forward line has nothing ahead, so LWF's only neighbour on another line is
                // AML.
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FL]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AML]);
                break;
            case UIDefineInfo.PositionType.ST:
                // ST gets the wide forwards FL and FR plus the AM trio behind it.
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FCL]);
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FCC]);
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMCR]);
                break;
            case UIDefineInfo.PositionType.RWF:
                m_listMainPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FCL]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FCC]);
                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_FCR]);

                m_listSubPos.Add(m_listGobBaseItem[(int)eLocationPlayer.LOC_AMR]);
                break;
            default:
                // An unknown type logs an error and adds no tiles; the other types in the list are
                // still applied.
                appLog.LogError("정의타입!");
                break;
        }
    }

    /// <summary>
    /// 대형 선택하면 대형 베이스 바로 가기
    /// </summary>
    public void OnFormationBase(List<UIDefineInfo.PositionType> list)
    {
        //클리어
        if (null != m_listMainPos)
            m_listMainPos.Clear();
        else
            m_listMainPos = new List<GameObject>();

        // Both lists are emptied, or created on first use, so each call starts from only the given
        // types. Tiles highlighted by an earlier call keep their look, because ChangeBG paints
        // only tiles in the new lists; run ResetBG first to clear them.
        if (null != m_listSubPos)
            m_listSubPos.Clear();
        else
            m_listSubPos = new List<GameObject>();

        //셋
        foreach (UIDefineInfo.PositionType type in list)
        {
            // Types are applied in list order; an empty list leaves both lists empty and nothing
            // is painted.
            SetPosList(type);
        }

        //배경 바꾸기
        ChangeBG();
    }

    /// <summary>
    /// 배경 바꿈
    /// </summary>
    private void ChangeBG()
    {
        //서브
        foreach (GameObject gob in m_listSubPos)
        {
            // Sub tiles are painted first and main tiles after, so a tile in both lists ends white
            // with the main sprite. For example, with DL and DC chosen, DCL is a DL neighbour but
            // a DC main, and it ends as main. Each tile needs a UISprite on itself or a child, or
            // comBG is null.
            UISprite comBG = gob.transform.GetComponentInChildren<UISprite>();
            comBG.color = new Color(0.5f, 0.5f, 0.5f);
            comBG.spriteName = "02_tac_position_best_bg_01";
        }

        //메인
        foreach (GameObject gob in m_listMainPos)
        {
            // Main tiles get full white and the highlighted sprite, which overrides any grey a
            // neighbour pass gave them.
            UISprite comBG = gob.transform.GetComponentInChildren<UISprite>();
            comBG.color = new Color(1f, 1f, 1f);
            comBG.spriteName = "02_tac_position_best_bg";
        }
    }

    public void ResetBG()
    {
        // Walks the direct children of this object rather than m_listGobBaseItem, so every child,
        // tile or not, must carry a UISprite; each gets white colour and the neutral sprite,
        // undoing ChangeBG.
        for (int i = 0; i < this.gameObject.transform.childCount; i++)
        {
            UISprite comBG = this.gameObject.transform.GetChild(i).GetComponentInChildren<UISprite>();
            comBG.color = new Color(1f, 1f, 1f);
            comBG.spriteName = "Tactics_position_select_bg";
        }
    }

    /// <summary>
    /// Builds the tiles. It must run only once, because the template it clones is destroyed at the
    /// end.
    /// </summary>
    private void Init()
    {
        GameObject gob;
        // Stepping the enum by one visits every integer value from LOC_START to LOC_FR; the 26
        // named values give a five-by-five field plus the keeper.
        for (eLocationPlayer type = eLocationPlayer.LOC_START; type <= eLocationPlayer.LOC_FR; type++)
        {
            gob = NGUITools.AddChild(this.gameObject, gobBasicItem);
            // Position comes from the fixed grid in GetLoctionPos, relative to this object.
            gob.transform.localPosition = GetLoctionPos(type);
            gob.GetComponentInChildren<UILabel>().text = UIDefineInfo.ConvertToStringPosition(type);
            // The clone must carry a UILabel in its hierarchy and an ItemEventFormationOneSide on
            // its root, or these lines throw; the component is given the tile's location.
            gob.GetComponent<ItemEventFormationOneSide>().eLocationPlayerType = type;
            m_listGobBaseItem.Add(gob);
        }
        // The template is removed after cloning, so a second Init would try to clone a destroyed
        // object.
        DestroyImmediate(gobBasicItem);
    }

    //주의사항. 새로운 기본 item 만들어지면 변경해줘야됨. 아이템의 로컬포지션
    public static Vector3 GetLoctionPos(eLocationPlayer type)
    {
        // Positions form a grid. x moves 116 per line from 154 (D) to 618 (F), with the keeper
        // alone at 14. y drops 98 per slot from -90 (L) to -482 (R), with -286 as the centre. For
        // example, LOC_AMCR is the fourth line at x 502 and the fourth slot at y -384.
        Vector3 vec;
        switch (type)
        {
            case eLocationPlayer.LOC_START: vec = new Vector3(14f, -286f, 0.000f); break;
            case eLocationPlayer.LOC_DL: vec = new Vector3(154f, -90f, 0.000f); break;
            case eLocationPlayer.LOC_DCL: vec = new Vector3(154f, -188f, 0.000f); break;
            case eLocationPlayer.LOC_DCC: vec = new Vector3(154f, -286f, 0.000f); break;
            case eLocationPlayer.LOC_DCR: vec = new Vector3(154f, -384f, 0.000f); break;
            case eLocationPlayer.LOC_DR: vec = new Vector3(154f, -482f, 0.000f); break;
            case eLocationPlayer.LOC_DML: vec = new Vector3(270f, -90f, 0.000f); break;
            case eLocationPlayer.LOC_DMCL: vec = new Vector3(270f, -188f, 0.000f); break;
            case eLocationPlayer.LOC_DMCC: vec = new Vector3(270f, -286f, 0.000f); break;
            case eLocationPlayer.LOC_DMCR: vec = new Vector3(270f, -384f, 0.000f); break;
            case eLocationPlayer.LOC_DMR: vec = new Vector3(270f, -482f, 0.000f); break;
            case eLocationPlayer.LOC_ML: vec = new Vector3(386f, -90f, 0.000f); break;
            case eLocationPlayer.LOC_MCL: vec = new Vector3(386f, -188f, 0.000f); break;
            case eLocationPlayer.LOC_MCC: vec = new Vector3(386f, -286f, 0.000f); break;
            case eLocationPlayer.LOC_MCR: vec = new Vector3(386f, -384f, 0.000f); break;
            case eLocationPlayer.LOC_MR: vec = new Vector3(386f, -482f, 0.000f); break;
            case eLocationPlayer.LOC_AML: vec = new Vector3(502f, -90f, 0.000f); break;
            case eLocationPlayer.LOC_AMCL: vec = new Vector3(502f, -188f, 0.000f); break;
            case eLocationPlayer.LOC_AMCC: vec = new Vector3(502f, -286f, 0.000f); break;
            case eLocationPlayer.LOC_AMCR: vec = new Vector3(502f, -384f, 0.000f); break;
            case eLocationPlayer.LOC_AMR: vec = new Vector3(502f, -482f, 0.000f); break;
            case eLocationPlayer.LOC_FL: vec = new Vector3(618f, -90f, 0.000f); break;
            case eLocationPlayer.LOC_FCL: vec = new Vector3(618f, -188f, 0.000f); break;
            case eLocationPlayer.LOC_FCC: vec = new Vector3(618f, -286f, 0.000f); break;
            case eLocationPlayer.LOC_FCR: vec = new Vector3(618f, -384f, 0.000f); break;
            case eLocationPlayer.LOC_FR: vec = new Vector3(618f, -482f, 0.000f); break;
            default:
                // An unknown value logs an error and falls back to the zero vector, so its tile
                // lands at the parent's local origin.
                appLog.LogError("eLocationPlayer 값이 잘못됐습니다.  : " + type);
                vec = new Vector3(0, 0, 0);
                break;
        }
        return vec;
    }

    void Awake()
    {
        // Tiles are built in Awake so they exist before GetFormationBaseItem or OnFormationBase
        // are called from later stages.
        Init();
    }
}
