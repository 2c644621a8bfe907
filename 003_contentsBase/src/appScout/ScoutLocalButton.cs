/*
 * Declares an appScout MonoBehaviour whose only member is an empty constructor.
 */
using UnityEngine;

namespace appScout
{
	public class ScoutLocalButton : MonoBehaviour
	{
		public ScoutLocalButton()
		{
		}
	}
}
