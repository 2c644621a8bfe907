/*
 * Two internal enums: GPGACState with three states and GPGACType with two types.
 */
namespace UnityEngine.SocialPlatforms
{
    using UnityEngine;

    internal enum GPGACState
    {
        State_Unlocked,
        State_Revealed,
        State_Hidden,
    }

    internal enum GPGACType
    {
        Type_Standard,
        Type_Incremental,
    }
}
