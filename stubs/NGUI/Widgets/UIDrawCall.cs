// A small replacement for NGUI's UIDrawCall, written from the project's callers: only the ways a
// panel can clip its contents are kept (nothing is drawn).
public class UIDrawCall
{
	public enum Clipping
	{
		None,
		HardClip,
		AlphaClip,
		SoftClip,
	}
}
