/*
 * Declares an empty MonoBehaviour with no fields, methods or behaviour.
 */
using UnityEngine;
using contentsBase;
using dataCommon;
using appMgr;
using utilCommon;

public class SeasonInfoUIContract : MonoBehaviour 
{
}
