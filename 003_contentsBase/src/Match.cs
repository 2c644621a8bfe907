using UnityEngine;

/// <summary>
/// Script of the live match scene (sc_MatchUI). EffectPanel holds the effects drawn over the pitch;
/// the top menu hides it while one of its pages covers the pitch.
/// </summary>
public class Match : MonoBehaviour
{
    public GameObject EffectPanel;
}
