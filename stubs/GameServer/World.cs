// A plain stand-in for the game's servers: the small world its replies come from (world.json), and
// the changes requests make to it, kept in memory while the program runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using contentsBase;
using netCommon;
using utilCommon;

namespace gameServer
{
    /// <summary>
    /// The world file holds:
    /// "accounts": developer accounts (id, password and the login reply's ids),
    /// "records": lists of records named by their struct class (T_stPlayerInfo, ...),
    /// "replies": values for reply fields that neither the request nor a struct fills, named by the
    /// reply class, an object or a list of objects (the fields an entry shares with the request
    /// choose it; "adds" lists records that a request answered by the entry adds to the records),
    /// "keys": for records without serial fields, the fields that tell them apart,
    /// "readOnly": requests whose fields mean something else than the records' fields of the same
    /// name (a world cup bet's m_indexNation is not the team's nation), so they change nothing,
    /// "everyTeam": struct classes whose lists hold every team's records, though each record has a
    /// serial of its own beside its team (the market's players on sale, the next match's teams).
    /// Fields named m_serial... (or serial...) are keys everywhere.
    /// A struct a record leaves out is taken from the records of its class: the first one that
    /// agrees with the keys around it. A struct a record gives in part is completed from the record
    /// of its class with the same keys, so {"m_serialTeam": 1001} stands for that team.
    /// </summary>
    public partial class World
    {
        class ImplicitTeam
        {
            public long m_serialTeam;
        }

        static readonly FieldInfo s_implicitTeam = typeof(ImplicitTeam).GetField("m_serialTeam");
        static readonly Assembly s_core = typeof(netPacketDispatcher).Assembly;

        readonly List<JsonObject> m_accounts = new List<JsonObject>();
        readonly Dictionary<string, List<JsonObject>> m_records = new Dictionary<string, List<JsonObject>>();
        readonly Dictionary<string, List<JsonObject>> m_replies = new Dictionary<string, List<JsonObject>>();
        readonly Dictionary<string, HashSet<string>> m_keys = new Dictionary<string, HashSet<string>>();
        readonly HashSet<string> m_readOnly = new HashSet<string>();
        readonly HashSet<string> m_everyTeam = new HashSet<string>();
        readonly Dictionary<string, Type> m_types = new Dictionary<string, Type>();

        /// <summary>
        /// The first account, team and team's tactics as the world file holds them: the starting
        /// values of a new account (AddAccount) and team (CreateTeam), whatever the first ones did
        /// since.
        /// </summary>
        JsonObject m_newAccount, m_newTeam, m_newTactics;

        public static World Load(string path)
        {
            var options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            var root = (JsonObject)JsonNode.Parse(File.ReadAllText(path), null, options);
            var world = new World();

            foreach (JsonNode account in (JsonArray)root["accounts"])
                world.m_accounts.Add((JsonObject)account);

            var readOnly = root["readOnly"] as JsonArray;
            if (readOnly != null)
                foreach (JsonNode name in readOnly)
                    world.m_readOnly.Add(name.GetValue<string>());

            var everyTeam = root["everyTeam"] as JsonArray;
            if (everyTeam != null)
                foreach (JsonNode name in everyTeam)
                    world.m_everyTeam.Add(name.GetValue<string>());

            var keys = root["keys"] as JsonObject;
            if (keys != null)
                foreach (var pair in keys)
                    world.m_keys[pair.Key] = new HashSet<string>(((JsonArray)pair.Value).Select(x => x.GetValue<string>()));

            foreach (var pair in (JsonObject)root["records"])
            {
                Type type = world.TypeOf(pair.Key, typeof(netCustomBase));
                var list = new List<JsonObject>();
                foreach (JsonNode record in (JsonArray)pair.Value)
                {
                    Check(type, (JsonObject)record, pair.Key);
                    list.Add((JsonObject)record);
                }
                world.m_records[pair.Key] = list;
            }
            world.m_newAccount = (JsonObject)world.m_accounts[0].DeepClone();
            world.m_newTeam = (JsonObject)world.m_records["T_stTeamInfoBasic"][0].DeepClone();
            world.m_newTactics = (JsonObject)world.Records("T_stTacticsTeam").FirstOrDefault(x => (long)x["m_serialTeam"] == (long)world.m_newTeam["m_serialTeam"])?.DeepClone();

            var replies = root["replies"] as JsonObject;
            if (replies != null)
                foreach (var pair in replies)
                {
                    Type type = world.TypeOf(pair.Key, typeof(netPacketBase));
                    var list = new List<JsonObject>();
                    foreach (JsonNode entry in pair.Value is JsonArray ? (IEnumerable<JsonNode>)(JsonArray)pair.Value : new[] { pair.Value })
                    {
                        Check(type, (JsonObject)entry, pair.Key);
                        list.Add((JsonObject)entry);
                    }
                    world.m_replies[pair.Key] = list;
                }
            return world;
        }

        Type TypeOf(string name, Type baseType)
        {
            Type type;
            if (!m_types.TryGetValue(name, out type))
            {
                type = s_core.GetType("contentsBase." + name) ?? s_core.GetType("utilCommon." + name) ?? s_core.GetType("netCommon." + name);
                if (type == null || !baseType.IsAssignableFrom(type))
                    throw new FormatException("world file: no " + baseType.Name + " class named " + name);
                m_types[name] = type;
            }
            return type;
        }

