/*
 * Lists player ability kinds in five prefixed groups (attack, defence, physical, mental,
 * goalkeeper), each with six members.
 */
namespace appMatch
{
    public enum E_AbilType
    {
        /// <summary>
        /// START is the same value as ATT_Pass, so a loop from START to END - 1 visits all 30
        /// abilities, and END equals 30, the count.
        /// </summary>
        START = 0,
        ATT_Pass = START,
        ATT_Cross,
        ATT_Shoot,
        ATT_OfftheBall,
        ATT_Dribble,
        ATT_Touch,
        DEF_Pressure,
        DEF_Marking,
        DEF_Positioning,
        DEF_Tackle,
        DEF_Intercept,
        DEF_Concentration,
        PHY_Speed,
        PHY_Accel,
        PHY_Agility,
        PHY_Balance,
        PHY_Stamina,
        PHY_Jump,
        MEN_Creativity,
        MEN_Vision,
        MEN_Determination,
        MEN_Decision,
        MEN_Aggressive,
        MEN_Influence,
        GK_Reflex,
        GK_Command,
        GK_GoalKick,
        GK_OneOnOne,
        GK_Handling,
        GK_Arialability,
        END
    }
}
