
/// <summary>
/// Scout region indexes: the row index of a region in the scout region table
/// (TTYPE.eData_Scout_Region) and the key of appDataScout.m_dicRegion. Grouped by continent,
/// starting at 1.
/// </summary>
public enum REGION_INDEX
{
	REGION_INDEX_None = 0,
	REGION_INDEX_East_Asia,
	REGION_INDEX_West_Asia,
	REGION_INDEX_South_America,
	REGION_INDEX_North_Amarican,
	REGION_INDEX_Oceania,
	REGION_INDEX_South_Africa,
	REGION_INDEX_Center_Africa,
	REGION_INDEX_Northern_Africa,
	REGION_INDEX_East_Europe,
	REGION_INDEX_Westeren_Europe,
	REGION_INDEX_Southern_Europe,
	REGION_INDEX_North_Europe,
	REGION_INDEX_Central_Europe,
	REGION_INDEX_Central_Asia,
	REGION_INDEX_Southeast_Asia,
}