        /// <summary>
        /// A misspelt field name in the world file would silently fill nothing, so it stops the load.
        /// Its dates from now ("now-1h") are fixed here, once, so every reading gives the same date.
        /// </summary>
        static void Check(Type type, JsonObject record, string path)
        {
            foreach (var pair in record.ToList())
            {
                if (pair.Key == "adds" && typeof(netPacketBase).IsAssignableFrom(type))
                    continue;
                FieldInfo field = WorldValues.Fields(type).FirstOrDefault(x => x.Name == pair.Key);
                if (field == null)
                    throw new FormatException(string.Format("world file: {0} has no field {1}", path, pair.Key));
                if (WorldValues.IsStruct(field.FieldType) && pair.Value is JsonObject)
                    Check(field.FieldType, (JsonObject)pair.Value, path + "." + pair.Key);
                else if (field.FieldType == typeof(T_MINIDATETIME) && pair.Value?.GetValueKind() == JsonValueKind.String)
                    record[pair.Key] = WorldValues.ToJson(WorldValues.FromJson(field.FieldType, pair.Value));
            }
        }

        public static bool IsSerial(string name)
        {
            return (name.StartsWith("m_") ? name.Substring(2) : name).StartsWith("serial");
        }

        bool IsKey(string collection, string name)
        {
            HashSet<string> keys;
            return IsSerial(name) || (m_keys.TryGetValue(collection, out keys) && keys.Contains(name));
        }

        #region accounts

        public JsonObject FindAccount(string id)
        {
            return m_accounts.FirstOrDefault(x => (string)x["id"] == id);
        }

        public JsonObject FindAccount(long serialUser)
        {
            return m_accounts.FirstOrDefault(x => (long)x["m_serialUser"] == serialUser) ?? m_accounts[0];
        }

        public JsonObject FirstAccount { get { return m_accounts[0]; } }

        /// <summary>
        /// The records of a struct class (an empty list, kept, when the world has none).
        /// </summary>
        public List<JsonObject> Records(string name)
        {
            List<JsonObject> records;
            if (!m_records.TryGetValue(name, out records))
            {
                TypeOf(name, typeof(netCustomBase));
                m_records[name] = records = new List<JsonObject>();
            }
            return records;
        }

        /// <summary>
        /// The account's team (T_stTeamInfoBasic).
        /// </summary>
        public JsonObject Team(JsonObject account)
        {
            return Records("T_stTeamInfoBasic").FirstOrDefault(x => (long)x["m_serialTeam"] == (long)account["m_serialTeam"]);
        }

        /// <summary>
        /// Takes money from the account's team: false, and nothing taken, when it has too little.
        /// </summary>
        public bool Spend(JsonObject account, long n64Fund, long n64Cash)
        {
            JsonObject team = Team(account);
            long fund = (long)WorldValues.Number(team["m_n64Fund"]), cash = (long)WorldValues.Number(team["m_n64Cash"]);
            if (fund < n64Fund || cash < n64Cash)
                return false;
            team["m_n64Fund"] = fund - n64Fund;
            team["m_n64Cash"] = cash - n64Cash;
            return true;
        }

        /// <summary>
        /// A new developer account has no team until it creates one (CreateTeam), and has not read
        /// the season news yet.
        /// </summary>
        public JsonObject AddAccount(string id, string password)
        {
            var account = (JsonObject)m_newAccount.DeepClone();
            account["id"] = id;
            account["password"] = password;
            account["m_serialUser"] = m_accounts.Max(x => (long)x["m_serialUser"]) + 1;
            account["m_serialTeam"] = 0L;
            account["m_eNewSeasonViewCheck"] = 0;
            m_accounts.Add(account);
            return account;
        }

        #endregion

        #region matching

        /// <summary>
        /// A record agrees with a context when every key they share has the same value; with
        /// requireShared it must share at least one. To choose what a reply shows, a key of 0 in
        /// the context names nothing (a request without a team gets the first one), but the
        /// account's own team of 0 is no team; to change records, it matches none.
        /// </summary>
        bool Matches(string collection, List<Leaf> recordLeaves, List<Leaf> context, bool requireShared, bool zeroIsAbsent)
        {
            bool shared = false;
            foreach (Leaf leaf in recordLeaves)
            {
                if (!IsKey(collection, leaf.Name))
                    continue;
                Leaf value = context.FirstOrDefault(x => WorldValues.SameKind(x, leaf));
                if (value == null || !WorldValues.IsValue(value.Type) || (zeroIsAbsent && IsZero(value.Value) && value.Field != s_implicitTeam))
                    continue;
                shared = true;
                if (!WorldValues.SameValue(value.Value, leaf.Node, leaf.Type))
                    return false;
            }
            return shared || !requireShared;
        }

        static bool IsZero(object value)
        {
            return value.GetType().IsPrimitive && !(value is char) && Convert.ToDecimal(value) == 0;
        }

        IEnumerable<JsonObject> Matching(Dictionary<string, List<JsonObject>> collections, string name, List<Leaf> context, bool requireShared, bool zeroIsAbsent)
        {
            List<JsonObject> records;
            if (!collections.TryGetValue(name, out records))
                yield break;
            Type type = m_types[name];
            foreach (JsonObject record in records)
                if (Matches(name, WorldValues.Leaves(type, record), context, requireShared, zeroIsAbsent))
                    yield return record;
        }

        /// <summary>
        /// The leaves of a record as values, to look up other records with.
        /// </summary>
        static List<Leaf> ValueLeaves(Type type, JsonObject record)
        {
            var leaves = new List<Leaf>();
            foreach (Leaf leaf in WorldValues.Leaves(type, record))
                if (WorldValues.IsValue(leaf.Type))
                    leaves.Add(new Leaf { Field = leaf.Field, Value = WorldValues.FromJson(leaf.Type, leaf.Node) });
            return leaves;
        }

        #endregion

        #region changes

