// Part of a plain stand-in for the game's servers: the world's parts that training, tutoring and
// the team info read and change: a team's players and training plan, the tutoring of a player with
// material players, the emblems and uniforms a team wears, and another team's info.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using contentsBase;
using utilCommon;

namespace gameServer
{
    public partial class World
    {
        static long PlayerSerial(JsonObject player)
        {
            return (long)WorldValues.Number(player["m_stPlayerInfoBasic"]["m_serialPlayer"]);
        }

        static long PlayerTeam(JsonObject player)
        {
            return (long)WorldValues.Number(player["m_stPlayerInfoBasic"]["m_serialTeam"]);
        }

        /// <summary>
        /// The player of the account's team with that serial (T_stPlayerInfo), or null.
        /// </summary>
        public JsonObject TeamPlayer(JsonObject account, long serialPlayer)
        {
            return Records("T_stPlayerInfo").FirstOrDefault(x => PlayerSerial(x) == serialPlayer && PlayerTeam(x) == (long)account["m_serialTeam"]);
        }

        /// <summary>
        /// A player's place in his team's kept tactics (T_stTacticsTeam), as the squad shows it:
        /// LOC_NONE when the tactics leave him out.
        /// </summary>
        eLocationPlayer TacticsPlace(JsonObject account, long serialPlayer)
        {
            JsonObject place = Records("T_stTacticsTeam").Where(x => Long(x["m_serialTeam"]) == (long)account["m_serialTeam"]).SelectMany(x => ((JsonArray)x["m_vecTacticsPlayer"]).OfType<JsonObject>()).FirstOrDefault(x => Long(x["m_serialPlayer"]) == serialPlayer);
            return place == null ? eLocationPlayer.LOC_NONE : (eLocationPlayer)WorldValues.FromJson(typeof(eLocationPlayer), place["m_eLocation"]);
        }

        /// <summary>
        /// The account's training plan becomes the request's: the plans of its team's players are
        /// replaced by the listed ones (T_stPlayerTraining). False, and nothing changed, when a
        /// listed player is not one of the team's.
        /// </summary>
        public bool SaveTraining(JsonObject account, packetVector plan)
        {
            var entries = new List<T_stPlayerTraining>();
            for (int i = 0; i < plan.Length(); i++)
                entries.Add((T_stPlayerTraining)plan[i]);
            if (entries.Any(x => TeamPlayer(account, x.m_serialPlayer) == null))
                return false;
            List<JsonObject> records = Records("T_stPlayerTraining");
            records.RemoveAll(x => TeamPlayer(account, (long)WorldValues.Number(x["m_serialPlayer"])) != null);
            records.AddRange(entries.Select(x => (JsonObject)WorldValues.ToJson(x)));
            return true;
        }

