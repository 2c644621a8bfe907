/*
 * Declares an empty MonoBehaviour component with no members of its own.
 */
using UnityEngine;
using contentsBase;
using appCommon;
using netCommon;

public class RankFameScroll : MonoBehaviour {

}
