/// <summary>
/// Slots of the sponsor logo background boxes in the ObjectData of SponsorMissionInfo (objdLogoBG),
/// tinted from the sponsor colour table: slot 0 takes Box1, slot 2 Box3, slot 3 Box4, slot 4 Box5.
/// </summary>
public enum EObjSponsorLogoBgIndex
{
	eObjSponsorLogoBg_sprColor0 = 0,
	eObjSponsorLogoBg_sprColor2 = 2,
	eObjSponsorLogoBg_sprColor3 = 3,
	eObjSponsorLogoBg_sprColor4 = 4,
}
