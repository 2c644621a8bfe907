/*
 * Effect sound kinds; None is -1, so Button starts at 0 and Max ends up at 38, which is the number
 * of real sounds.
 */
namespace appMgr
{
    public enum E_EffectSoundType
    {
        None = -1,

        Button = 0,
        AlertAlarm,
        AlertWarning,
        AlertPush,
        KickOff,
        HalfTime,
        Finish,
        Foul,
        FreeKick,
        PaneltyKick,
        BallHeavy,
        BallNormal,
        BallLight,
        BallPK,
        BallDribble,
        BallPost,
        /// <summary>
        /// Goal_01 to Goal_05 sit next to each other (16 to 20), so Goal_01 plus an offset of 0 to
        /// 4 gives each variant.
        /// </summary>
        Goal_01,
        Goal_02,
        Goal_03,
        Goal_04,
        Goal_05,
        HomeAmbienceUp,
        HomeAmbienceDown,
        AwayAmbienceUp,
        AwayAmbienceDown,
        Spectartor_01,
        Spectartor_02,
        Spectartor_03,
        Spectartor_04,

		Money,
		LeagueUp,
		LeagueDown,
		LevelUp,

		Training,
		GroupLottery,
		CardList,
		CardOpen,

		Scene,

		Max
    }
}
