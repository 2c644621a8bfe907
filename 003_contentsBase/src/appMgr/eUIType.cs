namespace appMgr
{
    /// <summary>
    /// Numbered implicitly, with None at 0 and one value per member, so inserting anywhere
    /// renumbers every later screen.
    /// </summary>
    public enum eUIType
    {
        None = 0,
        MainRobby,
        Trade,
        TeamLineUp,
        MatchTeamLineUp,
        LeagueSchedule,
        LeagueRanking,
        RealTimeEvent,
        MailBox,
        Scout,
        ScoutList,
        ScoutResult,
        Training,
		Intro,
		Foundation,
		FoundationStarting,
		FoundationSub,
		TradeTrial,
		Match,
		Pop,
		PlayerDetailInfo,
		ChangeBacknumber,
		Coach,
		Clubmanagement,
		TeamInfoMe,
		TransferMarket,
		RankHistory,
		FreeAgentMarket,
		ItemShop,
		Friend,
		Interview,
		MatchResult,
		SplashLoad,
		Loading,
		FAMarket,
		Option,
		Standing,
		End,
		/// <summary>
		/// WorldNationsCup is 38, and GPG, the last member, is 53.
		/// </summary>
		WorldNationsCup,
		WorldNationsCup_ApplyCoach,
		WorldNationsCup_Squad,
		WncSchedule,
		WncRanking,
		MultiPlayerTrade,
		MultiPlayerTradeResult,
		KickOff,
		Squad,
		SponsorMission_Select,
		SponsorMission_Mission,
		Tactics,
		Tutoring,
		WorldTour,
		Collection,
		GPG,
	}
}

// end of file