        /// <summary>
        /// Trains the account's saved plan (T_stPlayerTraining): each player of it trains his type by
        /// the training tables. A player whose average ability has reached the top of the grade
        /// (hdPlayerGrade) of his experience level, as the client marks him unable
        /// (TrainingMgr.SetPlayerExp), is short of experience and gains nothing. The row of
        /// hdTraining_Formula for the type and his age sets what he spends and gains: with less
        /// stamina than m_byUseStamina he is short of it and gains nothing; else he spends it, and
        /// each ability of the type (hdTraining_Abil's base abilities) between m_byStartValue and
        /// m_byEndValue gains m_byBaseIncrease plus the row's curve at its value (m_fA v² + m_fB v +
        /// m_fC), kept between m_byMinIncrease and m_byMaxIncreaseValue and not past m_byEndValue.
        /// His average ability is kept as the client computes it from the new values. The team
        /// gains a point of experience for each point gained, its levels and skill points by
        /// hdTeamLevelExp. A player whom the team's kept settings (T_stTrainingOption) rest, a
        /// starter or a substitute by his place in the kept tactics (TacticsPlace), does not train;
        /// a gain grows by the bonus of the type (TrainingBonuses), rounded up. The results, and
        /// the experience gained.
        /// </summary>
        public List<T_stPlayerTrainingResult> Train(JsonObject account, out int nDeltaTeamExp, Dictionary<ePlayerTrainigType, float> bonuses = null)
        {
            var results = new List<T_stPlayerTrainingResult>();
            nDeltaTeamExp = 0;
            FieldInfo[] abilities = WorldValues.Fields(typeof(T_stPlayerAbility));
            JsonObject option = Records("T_stTrainingOption").FirstOrDefault(x => Long(x["m_serialTeam"]) == (long)account["m_serialTeam"]);
            foreach (JsonObject plan in Records("T_stPlayerTraining"))
            {
                JsonObject player = TeamPlayer(account, (long)WorldValues.Number(plan["m_serialPlayer"]));
                var eType = (ePlayerTrainigType)WorldValues.FromJson(typeof(ePlayerTrainigType), plan["m_ePlayerTrainigType"]);
                T_stPlayerInfo info = player == null ? null : BuildPlayer(player);
                hdTraining_Formula formula = info == null ? null : TableRows<hdTraining_Formula>(TTYPE.eData_Training_Formula).FirstOrDefault(x => x.m_ePlayerTrainigType == eType && x.m_byMinAge <= info.m_stPlayerInfoBasic.m_byAge && info.m_stPlayerInfoBasic.m_byAge <= x.m_byMaxAge);
                hdTraining_Abil abil = TableRow<hdTraining_Abil>(TTYPE.eData_Training_Abil, (int)eType);
                eLocationPlayer eLocation = info == null ? eLocationPlayer.LOC_NONE : TacticsPlace(account, info.m_stPlayerInfoBasic.m_serialPlayer);
                if (formula == null || abil == null || (option != null && eLocation != eLocationPlayer.LOC_NONE && Long(option[eLocation < eLocationPlayer.LOC_END ? "m_optionStarting" : "m_optionSub"]) == 0))
                    continue;
                float fBonus = 0;
                bonuses?.TryGetValue(eType, out fBonus);
                var result = new T_stPlayerTrainingResult { m_serialPlayer = info.m_stPlayerInfoBasic.m_serialPlayer, m_byStamina = info.m_stPlayerInfoBasic.m_byStamina, m_eTrainingResultType = eTrainingResultType.eTrainingResultType_ShortStamina };
                results.Add(result);
                hdPlayerGrade grade = TableRow<hdPlayerGrade>(TTYPE.eData_PlayerGrade, info.m_byExperienceLevel);
                if (grade != null && grade.m_nMaxAvg <= info.m_stPlayerInfoBasic.m_fAvgAbility)
                {
                    result.m_eTrainingResultType = eTrainingResultType.eTrainingResultType_ShortExpLevel;
                    continue;
                }
                if (result.m_byStamina < formula.m_byUseStamina)
                    continue;
                result.m_eTrainingResultType = eTrainingResultType.eTrainingResultType_Success;
                result.m_useStamina = formula.m_byUseStamina;
                result.m_byStamina -= formula.m_byUseStamina;
                for (int i = 0; i < abil.m_vecAbilPlayerBase.Length(); i++)
                {
                    FieldInfo ability = abilities[Convert.ToInt32(abil.m_vecAbilPlayerBase[i])];
                    int value = (byte)ability.GetValue(info.m_stAbility);
                    if (value < formula.m_byStartValue || value >= formula.m_byEndValue)
                        continue;
                    int gain = formula.m_byBaseIncrease + (int)(formula.m_fA * value * value + formula.m_fB * value + formula.m_fC);
                    gain = Math.Min((int)Math.Ceiling(Math.Min(Math.Max(gain, formula.m_byMinIncrease), formula.m_byMaxIncreaseValue) * (1 + fBonus)), formula.m_byEndValue - value);
                    ability.SetValue(info.m_stAbility, (byte)(value + gain));
                    result.m_vecTrainingResult.Add(new T_stTrainingResult { m_eAbilPlayer = (eAbilPlayer)Convert.ToInt32(abil.m_vecAbilPlayerBase[i]), m_increasePoint = (byte)gain });
                    nDeltaTeamExp += gain;
                }
                player["m_stAbility"] = WorldValues.ToJson(info.m_stAbility);
                player["m_stPlayerInfoBasic"]["m_fAvgAbility"] = AverageAbility(info);
                player["m_stPlayerInfoBasic"]["m_byStamina"] = result.m_byStamina;
                player["m_stPlayerInfoBasic"]["m_stStaminaLastUpdateTime"] = Now(0);
            }

            AddTeamExp(Team(account), nDeltaTeamExp);
            return results;
        }

