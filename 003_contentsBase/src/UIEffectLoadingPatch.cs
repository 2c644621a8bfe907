/*
 * Adds nothing to UIEffectLoadingLoad; it only gives that effect a separate type name.
 */
using UnityEngine;

public class UIEffectLoadingPatch : UIEffectLoadingLoad
{
}
