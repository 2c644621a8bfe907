/*
 * Empty component with only a default constructor and no behaviour.
 */
using UnityEngine;
using contentsBase;
using dataCommon;

public class WorldTourUIBalloon : MonoBehaviour
{
	public WorldTourUIBalloon()
	{
	}
}