        /// <summary>
        /// Keeps what a request changes: each of its fields goes to the records that have a field of
        /// the same name and type and agree with the request's keys (a request without m_serialTeam
        /// speaks for the account's team). Structs inside the request (a tactics struct, the players
        /// of a list) do the same with their own keys, and one that matches no record of its class is
        /// added to those records.
        /// </summary>
        public void Change(netPacketBase request, JsonObject account)
        {
            if (m_readOnly.Contains(request.GetType().Name))
                return;
            var context = new List<Leaf>();
            var parts = new List<object>();
            foreach (FieldInfo field in WorldValues.Fields(request.GetType()))
            {
                object value = field.GetValue(request);
                if (value == null)
                    continue;
                if (WorldValues.IsStruct(field.FieldType))
                    parts.Add(value);
                else
                    context.Add(new Leaf { Field = field, Value = value });
                AddParts(value, parts);
            }
            AddAccountTeam(context, account);
            ChangeRecords(context, null);

            foreach (object part in parts)
            {
                string name = part.GetType().Name;
                List<Leaf> leaves = WorldValues.Leaves(part);
                if (!leaves.Any(x => IsKey(name, x.Name) && !IsZero(x.Value)))
                    continue;
                if (ChangeRecords(leaves, name) == 0 && m_records.ContainsKey(name))
                    m_records[name].Add((JsonObject)WorldValues.ToJson(part));
            }
        }

        /// <summary>
        /// A request without m_serialTeam speaks for the account's team.
        /// </summary>
        static void AddAccountTeam(List<Leaf> context, JsonObject account)
        {
            if (account != null && !context.Any(x => x.Name == "m_serialTeam" && !IsZero(x.Value)))
                context.Insert(0, new Leaf { Field = s_implicitTeam, Value = (long)account["m_serialTeam"] });
        }

        /// <summary>
        /// Makes the team of an account without one (CPT_TEAMCREATE_UB_RQ_TEAMCREAT): the world
        /// file's first team is the pattern for what the request leaves out (fund, sizes, emblem and
        /// uniforms), with a new serial, the request's name and nation, the account's id as manager
        /// name, the day as its founding date, and the chosen licence players as its players; it owns
        /// the emblem and uniforms it wears (T_stTeam_Uni_Em); its tactics are the world file's
        /// first team's, with the offered players at the places OfferPlayers gave them; its training
        /// settings those the client starts with (TrainingMgr: starters and substitutes train). Each
        /// player wears a free number of the team's (FreeNumber). A name another team has is refused
        /// with ERRORCODE_TEAM_DUP_NAME, and nothing is made.
        /// </summary>
        public ERRORCODE_PACKET CreateTeam(JsonObject account, CPT_TEAMCREATE_UB_RQ_TEAMCREAT request)
        {
            List<JsonObject> teams = m_records["T_stTeamInfoBasic"];
            if (teams.Any(x => (string)x["m_strTeamName"] == request.strTeamName))
                return ERRORCODE_PACKET.ERRORCODE_TEAM_DUP_NAME;
            long serialTeam = teams.Max(x => (long)x["m_serialTeam"]) + 1;
            var team = (JsonObject)m_newTeam.DeepClone();
            team["m_serialTeam"] = serialTeam;
            team["m_strTeamName"] = request.strTeamName;
            team["m_indexNation"] = request.byNationId;
            team["m_strManagerName"] = (string)account["id"];
            teams.Add(team);
            account["m_serialTeam"] = serialTeam;
            foreach (string name in new[] { "m_indexEmblem", "m_indexUniformHome", "m_indexUniformAway" })
                TeamRecords("T_stTeam_Uni_Em", serialTeam).Add(new JsonObject { ["m_index_Uni_Em"] = team[name].DeepClone(), ["m_isUniform"] = name == "m_indexEmblem" ? 0 : 1 });
            Records("T_stTeamInfoDetailMy").Add(new JsonObject { ["m_stTeamInfoBasic"] = new JsonObject { ["m_serialTeam"] = serialTeam }, ["m_dateCreateDate"] = WorldValues.ToJson(WorldValues.FromJson(typeof(T_MINIDATETIME), JsonValue.Create("now"))) });
            Records("T_stTrainingOption").Add(new JsonObject { ["m_serialTeam"] = serialTeam, ["m_optionStarting"] = 1, ["m_optionSub"] = 1 });

            List<JsonObject> players = m_records["T_stPlayerInfo"];
            long serialPlayer = players.Max(x => (long)x["m_stPlayerInfoBasic"]["m_serialPlayer"]);
            for (int i = 0; i < request.m_vecIndexLicensePlayer.Length(); i++)
            {
                // An index of no licence row (0 for a starter pack the client never drew) adds none.
                hdLicensePlayer row = TableRow<hdLicensePlayer>(TTYPE.eData_LicensePlayer, Convert.ToInt32(request.m_vecIndexLicensePlayer[i]));
                if (row != null)
                    players.Add(LicensePlayer(row, ++serialPlayer, serialTeam));
            }
            // Beside them, the players last offered to the account (OfferPlayers), at their places.
            var places = new List<JsonObject>();
            foreach (JsonNode offered in account["offeredPlayers"] as JsonArray ?? new JsonArray())
            {
                var player = (JsonObject)offered.DeepClone();
                player["m_stPlayerInfoBasic"]["m_serialPlayer"] = ++serialPlayer;
                player["m_stPlayerInfoBasic"]["m_serialTeam"] = serialTeam;
                player["m_byUniformNumber"] = FreeNumber(serialTeam);
                players.Add(player);
                if ((string)player["m_stPlayerInfoBasic"]["m_eLocationPlayer"] != eLocationPlayer.LOC_NONE.ToString())
                    places.Add(new JsonObject { ["m_serialPlayer"] = serialPlayer, ["m_eLocation"] = (string)player["m_stPlayerInfoBasic"]["m_eLocationPlayer"] });
            }
            if (m_newTactics != null)
            {
                var tactics = (JsonObject)m_newTactics.DeepClone();
                tactics["m_serialTeam"] = serialTeam;
                tactics["m_vecTacticsPlayer"] = new JsonArray(places.OrderBy(x => (int)Enum.Parse<eLocationPlayer>((string)x["m_eLocation"])).ToArray<JsonNode>());
                Records("T_stTacticsTeam").Add(tactics);
            }
            return ERRORCODE_PACKET.ERRORCODE_SUCCESS;
        }

