/*
 * Subclasses MatchUIRecordTeamCompareItem and adds no members, so it keeps that class's behaviour
 * unchanged.
 */
using UnityEngine;

public class PlayerCompareItem : MatchUIRecordTeamCompareItem
{
}
