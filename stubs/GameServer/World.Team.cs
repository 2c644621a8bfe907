// Part of a plain stand-in for the game's servers: the team's players and tactics as the squad,
// tactics and player requests change them, its team colours, and the players' records and market
// state they show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;
using utilCommon;

namespace gameServer
{
    public partial class World
    {
        /// <summary>
        /// Keeps the tactics a team sends as its own, in place of those it had: the players at
        /// their locations (a serial of 0 is a location left out, -1 an empty place of the
        /// formation), the formation, the team's strategy and the players' roles; each of the team's
        /// players takes his location as his place (m_eLocationPlayer), those left out none. A
        /// player not in the team, one on sale at a starting place, or one at two locations, refuses
        /// it and nothing changes.
        /// </summary>
        public ERRORCODE_PACKET SetTactics(JsonObject account, T_stTacticsTeam tactics)
        {
            return SetTactics((long)account["m_serialTeam"], tactics, serial => TeamPlayer(account, serial) != null, true);
        }

        /// <summary>
        /// Keeps a team's tactics (a club's or a national team's) in place of those it had, its
        /// players those isPlayer owns; with bPlaces its players take their locations as places.
        /// </summary>
        ERRORCODE_PACKET SetTactics(long serialTeam, T_stTacticsTeam tactics, Func<long, bool> isPlayer, bool bPlaces)
        {
            var serials = new Dictionary<long, eLocationPlayer>();
            var players = new JsonArray();
            for (int i = 0; i < tactics.m_vecTacticsPlayer.Length(); i++)
            {
                var player = (T_stTacticsPlayer)tactics.m_vecTacticsPlayer[i];
                if (player.m_serialPlayer == 0)
                    continue;
                if (player.m_serialPlayer > 0 && (!isPlayer(player.m_serialPlayer) || player.m_eLocation >= eLocationPlayer.LOC_START && player.m_eLocation < eLocationPlayer.LOC_END
                    && Records("T_stTradeMarket_PlayerList").Any(x => Long(x["m_serialPlayer"]) == player.m_serialPlayer && Long(x["m_serialTeam"]) == serialTeam && IsOpen(x))))
                    return ERRORCODE_PACKET.ERRORCODE_TACTICS_INVALID_PLAYER;
                if (player.m_serialPlayer > 0 && !serials.TryAdd(player.m_serialPlayer, player.m_eLocation))
                    return ERRORCODE_PACKET.ERRORCODE_TACTICS_PLAYER_OVERLAP;
                players.Add(WorldValues.ToJson(player));
            }
            var record = (JsonObject)WorldValues.ToJson(tactics);
            record["m_serialTeam"] = serialTeam;
            record["m_vecTacticsPlayer"] = players;
            List<JsonObject> records = Records("T_stTacticsTeam");
            records.RemoveAll(x => (long)x["m_serialTeam"] == serialTeam);
            records.Add(record);
            foreach (JsonObject player in Records("T_stPlayerInfo").Where(x => bPlaces && PlayerTeam(x) == serialTeam))
                player["m_stPlayerInfoBasic"]["m_eLocationPlayer"] = (serials.TryGetValue(PlayerSerial(player), out eLocationPlayer location) ? location : eLocationPlayer.LOC_NONE).ToString();
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// The places left in the team's squad: its m_nPlayerMaxCount less its players.
        /// </summary>
        public long SquadRoom(JsonObject account)
        {
            return (long)WorldValues.Number(Team(account)["m_nPlayerMaxCount"]) - Records("T_stPlayerInfo").Count(x => PlayerTeam(x) == (long)account["m_serialTeam"]);
        }

        /// <summary>
        /// Renews a player's contract by some seasons from the later of its end and the season
        /// before this one, for at most five seasons left. The deposit is the price the coach page
        /// shows for the new seasons (ContractDeposit), less the discount of the coaches' contract
        /// skills the request uses (their effects' m_fParam01, -0.1 a tenth off), paid from the
        /// fund, or the cash the client offers instead; the deposit becomes the player's salary, as
        /// the client keeps it. A skill that is not a coach's contract skill refuses it, and the
        /// skills used count against the team's coach skills of the day, as the scout's do.
        /// </summary>
        public ERRORCODE_PACKET RenewContract(JsonObject account, CPT_PLAYER_UB_RQ_RENEW_CONTRACT request, out int nEndSeason, out int nDeposit)
        {
            nEndSeason = 0;
            nDeposit = 0;
            JsonObject player = TeamPlayer(account, request.m_serialPlayer);
            if (player == null || request.m_nContractSeason <= 0)
                return ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER;
            long season = CurrentSeason();
            nEndSeason = (int)Math.Max((long)WorldValues.Number(player["m_nContractEndSeason"]), season - 1) + request.m_nContractSeason;
            if (nEndSeason - season + 1 > MaxContractSeasons)
                return ERRORCODE_PACKET.ERRORCODE_CONTRACT_MAX_SEASON;
            nDeposit = ContractDeposit(BuildPlayer(player), request.m_nContractSeason, (int)season);
            float fDiscount = 0f;
            for (int i = 0; i < request.m_vecSkill.Length(); i++)
            {
                hdEffect effect = CoachSkillEffect(account, ((T_stSkill_Use)request.m_vecSkill[i]).m_serialSkill, eSkillLoadingGroup.eSkillLoadingGroup_Recharter);
                if (effect == null)
                    return ERRORCODE_PACKET.ERRORCODE_SKILL_USE_FAILED;
                fDiscount -= effect.m_fParam01;
            }
            DateTime dateUsed;
            if (request.m_vecSkill.Length() > UsableSkillCount(account, out dateUsed))
                return ERRORCODE_PACKET.ERRORCOED_SKILL_USABLE_COUNT_LIMIT;
            nDeposit = (int)(nDeposit - nDeposit * fDiscount);
            bool bCash = request.m_bUseCash == 1;
            if (!Spend(account, bCash ? 0 : nDeposit, bCash ? request.m_nContackCash : 0))
                return bCash ? ERRORCODE_PACKET.ERRORCODE_NOCASH : ERRORCODE_PACKET.ERRORCODE_NOMONEY;
            UseSkills(account, request.m_vecSkill.Length());
            player["m_nContractEndSeason"] = nEndSeason;
            player["m_nAnnualSalary"] = nDeposit;
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// The price of renewing a contract by some seasons, by the client's formula and config
        /// values (PlayerFunction.GetPlayerContractDeposit and the annual salary it reads): the
        /// salary of the player's ability, positions and satisfaction, times the seasons and the
        /// ratio of his age and the contract's length.
        /// </summary>
        int ContractDeposit(T_stPlayerInfo player, int nContractSeason, int currentSeason)
        {
            T_stPlayerInfoBasic basic = player.m_stPlayerInfoBasic;
            float startAge = Tables.GetConfigValue("renewContractStartAge");
            float endAge = Tables.GetConfigValue("renewContractEndAge");
            float peakAge = Tables.GetConfigValue("renewContractPeakAge");
            byte age = (byte)(basic.m_byAge + (basic.m_serialSeasonDormant > 0 ? basic.m_serialSeasonDormant : currentSeason) - basic.m_nSerialSeason);
            if (startAge > age)
                age = (byte)startAge;
            else if (endAge < age)
                age = (byte)endAge;
            int contractSeasons = Math.Max(player.m_nContractEndSeason - currentSeason, 0) + nContractSeason;

            float minPrice = Tables.GetConfigValue("playerMinPrice");
            float worthSat = Tables.GetConfigValue("contractDepositSatisfaction_A") + (Tables.GetConfigValue("contractDepositSatisfaction_B") - player.m_bySatisfaction) / Tables.GetConfigValue("contractDepositSatisfaction_C");
            int salary = (int)(AbilityPositionWorth(player) * worthSat);
            if (salary < minPrice)
                salary = (int)minPrice;
            salary = (salary / 1000) * 1000;

            float ratio = 1f;
            if (contractSeasons > 1)
                ratio = Tables.GetConfigValue("renewContract_A") + contractSeasons * Tables.GetConfigValue("renewContract_B") + (peakAge - age) * ((contractSeasons - Tables.GetConfigValue("renewContract_C")) * Tables.GetConfigValue(peakAge >= age ? "renewContract_D1" : "renewContract_D2") + Tables.GetConfigValue("renewContract_E"));
            return (int)(nContractSeason * salary * ratio);
        }

        /// <summary>
        /// The worth of a player's ability and positions, by the client's config values: the
        /// factors his salary and his price share (PlayerFunction).
        /// </summary>
        float AbilityPositionWorth(T_stPlayerInfo player)
        {
            int worthAbil = (int)(Math.Pow(player.m_stPlayerInfoBasic.m_fAvgAbility, Tables.GetConfigValue("playerPayPower")) * Tables.GetConfigValue("playerPayConst"));
            if (worthAbil < Tables.GetConfigValue("playerMinPrice"))
                worthAbil = (int)Tables.GetConfigValue("playerMinPrice");
            return worthAbil * (Tables.GetConfigValue("contractDepositPosition_A") + (float)Math.Pow((float)PlayerFunction.GetPlayerPossiblePosCount(player), Tables.GetConfigValue("contractDepositPosition_B")) / Tables.GetConfigValue("contractDepositPosition_C"));
        }

        /// <summary>
        /// Seasons a contract may have left (the client's renewContractMaxSeason).
        /// </summary>
        const int MaxContractSeasons = 5;

        /// <summary>
        /// A cash use of the squad: more player places, for the price of its type (CashUse),
        /// add the number the reply's world file value buys (m_fResultParam) to the team's most
        /// players. False, and nothing taken, without the cash.
        /// </summary>
        public bool UsePlayerMaxCount(JsonObject account, CPT_CASH_UB_RS_USE_COMM reply)
        {
            reply.m_nUseCash = CashUse(eCashUseType.eCashUseType_PlayerMaxCount_Increase, 0);
            if (!Spend(account, 0, reply.m_nUseCash))
                return false;
            JsonObject team = Team(account);
            team["m_nPlayerMaxCount"] = (long)team["m_nPlayerMaxCount"] + (long)reply.m_fResultParam;
            return true;
        }

        /// <summary>
        /// All players of the team get their stamina back, for the price of its type
        /// (CashUse). False, and nothing taken, without the cash.
        /// </summary>
        public bool RecoverStamina(JsonObject account, CPT_CASH_UB_RS_USE_COMM reply)
        {
            reply.m_nUseCash = CashUse(eCashUseType.eCashUseType_Stamina_RecoveryAll, 0);
            if (!Spend(account, 0, reply.m_nUseCash))
                return false;
            foreach (JsonObject player in Records("T_stPlayerInfo").Where(x => PlayerTeam(x) == (long)account["m_serialTeam"]))
            {
                player["m_stPlayerInfoBasic"]["m_byStamina"] = 100;
                player["m_stPlayerInfoBasic"]["m_stStaminaLastUpdateTime"] = Now(0);
            }
            return true;
        }

        /// <summary>
        /// A teammate teaches a student one of its skills: the student's slot with that skill goes
        /// up a level, from one no higher than the teacher's (as DetailInfoAbilitySkill_TargetList
        /// offers him) and below the config's playerMaxSkillLevel, or else its empty slot learns it
        /// at level 1. The price (the hdCashUse row of eCashUseType_PlayerSkill_LevelUp, which the
        /// client shows) is paid in cash. The level gained, or 0 and an error, and nothing changed.
        /// </summary>
        public ERRORCODE_PACKET LevelUpSkill(JsonObject account, CPT_PLAYER_SKILL_UB_RQ_LEVEL_UP request, int nUseCash, out byte byDelta)
        {
            byDelta = 0;
            JsonObject student = TeamPlayer(account, request.m_serialPlayerStudent);
            JsonObject teacher = TeamPlayer(account, request.m_serialPlayerTeacher);
            if (student == null || teacher == null || student == teacher)
                return ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER;
            JsonObject taught = Skills(teacher).FirstOrDefault(x => (long)x["m_indexPlayerSkill"] == request.m_indexPlayerSkill && (long)x["m_bySkillLevel"] > 0);
            if (taught == null)
                return ERRORCODE_PACKET.ERRORCODE_PLAYER_SKILL_TEACHER_NOT_SKILL;
            JsonObject slot = Skills(student).FirstOrDefault(x => (long)x["m_indexPlayerSkill"] == request.m_indexPlayerSkill)
                ?? Skills(student).FirstOrDefault(x => (long)x["m_bySkillLevel"] == 0);
            if (slot == null)
                return ERRORCODE_PACKET.ERRORCODE_PLAYER_SKILL_NON_SLOT;
            long level = (long)slot["m_indexPlayerSkill"] == request.m_indexPlayerSkill ? (long)slot["m_bySkillLevel"] : 0;
            if (level > (long)taught["m_bySkillLevel"])
                return ERRORCODE_PACKET.ERRORCODE_PLAYER_SKILL_TEACHER_SHORT_LEVEL;
            if (level >= Tables.GetConfigValue("playerMaxSkillLevel"))
                return ERRORCODE_PACKET.ERRORCODE_PLAYER_SKILL_MAX_LEVEL;
            if (!Spend(account, 0, nUseCash))
                return ERRORCODE_PACKET.ERRORCODE_NOCASH;
            slot["m_indexPlayerSkill"] = (long)request.m_indexPlayerSkill;
            slot["m_bySkillLevel"] = level + 1;
            byDelta = 1;
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// Releases a player of the team: he leaves the world with his training plan and his
        /// experience, and the team gets the config's PlayerBuyPercent percent of his price back
        /// in its fund, as the release popup shows it. A player with a place in the team's tactics
        /// (the line-up or its bench) is refused, as is one not in the team, and nothing changes.
        /// </summary>
        public ERRORCODE_PACKET RemovePlayer(JsonObject account, long serialPlayer)
        {
            JsonObject player = TeamPlayer(account, serialPlayer);
            if (player == null)
                return ERRORCODE_PACKET.ERRORCODE_PLAYER_REMOVE_FAILED;
            if (Records("T_stTacticsTeam").Where(x => (long)x["m_serialTeam"] == (long)account["m_serialTeam"]).Any(x => ((JsonArray)x["m_vecTacticsPlayer"]).Any(y => (long)WorldValues.Number(y["m_serialPlayer"]) == serialPlayer)))
                return ERRORCODE_PACKET.ERRORCODE_PLAYER_REMOVE_STARTING_MEMBER;
            Records("T_stPlayerInfo").RemoveAll(x => PlayerSerial(x) == serialPlayer);
            Records("T_stPlayerAbilityExpand").RemoveAll(x => (long)WorldValues.Number(x["serialPlayer"]) == serialPlayer);
            Records("T_stPlayerTraining").RemoveAll(x => (long)WorldValues.Number(x["m_serialPlayer"]) == serialPlayer);
            JsonObject team = Team(account);
            team["m_n64Fund"] = Long(team, "m_n64Fund") + (long)(Long(player, "m_nPrice") * ((int)Tables.GetConfigValue("PlayerBuyPercent") * 0.01));
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// Moves a player of the team to the first or the second squad (m_ePlayerKind). The
        /// line-up holds first squad players only: one with a place in the team's tactics is
        /// refused, as his release is, and nothing changes.
        /// </summary>
        public ERRORCODE_PACKET ChangeKind(JsonObject account, long serialPlayer, ePlayerKind eKind)
        {
            JsonObject player = TeamPlayer(account, serialPlayer);
            if (player == null)
                return ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER;
            if (Records("T_stTacticsTeam").Where(x => (long)x["m_serialTeam"] == (long)account["m_serialTeam"]).Any(x => ((JsonArray)x["m_vecTacticsPlayer"]).Any(y => (long)WorldValues.Number(y["m_serialPlayer"]) == serialPlayer)))
                return ERRORCODE_PACKET.ERRORCODE_PLAYER_REMOVE_STARTING_MEMBER;
            player["m_ePlayerKind"] = eKind.ToString();
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// The team colours the team applied (its teamColors), which a colour set
        /// (CPT_PLAYER_UB_RQ_TEAM_COLOR_SET) given as colors replaces first.
        /// </summary>
        public List<object> TeamColors(JsonObject account, packetVector colors = null)
        {
            JsonObject team = Team(account);
            if (colors != null)
                team["teamColors"] = WorldValues.ToJson(colors);
            return (team["teamColors"] as JsonArray ?? new JsonArray()).Select(x => (object)(ushort)WorldValues.Number(x)).ToList();
        }

        /// <summary>
        /// Shows a player's hidden talent for the cash of its type (CashUse): the talent the
        /// request names (m_fParam, an ePlayerInformationNotify) is kept among the player's notices
        /// (m_ePlayerInformationNotify), which the talent page reads, and given back as the reply's
        /// m_fResultParam. A player not in the team or a notice that is not a talent's is refused,
        /// and nothing is taken without the cash.
        /// </summary>
        public ERRORCODE_PACKET ShowTalent(JsonObject account, CPT_CASH_UB_RQ_USE_COMM request, CPT_CASH_UB_RS_USE_COMM reply)
        {
            JsonObject player = TeamPlayer(account, request.m_serialPlayer);
            var eNotify = (ePlayerInformationNotify)(int)request.m_fParam;
            if (player == null || eNotify < ePlayerInformationNotify.ePlayerInformationNotify_Talent_Technical || eNotify > ePlayerInformationNotify.ePlayerInformationNotify_Talent_Adaptability || eNotify == ePlayerInformationNotify.ePlayerInformationNotify_Talent_Injuryprone)
                return ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER;
            reply.m_nUseCash = CashUse(eCashUseType.eCashUseType_Talent_View, 0);
            if (!Spend(account, 0, reply.m_nUseCash))
                return ERRORCODE_PACKET.ERRORCODE_NOCASH;
            var notices = (JsonArray)(player["m_ePlayerInformationNotify"] ??= new JsonArray());
            if (!notices.Any(x => (long)WorldValues.Number(x) == (long)eNotify))
                notices.Add((long)eNotify);
            reply.m_fResultParam = (float)eNotify;
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// The records of the players asked, one a competition (or with bSeason one a player, of
        /// competition 0), summed over the schedule's played
        /// matches as the match engine records them (MatchRecords): the matches he started, his
        /// goals, assists, ratings, time played, interceptions, saves and men of the match and,
        /// for a goalkeeper, the goals his team let in; the match engine shows no cards. All of the
        /// world's schedule is the current season's. A player without a match has no record.
        /// </summary>
        public List<T_stStatistics_PlayerRecord> PlayerRecords(IEnumerable<long> serials, bool bSeason = false)
        {
            var asked = new HashSet<long>(serials);
            var records = new Dictionary<string, T_stStatistics_PlayerRecord>();
            foreach (JsonObject played in Records("T_stMatchInfoSchedule").Where(x => ResultOf(x) == eMatchResultType.eMatchResult_Normal).ToList())
            {
                Match match = FindMatch(Long(played, "m_serialGame"), Long(played, "m_serialMatch"));
                List<T_stMatchRecordTeam> teams;
                List<T_stMatchRecordPlayer> players;
                List<T_stMatchRecordGoals> goals;
                long serialMom;
                MatchRecords(match, out teams, out players, out goals, out serialMom);
                foreach (T_stMatchRecordPlayer player in players.Where(x => asked.Contains(x.m_serialPlayer) && x.m_usPlaySeconds > 0))
                {
                    string key = player.m_serialPlayer + "/" + (bSeason ? 0 : match.Competition);
                    T_stStatistics_PlayerRecord record;
                    if (!records.TryGetValue(key, out record))
                        records[key] = record = new T_stStatistics_PlayerRecord { m_serialSeason = CurrentSeason(), m_serialPlayer = player.m_serialPlayer, m_indexCompetition = bSeason ? (ushort)0 : match.Competition };
                    record.m_usMatchs++;
                    record.m_usGoals += (ushort)(player.m_usGoals_field + player.m_usGoals_pk);
                    record.m_usAssists += player.m_usAssists;
                    record.m_fRatings += player.m_fRating;
                    record.m_nPlaySeconds += player.m_usPlaySeconds;
                    record.m_usIntercepts += player.m_usIntercept;
                    record.m_usGoodDefences += player.m_usGoodDefence;
                    record.m_usManOfMatchs += (ushort)(player.m_serialPlayer == serialMom ? 1 : 0);
                    if (player.m_eStartLocation == eLocationPlayer.LOC_GK)
                        record.m_usGKConceed += (ushort)match.Score(player.m_usTeamSeed == match.Seeds[0] ? 1 : 0);
                }
            }
            return records.Values.ToList();
        }

        /// <summary>
        /// The team's players on the transfer market, as the squad's transfer view shows them: each
        /// open sale's best bid (its starting price before any), buy-out price and end.
        /// </summary>
        public List<T_stPlayerMarketInfo> PlayersOnSale(JsonObject account)
        {
            var sales = new List<T_stPlayerMarketInfo>();
            foreach (JsonObject sale in Records("T_stTradeMarket_PlayerList").Where(x => Long(x["m_serialTeam"]) == (long)account["m_serialTeam"] && IsOpen(x)))
            {
                var info = (T_stPlayerMarketInfo)Record(typeof(T_stPlayerMarketInfo), sale);
                info.m_n64BettingMoney = MarketSaleInfo(sale).m_n64BettingMoney;
                sales.Add(info);
            }
            return sales;
        }

        /// <summary>
        /// The field of a position in T_stPlayerPosition, which holds them in the order of
        /// ePositionPlayer (POS_GK's name is shared with POS_START, so it goes by number).
        /// </summary>
        static string PositionField(ePositionPlayer ePosition)
        {
            return typeof(T_stPlayerPosition).GetFields()[(int)ePosition].Name;
        }

        /// <summary>
        /// A player's value of a position, 0 for none.
        /// </summary>
        static long PositionValue(JsonObject player, ePositionPlayer ePosition)
        {
            JsonNode value = player["m_stPosition"]?[PositionField(ePosition)];
            return value == null ? 0 : (long)WorldValues.Number(value);
        }

        /// <summary>
        /// Makes one of a player's positions his best (m_eBestPosition), as the detail's position
        /// page asks. A position he has not got is refused (ERRORCODE_POSITION_CHANGE_NOT_ACQUIRED).
        /// </summary>
        public ERRORCODE_PACKET ChangeBestPosition(JsonObject account, long serialPlayer, ePositionPlayer ePosition)
        {
            JsonObject player = TeamPlayer(account, serialPlayer);
            if (player == null)
                return ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER;
            if (ePosition < ePositionPlayer.POS_START || ePosition >= ePositionPlayer.POS_END || PositionValue(player, ePosition) <= 0)
                return ERRORCODE_PACKET.ERRORCODE_POSITION_CHANGE_NOT_ACQUIRED;
            player["m_stPlayerInfoBasic"]["m_eBestPosition"] = ePosition.ToString();
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// A player learns a position for the cash of its type (CashUse): he gets it at the
        /// value of his best one, as the page shows it then (DetailInfo.AddPositionSuccess). One he
        /// has already is refused, and nothing is taken without the cash. The cash used is given
        /// back in nUseCash.
        /// </summary>
        public ERRORCODE_PACKET AddPosition(JsonObject account, long serialPlayer, ePositionPlayer ePosition, out int nUseCash)
        {
            nUseCash = 0;
            JsonObject player = TeamPlayer(account, serialPlayer);
            if (player == null)
                return ERRORCODE_PACKET.ERRORCODE_INVALID_PLAYER;
            if (ePosition < ePositionPlayer.POS_START || ePosition >= ePositionPlayer.POS_END)
                return ERRORCODE_PACKET.ERRORCODE_POSITION_ADD_IMPOSSIBLE;
            if (PositionValue(player, ePosition) > 0)
                return ERRORCODE_PACKET.ERRORCODE_POSITION_ADD_ALREADY_ACQUIRED;
            nUseCash = CashUse(eCashUseType.eCashUseType_Position_Addition, 0);
            if (!Spend(account, 0, nUseCash))
                return ERRORCODE_PACKET.ERRORCODE_NOCASH;
            long best = Enum.GetValues<ePositionPlayer>().Where(x => x >= ePositionPlayer.POS_START && x < ePositionPlayer.POS_END).Max(x => PositionValue(player, x));
            (player["m_stPosition"] ??= new JsonObject())[PositionField(ePosition)] = best;
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        static IEnumerable<JsonObject> Skills(JsonObject player)
        {
            var skills = player["m_vecPlayerSkill"] as JsonArray;
            return skills == null ? Enumerable.Empty<JsonObject>() : skills.Cast<JsonObject>();
        }
    }
}
