/*
 * Builds the reward table for a competition, with one row per team place up to the competition's
 * maximum team count. SetData clones the BasicObject template for each place, stacks the clones 64
 * units apart, and fills each with its rank and a money amount. The amount comes from a chain of
 * base-data lookups: reward competition entry, then its reward group, then that group's first
 * linked reward, whose second parameter is scaled by a level value.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using appCommon;

public class LeagueRankingCompensation : MonoBehaviour
{
	public LeagueRankingCompensationItem BasicObject;
	public GameObject GroupObject;
    public eGameType m_eGameType;

    public void SetData(TeamRankInGame data , eGameType gameType)
	{
        // Places are 1-based; a game type with no competition entry gives a count of 0 and builds
        // no rows.
        int itemCount = GetCompetitionTeamCount(gameType);
        for (int i = 1; i <= itemCount; ++i)
        {
            hdRewardCompetition rewardCompetition = GetRewardCompetition(gameType, i);
            if( rewardCompetition == null ) continue;

            GameObject item = NGUITools.AddChild(GroupObject, BasicObject.gameObject);
            // Rows grow downward from the template; for example, place 3 sits (3-1)*64 = 128 units
            // below it.
            item.transform.localPosition = new Vector3(BasicObject.transform.localPosition.x,
                                                       BasicObject.transform.localPosition.y - (i - 1) * 64,
                                                       BasicObject.transform.localPosition.z);
            item.layer = BasicObject.gameObject.layer;

            long lMoney = GetRewardMoney(data, i);

            item.GetComponent<LeagueRankingCompensationItem>().SetData(i, lMoney );

            item.name = string.Format("Item_{0:D2}", i);
            item.SetActive(true);
        }
        // The template is destroyed after cloning, so a second call finds no template to copy.
        DestroyObject( BasicObject.gameObject );
	}

    /// <summary>
    /// The game type here comes from data's competition index; a missing reward entry gives 0.
    /// </summary>
    long GetRewardMoney( TeamRankInGame data , int iRank )
    {
        eGameType kGameType = (eGameType)data.m_indexCompetition;
        appLog.LogError(kGameType);
        hdReward pRewardInfoTable = (hdReward)contentsBase.theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Reward , GetIndexReward(kGameType, iRank));
        if( pRewardInfoTable == null ) return 0;

        float fValue = GetRewardLevelValue(kGameType , data.m_usDivision );
        // Adds 1.0 before the truncating cast; for example, a level value of 1.5 and a parameter
        // of 1000 give 1500 + 1 = 1501.
        return (long)(fValue * pRewardInfoTable.m_nRewardParam2 + 1.0 );
    }

    /// <summary>
    /// Counts reward competition entries whose competition index, read as a game type, equals
    /// gameType; returns 0 when the table is missing.
    /// </summary>
    int GetRewardInfoTeamCount( eGameType gameType )
    {
        dataCommon.dataLinkBase pRewardCompetitionDataLink = theManagerBaseData.Instance.GetTableData( TTYPE.eData_RewardCompetition );
        if (null == pRewardCompetitionDataLink)
        {
            return 0;
        }

        System.Collections.Generic.List< dataCommon.IBaseData > pRewardCompetitionList = pRewardCompetitionDataLink.GetLinked();

        int count = 0;
        foreach (hdRewardCompetition item in pRewardCompetitionList )
        {
            if( gameType == (eGameType)item.m_indexCompetition )
            {
                ++count;
            }
        }
        return count;
    }

    /// <summary>
    /// Returns m_usMaxTeamCount of the first competition entry whose game type matches, or 0 when
    /// the table or the entry is missing.
    /// </summary>
    int GetCompetitionTeamCount(eGameType gameType)
    {
        dataCommon.dataLinkBase pCompetitionDataLink = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Competition);
        if (null == pCompetitionDataLink)
        {
            return 0;
        }

        System.Collections.Generic.List<dataCommon.IBaseData> pCompetitionList = pCompetitionDataLink.GetLinked();

        hdCompetiton compentionTable = null;
        foreach (hdCompetiton item in pCompetitionList)
        {
            if (gameType == item.m_eGameType)
            {
                compentionTable = item;
                break;
            }
        }
        if( compentionTable == null ) return 0;
        return compentionTable.m_usMaxTeamCount;
    }

    hdRewardCompetition GetRewardCompetition(eGameType gameType, int resultType)
    {
        dataCommon.dataLinkBase pRewardCompetitionDataLink = theManagerBaseData.Instance.GetTableData(TTYPE.eData_RewardCompetition);
        if (null == pRewardCompetitionDataLink)
        {
            return null;
        }

        System.Collections.Generic.List<dataCommon.IBaseData> pRewardCompetitionList = pRewardCompetitionDataLink.GetLinked();

        hdRewardCompetition resultItem = null;
        foreach (hdRewardCompetition item in pRewardCompetitionList)
        {
            return resultItem = item;
        }
        return resultItem;
    }

    /// <summary>
    /// Returns 0 when no reward competition entry is found.
    /// </summary>
    ushort GetIndexRewardGroup(eGameType gameType, int resultType)
    {
        hdRewardCompetition table = GetRewardCompetition(gameType, resultType);
        if( table == null ) return 0;

        return table.m_indexRewardGroup;
    }

    /// <summary>
    /// Takes the reward group from the reward competition entry, then returns the index of the
    /// group's first linked reward; returns 0 when the group is missing or its list is empty.
    /// </summary>
    ushort GetIndexReward(eGameType gameType, int resultType)
    {
        ushort rewardGroupIndex = GetIndexRewardGroup(gameType, resultType);
        appLog.LogError("rewardGroupIndex : " + rewardGroupIndex );
        hdRewardGroup rewardItem = (hdRewardGroup)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_RewardGroup, rewardGroupIndex);
        if( rewardItem == null ) return 0;

        System.Collections.Generic.List<dataCommon.IBaseData> reardItemList = rewardItem.m_linkReward.GetLinked();

        foreach (hdReward item in reardItemList)
        {
            appLog.LogError("rewardIndex : " + item.GetIndex());
            return item.GetIndex();
        }
        return 0;
    }

    float GetRewardLevelValue( eGameType gameType, int division)
    {
        dataCommon.dataLinkBase pRewardCompetitionDataLink = theManagerBaseData.Instance.GetTableData(TTYPE.eData_RewardCompetitionInfo);
        if (null == pRewardCompetitionDataLink)
        {
            return 0.0f;
        }

        System.Collections.Generic.List<dataCommon.IBaseData> infoList = pRewardCompetitionDataLink.GetLinked();

        return 0.0f;
    }
}