        /// <summary>
        /// The players a team creation offers the account (CPT_TEAMCREATE_UB_RQ_PLAYERS), kept as its
        /// last offer, which CreateTeam gives the new team: as many players of each best position as
        /// the formation's hdCreatePlayerCount row has (its places and their reserves), of the asked
        /// nation, each named by a first name and a surname of the nation's name group, no name twice,
        /// 18 to 30 years old, of an average ability inside a grade of hdConfig_CreatePlayer's range
        /// (hdPlayerGrade) and of that grade's experience level, every ability at that average, and
        /// as the licence players priced, paid and on a contract of three seasons from this one,
        /// retiring at the creation's licence rows' retirement age, of the world file's talents
        /// (T_stPlayerTalent) and of a height, weight and foot drawn. The first player of each place's
        /// position is at that place of the formation, the others on the bench while it has room.
        /// A formation or nation of no row is offered no one.
        /// </summary>
        public List<JsonObject> OfferPlayers(JsonObject account, CPT_TEAMCREATE_UB_RQ_PLAYERS request)
        {
            var offer = new List<JsonObject>();
            hdCreatePlayerCount count = TableRow<hdCreatePlayerCount>(TTYPE.eData_CreatePlayerCount, request.m_indexFormation);
            hdNation nation = TableRow<hdNation>(TTYPE.eData_Nation, request.m_nProtoNation);
            if (count != null && nation != null)
            {
                int[] counts = { count.m_nGKCount, count.m_nDLCount, count.m_nDCCount, count.m_nDRCount, count.m_nWBLCount, count.m_nDMCount, count.m_nWBRCount, count.m_nMLCount,
                    count.m_nMCCount, count.m_nMRCount, count.m_nAMLCount, count.m_nAMCCount, count.m_nAMRCount, count.m_nLWFCount, count.m_nSTCount, count.m_nRWFCount };
                string[] positions = { "GK", "DL", "DC", "DR", "WBL", "DMC", "WBR", "ML", "MC", "MR", "AML", "AMC", "AMR", "WFL", "ST", "WFR" };
                Queue<string> names = new Queue<string>((from first in TableRows<hdPlayerFirstnames>(TTYPE.eData_PlayerFirstnames).Where(x => x.m_idxexNationGroupByName == nation.m_nNameGroup)
                                                         from sur in TableRows<hdPlayerSurnames>(TTYPE.eData_PlayerSurnames).Where(x => x.m_idxexNationGroupByName == nation.m_nNameGroup)
                                                         select first.m_strFirstname + " " + sur.m_strSurname).OrderBy(x => Random.Shared.Next()));
                hdConfig_CreatePlayer config = TableRows<hdConfig_CreatePlayer>(TTYPE.eData_Config_CreatePlayer).First();
                byte retirementAge = TableRows<hdLicensePlayer>(TTYPE.eData_LicensePlayer).Where(x => x.m_isCreateTeam == 1).Select(x => x.m_byRetirementAge.boundaryMax).DefaultIfEmpty().Max();
                var offered = new List<T_stPlayerInfo>();
                List<hdPlayerGrade> grades = TableRows<hdPlayerGrade>(TTYPE.eData_PlayerGrade).Where(x => x.GetIndex() >= config.m_nMinPlayerGrade && x.GetIndex() <= config.m_nMaxPlayerGrade).ToList();
                int season = CurrentSeason();
                for (int i = 0; i < counts.Length; i++)
                    for (int n = 0; n < counts[i] && names.Count > 0; n++)
                    {
                        hdPlayerGrade grade = grades[Random.Shared.Next(grades.Count)];
                        byte avg = (byte)Random.Shared.Next(grade.m_nMinAvg + 1, grade.m_nMaxAvg);
                        var player = new T_stPlayerInfo
                        {
                            m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal, m_nProtoNation = request.m_nProtoNation, m_ePlayerKind = ePlayerKind.ePlayerKind_1, m_byExperienceLevel = (byte)grade.GetIndex(),
                            m_bySatisfaction = 80, m_byTeamWork = 50, m_nContractStartSeason = season, m_nContractEndSeason = season + 2, m_byRetirementAge = retirementAge,
                            m_stPlayerTalent = (T_stPlayerTalent)Compose(typeof(T_stPlayerTalent), new List<Leaf>()), m_byHeight = (byte)Random.Shared.Next(170, 191), m_eFoot = (ePlayerFoot)Random.Shared.Next(1, 4),
                        };
                        player.m_byWeight = (byte)(player.m_byHeight - Random.Shared.Next(100, 111));
                        T_stPlayerInfoBasic basic = player.m_stPlayerInfoBasic;
                        basic.m_strPlayerName = names.Dequeue();
                        basic.m_ePlayerType = ePlayerType.ePlayerType_Virtual;
                        basic.m_byAge = (byte)Random.Shared.Next(18, 31);
                        basic.m_byStamina = 100;
                        basic.m_nSerialSeason = season;
                        basic.m_eLocationPlayer = eLocationPlayer.LOC_NONE;
                        basic.m_fAvgAbility = avg;
                        basic.m_eBestPosition = (ePositionPlayer)i;
                        typeof(T_stPlayerPosition).GetField("m_POS_" + positions[i]).SetValue(player.m_stPosition, (byte)20);
                        foreach (FieldInfo field in typeof(T_stPlayerAbility).GetFields())
                            field.SetValue(player.m_stAbility, avg);
                        player.m_vecPlayerSkill.Add(new T_stPlayerSkill());
                        player.m_nPrice = Price(player);
                        player.m_nAnnualSalary = Salary(player);
                        offered.Add(player);
                    }
                foreach (eLocationPlayer place in s_formationPlaces.ElementAtOrDefault(request.m_indexFormation - 1) ?? new eLocationPlayer[0])
                {
                    T_stPlayerInfo starter = offered.FirstOrDefault(x => x.m_stPlayerInfoBasic.m_eLocationPlayer == eLocationPlayer.LOC_NONE && x.m_stPlayerInfoBasic.m_eBestPosition == PlacePosition(place));
                    if (starter != null)
                        starter.m_stPlayerInfoBasic.m_eLocationPlayer = place;
                }
                eLocationPlayer bench = eLocationPlayer.SUB_1;
                foreach (T_stPlayerInfo reserve in offered.Where(x => x.m_stPlayerInfoBasic.m_eLocationPlayer == eLocationPlayer.LOC_NONE && bench <= eLocationPlayer.SUB_7))
                    reserve.m_stPlayerInfoBasic.m_eLocationPlayer = bench++;
                offer.AddRange(offered.Select(x => (JsonObject)WorldValues.ToJson(x)));
            }
            account["offeredPlayers"] = new JsonArray(offer.Select(x => x.DeepClone()).ToArray());
            return offer;
        }

