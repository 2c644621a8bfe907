/*
 * Sound switch; ON is 0, so a default value means on.
 */
namespace appMgr
{
	public enum E_SoundPlay
	{
		ON = 0,
		OFF
	}
}