        /// <summary>
        /// The bonus of each training type from the drill cards and the coaches' training skills a
        /// training uses (m_vecItem, m_vecSkill) on the type's slot: the m_fParam01 of a card's
        /// effect row (hdEffect of its hdItem's m_nParam1), or of a skill's at its level. Null, with
        /// the error, when the team has no such card, a skill is not a coach's training skill, or
        /// more skills are used than the team may use today.
        /// </summary>
        public Dictionary<ePlayerTrainigType, float> TrainingBonuses(JsonObject account, CPT_TRAINING_UB_RQ_TRAINING request, out ERRORCODE_PACKET eErrorCode)
        {
            var effects = new List<KeyValuePair<eSkillSlot, hdEffect>>();
            for (int i = 0; i < request.m_vecItem.Length(); i++)
            {
                var use = (T_stItem_Use)request.m_vecItem[i];
                hdItem item = TeamItems(account).Any(x => Long(x["m_indexItem"]) == use.m_indexItem && Long(x["m_usAmounts"]) > 0) ? TableRow<hdItem>(TTYPE.eData_Item, use.m_indexItem) : null;
                effects.Add(new KeyValuePair<eSkillSlot, hdEffect>(use.m_eSlot, item == null ? null : TableRow<hdEffect>(TTYPE.eData_Effect, item.m_nParam1)));
            }
            for (int i = 0; i < request.m_vecSkill.Length(); i++)
            {
                var use = (T_stSkill_Use)request.m_vecSkill[i];
                effects.Add(new KeyValuePair<eSkillSlot, hdEffect>(use.m_eSlot, CoachSkillEffect(account, use.m_serialSkill, eSkillLoadingGroup.eSkillLoadingGroup_Training)));
            }
            DateTime dateUsed;
            eErrorCode = effects.Take(request.m_vecItem.Length()).Any(x => x.Value == null) ? ERRORCODE_PACKET.ERRORCODE_ITEM_NONE : effects.Any(x => x.Value == null) ? ERRORCODE_PACKET.ERRORCODE_SKILL_USE_FAILED : request.m_vecSkill.Length() > UsableSkillCount(account, out dateUsed) ? ERRORCODE_PACKET.ERRORCOED_SKILL_USABLE_COUNT_LIMIT : ERRORCODE_PACKET.ERRORCODE_SUCCESS;
            if (eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
                return null;
            return effects.GroupBy(x => (ePlayerTrainigType)(x.Key - eSkillSlot.eSkillSlot_Training_Attack + 1)).ToDictionary(x => x.Key, x => x.Sum(y => y.Value.m_fParam01));
        }

        /// <summary>
        /// Takes one of each drill card a training used from the team's items, and counts its coach
        /// skills against the team's skills of the day. The cards for the reply's m_xmlSkill
        /// (indexItem), which the client counts down.
        /// </summary>
        public string UseTrainingCoaches(JsonObject account, CPT_TRAINING_UB_RQ_TRAINING request)
        {
            var uses = Enumerable.Range(0, request.m_vecItem.Length()).Select(i => (T_stItem_Use)request.m_vecItem[i]).ToList();
            foreach (T_stItem_Use use in uses)
            {
                JsonObject item = TeamItems(account).First(x => Long(x["m_indexItem"]) == use.m_indexItem);
                item["m_usAmounts"] = Long(item["m_usAmounts"]) - 1;
            }
            UseSkills(account, request.m_vecSkill.Length());
            return "<root>" + string.Concat(uses.Select(x => "<ITEM indexItem=\"" + x.m_indexItem + "\"/>")) + "</root>";
        }

        /// <summary>
        /// A player's average ability as the client computes it after a training
        /// (UIDefineInfo.GetAverageAbility): a keeper's goalkeeping, physical and mental abilities,
        /// another's attack, defence, physical and mental ones.
        /// </summary>
        static float AverageAbility(T_stPlayerInfo info)
        {
            bool bKeeper = info.m_stPlayerInfoBasic.m_eBestPosition == ePositionPlayer.POS_GK;
            return (float)WorldValues.Fields(typeof(T_stPlayerAbility)).Where(x => bKeeper ? !x.Name.StartsWith("ab_att_") && !x.Name.StartsWith("ab_def_") : !x.Name.StartsWith("ab_gk_")).Average(x => (byte)x.GetValue(info.m_stAbility));
        }

        /// <summary>
        /// Adds experience to a team: its levels and skill points by hdTeamLevelExp. Each level it
        /// reaches waits in the team's "levelUps" until it is confirmed (ConfirmLevelUp).
        /// </summary>
        void AddTeamExp(JsonObject team, long nDeltaTeamExp)
        {
            long level = (long)WorldValues.Number(team["m_byTeamLevel"]), exp = (long)WorldValues.Number(team["m_nTeamLevelExp"]) + nDeltaTeamExp;
            for (hdTeamLevelExp row; (row = TableRows<hdTeamLevelExp>(TTYPE.eData_TeamLevelExp).FirstOrDefault(x => x.m_byTeamLevel == level)) != null && exp >= row.m_nNextLevelExp; level++)
            {
                exp -= row.m_nNextLevelExp;
                team["m_bySkillPoint"] = (long)WorldValues.Number(team["m_bySkillPoint"]) + row.m_byAcquirableSkillPoint;
                if (team["levelUps"] == null)
                    team["levelUps"] = new JsonArray();
                ((JsonArray)team["levelUps"]).Add(level + 1);
            }
            team["m_byTeamLevel"] = level;
            team["m_nTeamLevelExp"] = exp;
        }

        /// <summary>
        /// The levels the account's team reached and has not confirmed yet, lowest first (the main
        /// info's m_vecLevelUp); none for an account without a team.
        /// </summary>
        public IEnumerable<byte> LevelUps(JsonObject account)
        {
            return (Team(account)?["levelUps"] as JsonArray ?? new JsonArray()).Select(x => (byte)WorldValues.Number(x));
        }

        /// <summary>
        /// Confirms the lowest level the account's team reached and has not confirmed (the level-up
        /// popup's OK): the money of its hdTeamLevelExp row's reward group (hdRewardGroup, its
        /// hdReward type 1 rows) is sent to the mailbox, as the popup says. The mail's reward XML;
        /// null, and nothing sent, for another level.
        /// </summary>
        public string ConfirmLevelUp(JsonObject account, byte byLevel)
        {
            var levels = Team(account)["levelUps"] as JsonArray;
            if (levels == null || levels.Count == 0 || (byte)WorldValues.Number(levels[0]) != byLevel)
                return null;
            levels.RemoveAt(0);
            hdTeamLevelExp row = TableRows<hdTeamLevelExp>(TTYPE.eData_TeamLevelExp).FirstOrDefault(x => x.m_byTeamLevel == byLevel);
            long n64Money = row == null ? 0 : row.m_linkRewardGroup.GetLinked().OfType<hdRewardGroup>().SelectMany(x => x.m_linkReward.GetLinked().OfType<hdReward>()).Where(x => x.m_nRewardType == 1).Sum(x => (long)x.m_nRewardParam1);
            PostMail(account, eRewardType.eRewardType_Money, eRewardReason.eRewardReason_TeamLevelup, "fund=\"" + n64Money + "\"");
            return (string)Records("T_stPostInfo").Last()["m_xmlString"];
        }

        /// <summary>
        /// The tutoring row (hdAbilExpand) of a material player's grade (hdPlayerGrade: the band its
        /// average ability falls in), as the client's tables give it, or null.
        /// </summary>
        hdAbilExpand MaterialExpand(JsonObject player)
        {
            double fAvgAbility = (double)WorldValues.Number(player["m_stPlayerInfoBasic"]["m_fAvgAbility"]);
            hdPlayerGrade grade = TableRows<hdPlayerGrade>(TTYPE.eData_PlayerGrade).FirstOrDefault(x => fAvgAbility > x.m_nMinAvg && fAvgAbility <= x.m_nMaxAvg);
            return grade == null ? null : TableRow<hdAbilExpand>(TTYPE.eData_AbilExpand, grade.GetIndex());
        }

        /// <summary>
        /// What one material player costs: the money of its grade's row.
        /// </summary>
        long ExpandMoney(JsonObject player)
        {
            hdAbilExpand expand = MaterialExpand(player);
            return expand == null ? 0 : expand.m_nMoney;
        }

        /// <summary>
        /// Tutors a player of the account's team with other players of it: the team pays each
        /// material's money, the materials leave the world, and their value (m_nPrice) goes to the
        /// target's experience (T_stPlayerAbilityExpand) in the categories of its kind (a keeper's
        /// goalkeeping, physical and mental, another's attack, defence, physical and mental), as the
        /// client's preview computes it (TutoringTargetAbilityStats.SetPlayerExp), where it raises
        /// their levels. The money paid; -1 when the target or a material is not the team's or none
        /// is given, -2 when the team has too little money.
        /// </summary>
        public long Tutor(JsonObject account, long serialTarget, IEnumerable<long> serialMaterials)
        {
            JsonObject target = TeamPlayer(account, serialTarget);
            List<long> serials = serialMaterials.Where(x => x != 0).ToList();
            List<JsonObject> materials = serials.Select(x => TeamPlayer(account, x)).ToList();
            if (target == null || materials.Count == 0 || materials.Contains(null) || serials.Contains(serialTarget) || serials.Distinct().Count() != serials.Count)
                return -1;
            long n64Money = materials.Sum(ExpandMoney);
            if (!Spend(account, n64Money, 0))
                return -2;

            List<JsonObject> expands = Records("T_stPlayerAbilityExpand");
            JsonObject expand = expands.FirstOrDefault(x => (long)WorldValues.Number(x["serialPlayer"]) == serialTarget);
            if (expand == null)
                expands.Add(expand = new JsonObject { ["serialPlayer"] = serialTarget });
            bool bKeeper = BuildPlayer(target).m_stPlayerInfoBasic.m_eBestPosition == ePositionPlayer.POS_GK;
            string[] categories = bKeeper ? new[] { "ab_gk_Exp", "ab_phy_Exp", "ab_men_Exp" } : new[] { "ab_att_Exp", "ab_def_Exp", "ab_phy_Exp", "ab_men_Exp" };
            // A material's price goes to a category by the category's share of the material's
            // position (its hdPosExpand row for a keeper target or another: the row's share and an
            // even part of what the row's shares leave), its grade's m_nTakeExpPer percent, and the
            // target's talent share of the category (the technical talent for attack, defence and
            // goalkeeping, counted twice in a field player's sum).
            T_stPlayerTalent talent = BuildPlayer(target).m_stPlayerTalent;
            float[] talents = bKeeper ? new float[] { talent.ab_tal_Technical, talent.ab_tal_Physical, talent.ab_tal_Mental } : new float[] { talent.ab_tal_Technical, talent.ab_tal_Technical, talent.ab_tal_Physical, talent.ab_tal_Mental };
            var gains = new float[categories.Length];
            foreach (JsonObject material in materials)
            {
                hdAbilExpand grade = MaterialExpand(material);
                if (grade == null)
                    continue;
                ePositionPlayer ePosition = BuildPlayer(material).m_stPlayerInfoBasic.m_eBestPosition;
                hdPosExpand pos = TableRows<hdPosExpand>(TTYPE.eData_PosExpand).LastOrDefault(x => x.m_byPos == (ushort)ePosition && x.m_isPos_GK == (bKeeper ? 1 : 0)) ?? new hdPosExpand();
                int[] shares = bKeeper ? new[] { pos.m_byGK, pos.m_byPhy, pos.m_byMen } : new[] { pos.m_byAtk, pos.m_byDef, pos.m_byPhy, pos.m_byMen };
                float fRest = 100 - 1f * (pos.m_byAtk + pos.m_byDef + pos.m_byPhy + pos.m_byMen + pos.m_byGK);
                for (int i = 0; i < categories.Length; i++)
                    gains[i] += (float)WorldValues.Number(material["m_nPrice"]) * ((fRest / categories.Length + shares[i]) / 100f * (grade.m_nTakeExpPer / 100f) * (talents[i] / talents.Sum()));
            }
            for (int i = 0; i < categories.Length; i++)
            {
                string category = categories[i];
                // A category's level is its points spent on its abilities and those still to
                // spend; the experience of the next level (hdAbilExpand) turns into a point.
                string prefix = category.Substring(0, category.Length - "Exp".Length);
                long exp = Long(expand, category) + (long)gains[i];
                long level = typeof(T_stPlayerAbilityExpand).GetFields().Where(x => x.Name.StartsWith(prefix) && x.Name != category).Sum(x => Long(expand, x.Name));
                for (hdAbilExpand next; (next = TableRow<hdAbilExpand>(TTYPE.eData_AbilExpand, (int)level + 1)) != null && exp >= next.m_nNeedExp; level++)
                {
                    exp -= next.m_nNeedExp;
                    expand[prefix + "Point"] = Long(expand, prefix + "Point") + 1;
                }
                expand[category] = exp;
            }

            foreach (long serial in serials)
            {
                Records("T_stPlayerInfo").RemoveAll(x => PlayerSerial(x) == serial);
                expands.RemoveAll(x => (long)WorldValues.Number(x["serialPlayer"]) == serial);
                Records("T_stPlayerTraining").RemoveAll(x => (long)WorldValues.Number(x["m_serialPlayer"]) == serial);
            }
            return n64Money;
        }

        /// <summary>
        /// Spends a tutored player's ability points (CPT_ABIL_EXPAND_UB_RQ_UPDATE): each ability's
        /// growth in his T_stPlayerAbilityExpand becomes the request's (m_ab_x for ab_x; 0, which
        /// the client sends for a category it did not open, keeps it), and each category's points
        /// (ab_x_Point) pay for what its abilities grew. The record; null, and nothing spent, when
        /// the player is not the team's or has no record, a growth would shrink, or a category
        /// would spend more points than it has.
        /// </summary>
        public T_stPlayerAbilityExpand SpendAbilityPoints(JsonObject account, CPT_ABIL_EXPAND_UB_RQ_UPDATE update)
        {
            JsonObject expand = TeamPlayer(account, update.m_serialPlayer) == null ? null : Records("T_stPlayerAbilityExpand").FirstOrDefault(x => (long)WorldValues.Number(x["serialPlayer"]) == update.m_serialPlayer);
            if (expand == null)
                return null;
            Dictionary<string, long> growth = typeof(CPT_ABIL_EXPAND_UB_RQ_UPDATE).GetFields().Where(x => x.Name.StartsWith("m_ab_") && (byte)x.GetValue(update) != 0).ToDictionary(x => x.Name.Substring(2), x => (long)(byte)x.GetValue(update));
            string[] categories = { "ab_att_", "ab_def_", "ab_phy_", "ab_men_", "ab_gk_" };
            if (growth.Any(x => x.Value < Long(expand, x.Key)) || categories.Any(c => growth.Where(x => x.Key.StartsWith(c)).Sum(x => x.Value - Long(expand, x.Key)) > Long(expand, c + "Point")))
                return null;
            foreach (string category in categories)
                expand[category + "Point"] = Long(expand, category + "Point") - growth.Where(x => x.Key.StartsWith(category)).Sum(x => x.Value - Long(expand, x.Key));
            foreach (var pair in growth)
                expand[pair.Key] = pair.Value;
            return (T_stPlayerAbilityExpand)Build(typeof(T_stPlayerAbilityExpand), expand, true, new List<Leaf>());
        }

        /// <summary>
        /// The skill points a club skill's levels cost (hdEffect rows of its hdSkill: the
        /// m_byRequireSkillPoint of each level above from up to to), or -1 when a level has no row.
        /// </summary>
        int SkillLevelsCost(ushort indexSkill, int from, int to)
        {
            hdSkill skill = TableRow<hdSkill>(TTYPE.eData_Skill, indexSkill);
            List<hdEffect> effects = skill == null ? new List<hdEffect>() : skill.m_linkEffect.GetLinked().OfType<hdEffect>().ToList();
            int cost = 0;
            for (int level = from + 1; level <= to; level++)
            {
                hdEffect effect = effects.FirstOrDefault(x => x.m_byEffectLevel == level);
                if (effect == null)
                    return -1;
                cost += effect.m_byRequireSkillPoint;
            }
            return cost;
        }

        /// <summary>
        /// Raises the account's team's club skills (CPT_SKILL_UB_RQ_LEVELUP, from the club's info):
        /// each listed skill (T_stSkill_Info, made at level 0 for a skill its coach has just
        /// chosen) rises by its levels, for the skill points of their hdEffect rows. The team's
        /// skills; null, and nothing raised, when a level has no row or the team has too few points.
        /// </summary>
        public List<T_stSkill_Info> LevelUpClubSkills(JsonObject account, packetVector levelUps, out ERRORCODE_PACKET eErrorCode)
        {
            JsonObject team = Team(account);
            List<JsonObject> skills = Records("T_stSkill_Info");
            var raises = Enumerable.Range(0, levelUps.Length()).Select(i => (T_stSkill_LevelUp)levelUps[i]).ToList();
            Func<ushort, JsonObject> skillOf = index => skills.FirstOrDefault(x => Long(x["m_serialTeam"]) == Long(team["m_serialTeam"]) && Long(x["m_indexSkill"]) == index);
            Func<ushort, int> levelOf = index => skillOf(index) == null ? 0 : (int)Long(skillOf(index)["m_bySkillLevel"]);
            List<int> costs = raises.Select(x => SkillLevelsCost(x.m_indexSkill, levelOf(x.m_indexSkill), levelOf(x.m_indexSkill) + x.m_byIncLevel)).ToList();
            eErrorCode = costs.Contains(-1) ? ERRORCODE_PACKET.ERRORCODE_SKILL_MAX_LEVEL : costs.Sum() > Long(team["m_bySkillPoint"]) ? ERRORCODE_PACKET.ERRORCODE_SKILL_NOT_ENOUGH_POINT : ERRORCODE_PACKET.ERRORCODE_SUCCESS;
            if (eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
                return null;
            team["m_bySkillPoint"] = Long(team["m_bySkillPoint"]) - costs.Sum();
            foreach (T_stSkill_LevelUp raise in raises)
            {
                JsonObject skill = skillOf(raise.m_indexSkill);
                if (skill == null)
                    skills.Add(skill = new JsonObject { ["m_serialSkill"] = skills.Max(x => Long(x["m_serialSkill"])) + 1, ["m_serialTeam"] = Long(team["m_serialTeam"]), ["m_indexSkill"] = raise.m_indexSkill, ["m_bySkillLevel"] = 0, ["m_byIsUsable"] = 1 });
                skill["m_bySkillLevel"] = Long(skill["m_bySkillLevel"]) + raise.m_byIncLevel;
            }
            return skills.Where(x => Long(x["m_serialTeam"]) == Long(team["m_serialTeam"])).Select(x => (T_stSkill_Info)Build(typeof(T_stSkill_Info), x, true, new List<Leaf>())).ToList();
        }

        /// <summary>
        /// Resets the account's team's club skills (CPT_SKILL_UB_RQ_RESET, the club's info's reset
        /// after its cash popup): the team pays the popup's cash, its team level times 3, its
        /// skills are removed, so that its coach chooses them anew, and their levels' skill points
        /// (SkillLevelsCost) are given back. The cash paid; -1, and nothing reset, when the team
        /// has too little cash.
        /// </summary>
        public int ResetClubSkills(JsonObject account)
        {
            JsonObject team = Team(account);
            int nCash = (int)Long(team["m_byTeamLevel"]) * 3;
            if (!Spend(account, 0, nCash))
                return -1;
            List<JsonObject> skills = Records("T_stSkill_Info").Where(x => Long(x["m_serialTeam"]) == Long(team["m_serialTeam"])).ToList();
            team["m_bySkillPoint"] = Long(team["m_bySkillPoint"]) + skills.Sum(x => Math.Max(0, SkillLevelsCost((ushort)Long(x["m_indexSkill"]), 0, (int)Long(x["m_bySkillLevel"]))));
            Records("T_stSkill_Info").RemoveAll(skills.Contains);
            return nCash;
        }

        /// <summary>
        /// Whether the account's team owns the emblem or uniform (T_stTeam_Uni_Em, each team's own).
        /// </summary>
        public bool OwnsUniEm(JsonObject account, ushort index, bool bUniform)
        {
            return TeamRecords("T_stTeam_Uni_Em", (long)account["m_serialTeam"]).Any(x => (long)WorldValues.Number(x["m_index_Uni_Em"]) == index && (WorldValues.Number(x["m_isUniform"]) != 0) == bUniform);
        }

        /// <summary>
        /// How the account's team wears an emblem or a uniform: home, away or not at all.
        /// </summary>
        public eUni_Em_SelectType UniEmSelectType(JsonObject account, T_stTeam_Uni_Em uniEm)
        {
            JsonObject team = Team(account);
            if (uniEm.m_isUniform == 0)
                return (long)WorldValues.Number(team["m_indexEmblem"]) == uniEm.m_index_Uni_Em ? eUni_Em_SelectType.eUni_Em_Select_Home : eUni_Em_SelectType.eUni_Em_Select_Invalid;
            if ((long)WorldValues.Number(team["m_indexUniformHome"]) == uniEm.m_index_Uni_Em)
                return eUni_Em_SelectType.eUni_Em_Select_Home;
            return (long)WorldValues.Number(team["m_indexUniformAway"]) == uniEm.m_index_Uni_Em ? eUni_Em_SelectType.eUni_Em_Select_Away : eUni_Em_SelectType.eUni_Em_Select_Invalid;
        }

        /// <summary>
        /// A team's info as another team sees it (T_stTeamInfoDetailOther): the world's record of it,
        /// or else one made of the team's basics, with the abilities of its players; null for a team
        /// the world lacks.
        /// </summary>
        public T_stTeamInfoDetailOther TeamInfoOther(long serialTeam)
        {
            if (!Records("T_stTeamInfoBasic").Any(x => (long)x["m_serialTeam"] == serialTeam))
                return null;
            var spec = new JsonObject { ["m_stTeamInfoBasic"] = new JsonObject { ["m_serialTeam"] = serialTeam } };
            var info = (T_stTeamInfoDetailOther)Build(typeof(T_stTeamInfoDetailOther), spec, false, new List<Leaf>());
            info.m_stPlayerAvgCategory = PlayerAvgCategory(serialTeam);
            return info;
        }

        /// <summary>
        /// A team's abilities by category, the average of its players' ones (or one player's):
        /// attack and defence of its field players, goalkeeping of its keepers, physical and mental
        /// of all.
        /// </summary>
        public T_stPlayerAvgCategory PlayerAvgCategory(long serialTeam, long serialPlayer = 0)
        {
            List<T_stPlayerInfo> players = Records("T_stPlayerInfo").Where(x => PlayerTeam(x) == serialTeam && (serialPlayer == 0 || PlayerSerial(x) == serialPlayer)).Select(BuildPlayer).ToList();
            List<T_stPlayerInfo> keepers = players.Where(x => x.m_stPlayerInfoBasic.m_eBestPosition == ePositionPlayer.POS_GK).ToList();
            List<T_stPlayerInfo> field = players.Except(keepers).ToList();
            Func<List<T_stPlayerInfo>, string, float> average = (list, prefix) =>
            {
                List<float> values = list.SelectMany(x => WorldValues.Fields(typeof(T_stPlayerAbility)).Where(f => f.Name.StartsWith(prefix)).Select(f => (float)(byte)f.GetValue(x.m_stAbility))).ToList();
                return values.Count == 0 ? 0f : values.Average();
            };
            return new T_stPlayerAvgCategory { m_fAttAvg = average(field, "ab_att_"), m_fDefAvg = average(field, "ab_def_"), m_fPhyAvg = average(players, "ab_phy_"), m_fMenAvg = average(players, "ab_men_"), m_fGkAvg = average(keepers, "ab_gk_") };
        }

        /// <summary>
        /// The player cards of a team (T_stPlayerCardInfo), one for each of its players.
        /// </summary>
        public IEnumerable<T_stPlayerCardInfo> PlayerCards(long serialTeam)
        {
            foreach (JsonObject player in Records("T_stPlayerInfo").Where(x => PlayerTeam(x) == serialTeam))
                yield return new T_stPlayerCardInfo { m_stPlayerInfoBasic = BuildPlayer(player).m_stPlayerInfoBasic };
        }
    }
}