        /// <summary>
        /// A new team's player from his licence row (hdLicensePlayer), filled as the team creation
        /// shows him (FoundationUI.GetPlayerInfoConvertTableToStruture) and as the client converts
        /// a licence row (its retirement age and talents the row's highest), and as the world's own
        /// players are beside that: from this season, paid, on a contract of three seasons, with an
        /// empty skill slot and a free number of the team's (FreeNumber).
        /// </summary>
        JsonObject LicensePlayer(hdLicensePlayer row, long serialPlayer, long serialTeam)
        {
            int season = CurrentSeason();
            var player = new T_stPlayerInfo
            {
                m_eStatusPlayer = eStatusPlayer.eStatusPlayer_Normal, m_byHeight = row.m_byHeight, m_byWeight = row.m_byWeight, m_wYear = row.m_wYear,
                m_nProtoClub = row.m_indexClub, m_nProtoNation = row.m_indexNation, m_eFoot = (ePlayerFoot)row.m_nFoot, m_byExperienceLevel = row.m_byExperienceLevel,
                m_stAbility = row.m_stAbility, m_stPosition = row.m_stPosition, m_nFanCount = row.m_nFanCount, m_ePlayerKind = ePlayerKind.ePlayerKind_1,
                m_bySatisfaction = 80, m_byTeamWork = 50, m_nContractStartSeason = season, m_nContractEndSeason = season + 2, m_byRetirementAge = row.m_byRetirementAge.boundaryMax,
                m_byUniformNumber = FreeNumber(serialTeam),
                m_stPlayerTalent = new T_stPlayerTalent
                {
                    ab_tal_Adaptable = row.m_byAb_tal_Adaptable.boundaryMax, ab_tal_Hardworking = row.m_byAb_tal_Hardworking.boundaryMax, ab_tal_Technical = row.m_byAb_tal_Technical.boundaryMax, ab_tal_Physical = row.m_byAb_tal_Physical.boundaryMax,
                    ab_tal_Mental = row.m_byAb_tal_Mental.boundaryMax, ab_tal_InjuryFrequency = row.m_byAb_tal_InjuryFrequency.boundaryMax, ab_tal_Genius = row.m_byAb_tal_Genius.boundaryMax,
                },
            };
            T_stPlayerInfoBasic basic = player.m_stPlayerInfoBasic;
            basic.m_serialPlayer = serialPlayer;
            basic.m_serialTeam = serialTeam;
            basic.m_strPlayerName = row.m_strPlayerName;
            basic.m_ePlayerType = ePlayerType.ePlayerType_License;
            basic.m_indexLicensePlayer = row.GetIndex();
            basic.m_byAge = row.m_byAge;
            basic.m_byDeclineAge = row.m_byAge;
            basic.m_byDeclineRate = row.m_byAge;
            basic.m_byStamina = 100;
            basic.m_nSerialSeason = season;
            basic.m_eLocationPlayer = eLocationPlayer.LOC_NONE;
            basic.m_fAvgAbility = row.m_fAvgAbility;
            basic.m_eBestPosition = row.m_eBestPosition;
            player.m_vecPlayerSkill.Add(new T_stPlayerSkill());
            player.m_nPrice = Price(player);
            player.m_nAnnualSalary = Salary(player);
            return (JsonObject)WorldValues.ToJson(player);
        }

        /// <summary>
        /// The lowest back number, from 1, that none of the team's players wears; 0 when all are worn.
        /// </summary>
        public byte FreeNumber(long serialTeam)
        {
            var worn = new HashSet<decimal>(Records("T_stPlayerInfo").Where(x => PlayerTeam(x) == serialTeam && x["m_byUniformNumber"] != null).Select(x => WorldValues.Number(x["m_byUniformNumber"])));
            return (byte)Enumerable.Range(1, 99).FirstOrDefault(x => !worn.Contains(x));
        }

