/*
 * Reasons for denying UI access, None at 0 and WorldNationCup at 1.
 */
using UnityEngine;

namespace appMgr
{
	public enum eUIDenyType
	{
		None = 0,
		WorldNationCup
	}
}
