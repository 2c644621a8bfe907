/// <summary>
/// Formations a new team can start with, in the order of UIDefineInfo.eFormationType; the
/// names ("4-4-2", ...) map to them through UIDefineInfo.m_DicPosition.
/// </summary>
public enum CreatePosition
{
	F4_4_2 = 0,
	F4_3_3,
	F3_5_2,
	F3_4_3,
	F5_3_2,
	F5_4_1,
}