        /// <summary>
        /// A player's annual salary by the client's formula (PlayerFunction.GetPlayerAnnualSalary):
        /// the deposit of one season from his contract's end, which is that salary.
        /// </summary>
        int Salary(T_stPlayerInfo player)
        {
            return ContractDeposit(player, 1, player.m_nContractEndSeason);
        }

        /// <summary>
        /// The eleven places of the team creation's formations (hdCreatePlayerCount's indexes 1 to
        /// 6: 4-4-2, 4-3-3, 3-5-2, 3-4-3, 5-3-2, 5-4-1), as the client places them
        /// (UIDefineInfo.GetFormationLocation).
        /// </summary>
        static readonly eLocationPlayer[][] s_formationPlaces =
        {
            new[] { eLocationPlayer.LOC_GK, eLocationPlayer.LOC_DL, eLocationPlayer.LOC_DCL, eLocationPlayer.LOC_DCR, eLocationPlayer.LOC_DR, eLocationPlayer.LOC_ML, eLocationPlayer.LOC_MCL, eLocationPlayer.LOC_MCR, eLocationPlayer.LOC_MR, eLocationPlayer.LOC_FCL, eLocationPlayer.LOC_FCR },
            new[] { eLocationPlayer.LOC_GK, eLocationPlayer.LOC_DL, eLocationPlayer.LOC_DCL, eLocationPlayer.LOC_DCR, eLocationPlayer.LOC_DR, eLocationPlayer.LOC_MCL, eLocationPlayer.LOC_MCC, eLocationPlayer.LOC_MCR, eLocationPlayer.LOC_FL, eLocationPlayer.LOC_FCC, eLocationPlayer.LOC_FR },
            new[] { eLocationPlayer.LOC_GK, eLocationPlayer.LOC_DCL, eLocationPlayer.LOC_DCC, eLocationPlayer.LOC_DCR, eLocationPlayer.LOC_ML, eLocationPlayer.LOC_MCL, eLocationPlayer.LOC_AMCC, eLocationPlayer.LOC_MCR, eLocationPlayer.LOC_MR, eLocationPlayer.LOC_FCL, eLocationPlayer.LOC_FCR },
            new[] { eLocationPlayer.LOC_GK, eLocationPlayer.LOC_DCL, eLocationPlayer.LOC_DCC, eLocationPlayer.LOC_DCR, eLocationPlayer.LOC_ML, eLocationPlayer.LOC_MCL, eLocationPlayer.LOC_MCR, eLocationPlayer.LOC_MR, eLocationPlayer.LOC_FL, eLocationPlayer.LOC_FCC, eLocationPlayer.LOC_FR },
            new[] { eLocationPlayer.LOC_GK, eLocationPlayer.LOC_DML, eLocationPlayer.LOC_DCL, eLocationPlayer.LOC_DCC, eLocationPlayer.LOC_DCR, eLocationPlayer.LOC_DMR, eLocationPlayer.LOC_MCL, eLocationPlayer.LOC_MCC, eLocationPlayer.LOC_MCR, eLocationPlayer.LOC_FCL, eLocationPlayer.LOC_FCR },
            new[] { eLocationPlayer.LOC_GK, eLocationPlayer.LOC_DML, eLocationPlayer.LOC_DCL, eLocationPlayer.LOC_DCC, eLocationPlayer.LOC_DCR, eLocationPlayer.LOC_DMR, eLocationPlayer.LOC_ML, eLocationPlayer.LOC_MCL, eLocationPlayer.LOC_MCR, eLocationPlayer.LOC_MR, eLocationPlayer.LOC_FCC },
        };

        /// <summary>
        /// The position a place of the pitch asks for (the client's UIDefineInfo.GetPositionType):
        /// the goalkeeper's, else in each line of five places (defence, defensive midfield,
        /// midfield, attacking midfield, forwards) the line's left one's, its centre's or its right
        /// one's.
        /// </summary>
        static ePositionPlayer PlacePosition(eLocationPlayer place)
        {
            int column = ((int)place - 1) % 5;
            return place == eLocationPlayer.LOC_GK ? ePositionPlayer.POS_GK : (ePositionPlayer)(1 + ((int)place - 1) / 5 * 3 + (column == 0 ? 0 : column == 4 ? 2 : 1));
        }

        /// <summary>
        /// A player's price by the client's formula and config values (PlayerFunction.GetPlayerPrice,
        /// of his stored age): the worth of his ability, positions and age, in whole thousands.
        /// </summary>
        int Price(T_stPlayerInfo player)
        {
            byte age = player.m_stPlayerInfoBasic.m_byAge;
            if (age < Tables.GetConfigValue("renewContractStartAge"))
                age = (byte)Tables.GetConfigValue("renewContractStartAge");
            else if (age > Tables.GetConfigValue("renewContractEndAge"))
                age = (byte)Tables.GetConfigValue("renewContractEndAge");
            float worthAge = (Tables.GetConfigValue("contractDepositAge_A") * (float)Math.Pow((float)age, Tables.GetConfigValue("contractDepositAge_B")) + Tables.GetConfigValue("contractDepositAge_C") * age + Tables.GetConfigValue("contractDepositAge_D")) * Tables.GetConfigValue("contractDepositAge_E");
            return (int)(AbilityPositionWorth(player) * worthAge) / 1000 * 1000;
        }

