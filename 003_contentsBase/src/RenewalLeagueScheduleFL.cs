/*
 * Declares an empty MonoBehaviour; attaching it adds no behaviour.
 */
using UnityEngine;
using appCommon;

public class RenewalLeagueScheduleFL : MonoBehaviour {

}
