namespace appScout
{
	/// <summary>
	/// Continents of the scout world map. The value is the index of the continent's anchor and
	/// sprite (ScoutMapControl), of its button on the All map (ScoutBtnControl) and of its flight
	/// arc (ScoutAirplaneAnimator); the region group index is the value plus one. All, the world
	/// view, comes last so that loops up to All visit every continent.
	/// </summary>
	public enum E_ConinentType
	{
		SoutheastAsia = 0,
		MiddleEast,
		SouthAmerica,
		NorthAmerica,
		Oceania,
		Africa,
		Europe,
		All,
	}
}