        /// <summary>
        /// Structs among the elements of a request's vectors, at any depth.
        /// </summary>
        static void AddParts(object value, List<object> parts)
        {
            var vector = value as packetVector;
            if (vector != null)
            {
                for (int i = 0; i < vector.Length(); i++)
                    if (WorldValues.IsStruct(vector[i].GetType()))
                    {
                        parts.Add(vector[i]);
                        AddParts(vector[i], parts);
                    }
                return;
            }
            if (!WorldValues.IsStruct(value.GetType()))
                return;
            foreach (FieldInfo field in WorldValues.Fields(value.GetType()))
            {
                object fieldValue = field.GetValue(value);
                if (fieldValue != null && !WorldValues.IsValue(field.FieldType))
                    AddParts(fieldValue, parts);
            }
        }

        /// <summary>
        /// Returns how many records of the collection named own the context matched.
        /// </summary>
        int ChangeRecords(List<Leaf> context, string own)
        {
            int matched = 0;
            foreach (var collections in new[] { m_records, m_replies })
            {
                bool requireShared = collections == m_records;
                foreach (var pair in collections)
                {
                    Type type = m_types[pair.Key];
                    foreach (JsonObject record in pair.Value)
                    {
                        List<Leaf> leaves = WorldValues.Leaves(type, record);
                        if (!Matches(pair.Key, leaves, context, requireShared, false))
                            continue;
                        if (requireShared && pair.Key == own)
                            ++matched;
                        foreach (Leaf value in context)
                        {
                            if (IsKey(pair.Key, value.Name) || value.Name == "m_keyRoute" || value.Name == "m_eErrorCode")
                                continue;
                            Leaf target = leaves.FirstOrDefault(x => WorldValues.SameKind(x, value));
                            if (target != null)
                                target.Owner[value.Name] = WorldValues.ToJson(value.Value);
                        }
                    }
                }
            }
            return matched;
        }

        /// <summary>
        /// Records a reply entry adds: one with the keys of an existing record adds its numbers to
        /// that record's (a price of -300 cash, one more of an item); another is appended.
        /// </summary>
        void Add(JsonObject adds)
        {
            foreach (var pair in adds)
            {
                Type type = TypeOf(pair.Key, typeof(netCustomBase));
                List<JsonObject> records;
                if (!m_records.TryGetValue(pair.Key, out records))
                    m_records[pair.Key] = records = new List<JsonObject>();
                foreach (JsonNode item in (JsonArray)pair.Value)
                {
                    JsonObject existing = Matching(m_records, pair.Key, ValueLeaves(type, (JsonObject)item), true, false).FirstOrDefault();
                    if (existing == null)
                    {
                        records.Add((JsonObject)item.DeepClone());
                        continue;
                    }
                    List<Leaf> targets = WorldValues.Leaves(type, existing);
                    foreach (Leaf leaf in WorldValues.Leaves(type, (JsonObject)item))
                    {
                        Leaf target = targets.FirstOrDefault(x => WorldValues.SameKind(x, leaf));
                        if (target == null || IsKey(pair.Key, leaf.Name))
                            continue;
                        if (leaf.Node.GetValueKind() == JsonValueKind.Number && target.Node.GetValueKind() == JsonValueKind.Number)
                            target.Owner[leaf.Name] = JsonValue.Create(WorldValues.Number(target.Node) + WorldValues.Number(leaf.Node));
                        else
                            target.Owner[leaf.Name] = leaf.Node.DeepClone();
                    }
                }
            }
        }

        #endregion

        #region replies

        /// <summary>
        /// Fills a reply: error code success, the request's fields of the same name and type, the
        /// reply's values in the world file (and the extra values, such as the account's ids), its
        /// structs from the first records that agree with the request's keys (and the account's
        /// team, for a request without one: extra is the account), and its lists with
        /// the records of their element class, narrowed by the keys of the structs filled before
        /// them (another team's info lists that team's records), else by the account's team: a
        /// list of records with a team (m_serialTeam at any depth: players, mails, skills) holds the
        /// asker's team's records. Not by the request: a request's m_serialTeam names the asker, not
        /// the list. Lists of teams, whose records name a team and have no serial but its own
        /// (standings, rankings, friends: IsTeamList), and the classes of "everyTeam" keep every
        /// team's records; an account without a team (its team of 0) gets none of a team's records.
        /// </summary>
        public void FillReply(netPacketBase reply, netPacketBase request, JsonObject extra)
        {
            Type type = reply.GetType();
            m_types[type.Name] = type;
            List<Leaf> requestKeys = WorldValues.Leaves(request);
            AddAccountTeam(requestKeys, extra);
            JsonObject entry = Matching(m_replies, type.Name, requestKeys, false, false).FirstOrDefault();
            if (entry != null && entry["adds"] is JsonObject)
                Add((JsonObject)entry["adds"]);

            FieldInfo errorCode = WorldValues.Fields(type).FirstOrDefault(x => x.Name == "m_eErrorCode");
            if (errorCode != null)
                errorCode.SetValue(reply, ERRORCODE_PACKET.ERRORCODE_SUCCESS);
            var listKeys = new List<Leaf>();
            AddAccountTeam(listKeys, extra);
            Fill(reply, entry ?? new JsonObject(), requestKeys, listKeys, request, extra);
        }

        /// <summary>
        /// Fills an object's fields: structs chosen by structKeys, lists narrowed by listKeys.
        /// </summary>
        void Fill(object target, JsonObject spec, List<Leaf> structKeys, List<Leaf> listKeys, object copyFrom, JsonObject extra)
        {
            structKeys = new List<Leaf>(structKeys);
            listKeys = new List<Leaf>(listKeys);
            foreach (FieldInfo field in WorldValues.Fields(target.GetType()))
            {
                FieldInfo source = copyFrom == null ? null : WorldValues.Fields(copyFrom.GetType()).FirstOrDefault(x => x.Name == field.Name && x.FieldType == field.FieldType);
                if (source != null && field.FieldType == typeof(packetVector) && WorldValues.VectorTypeName(source) != WorldValues.VectorTypeName(field))
                    source = null;
                JsonNode node;

                if (source != null)
                {
                    object value = source.GetValue(copyFrom);
                    if (field.FieldType == typeof(packetVector))
                    {
                        var vector = (packetVector)value;
                        WorldValues.FillVector(target, field, Enumerable.Range(0, vector.Length()).Select(i => vector[i]));
                    }
                    else
                        field.SetValue(target, value);
                }
                else if (spec.TryGetPropertyValue(field.Name, out node) && node != null)
                    SetFromJson(target, field, node, listKeys);
                else if (extra != null && WorldValues.IsValue(field.FieldType) && extra.TryGetPropertyValue(field.Name, out node) && node != null)
                    field.SetValue(target, WorldValues.FromJson(field.FieldType, node));
                else if (WorldValues.IsStruct(field.FieldType))
                    field.SetValue(target, Compose(field.FieldType, structKeys));
                else if (field.FieldType == typeof(packetVector))
                {
                    Type elementType = WorldValues.VectorElementType(WorldValues.VectorTypeName(field));
                    if (elementType != null && m_records.ContainsKey(elementType.Name))
                    {
                        List<Leaf> keys = m_everyTeam.Contains(elementType.Name) || IsTeamList(elementType) ? listKeys.Where(x => x.Field != s_implicitTeam).ToList() : listKeys;
                        WorldValues.FillVector(target, field, Matching(m_records, elementType.Name, keys, false, true).ToList().Select(x => Build(elementType, x, true, keys)));
                    }
                }

                // A struct just filled narrows the ones after it: a team's skills follow its basics.
                if (WorldValues.IsStruct(field.FieldType) && field.GetValue(target) != null)
                {
                    List<Leaf> keys = WorldValues.Leaves(field.GetValue(target)).Where(x => IsSerial(x.Name)).ToList();
                    structKeys.InsertRange(0, keys);
                    listKeys.InsertRange(0, keys);
                }
            }
        }

        /// <summary>
        /// Whether a struct class's records are teams (standings, rankings, friends): they name the
        /// team (m_strTeamName) and have no serial but its m_serialTeam, at any depth. A team's own
        /// records (its trials, tactics and training settings) name none.
        /// </summary>
        static bool IsTeamList(Type type)
        {
            List<string> names = FieldNames(type).ToList();
            return names.Contains("m_strTeamName") && names.Where(IsSerial).All(x => x == "m_serialTeam");
        }

        /// <summary>
        /// The names of a struct class's fields, at any depth.
        /// </summary>
        static IEnumerable<string> FieldNames(Type type)
        {
            foreach (FieldInfo field in WorldValues.Fields(type))
            {
                if (WorldValues.IsStruct(field.FieldType))
                    foreach (string name in FieldNames(field.FieldType))
                        yield return name;
                else
                    yield return field.Name;
            }
        }

        void SetFromJson(object target, FieldInfo field, JsonNode node, List<Leaf> context)
        {
            if (WorldValues.IsValue(field.FieldType))
                field.SetValue(target, WorldValues.FromJson(field.FieldType, node));
            else if (WorldValues.IsStruct(field.FieldType))
                field.SetValue(target, Build(field.FieldType, (JsonObject)node, false, context));
            else if (field.FieldType == typeof(packetVector))
            {
                Type elementType = WorldValues.VectorElementType(WorldValues.VectorTypeName(field));
                if (elementType == null)
                    return;
                var elements = new List<object>();
                foreach (JsonNode item in (JsonArray)node)
                    elements.Add(WorldValues.IsStruct(elementType) ? Build(elementType, (JsonObject)item, false, context) : WorldValues.FromJson(elementType, item));
                WorldValues.FillVector(target, field, elements);
            }
        }

        /// <summary>
        /// A struct the world file leaves out: the first record of its class that agrees with the
        /// context, or else one made of its own parts.
        /// </summary>
        object Compose(Type type, List<Leaf> context)
        {
            m_types[type.Name] = type;
            JsonObject record = Matching(m_records, type.Name, context, false, true).FirstOrDefault();
            if (record != null)
                return Build(type, record, true, context);
            object value = Activator.CreateInstance(type);
            Fill(value, new JsonObject(), context, context, null, null);
            return value;
        }

        /// <summary>
        /// A struct from the world file. One written inside another is first completed from the
        /// record of its class that has the same keys.
        /// </summary>
        object Build(Type type, JsonObject spec, bool isRecord, List<Leaf> context)
        {
            m_types[type.Name] = type;
            JsonObject merged = spec;
            if (!isRecord)
            {
                JsonObject record = Matching(m_records, type.Name, ValueLeaves(type, spec), false, true).FirstOrDefault();
                if (record != null)
                    merged = Merge(record, spec);
            }
            object value = Activator.CreateInstance(type);
            var inner = new List<Leaf>(ValueLeaves(type, merged).Where(x => IsSerial(x.Name)));
            inner.AddRange(context);
            Fill(value, merged, inner, inner, null, null);
            return value;
        }

        static JsonObject Merge(JsonObject record, JsonObject spec)
        {
            var merged = (JsonObject)record.DeepClone();
            foreach (var pair in spec)
            {
                if (pair.Value is JsonObject && merged[pair.Key] is JsonObject)
                    merged[pair.Key] = Merge((JsonObject)merged[pair.Key], (JsonObject)pair.Value);
                else
                    merged[pair.Key] = pair.Value == null ? null : pair.Value.DeepClone();
            }
            return merged;
        }

        #endregion
    }
}
