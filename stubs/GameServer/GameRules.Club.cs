// Part of a plain stand-in for the game's servers: the computed replies of training, tutoring and
// the team info. A team's training plan lists its own players, a saved plan replaces the team's, and
// a training trains its players; a tutoring charges the team, removes the material players and gives
// their value to the target; the emblems and uniforms are worn as the team wears them and changed
// only to owned ones; the club's info shows its players' abilities; another team's info holds the
// asking team and the asked one, and the asked team's player cards.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;
using utilCommon;

namespace gameServer
{
    public partial class GameDispatcher
    {
        partial void AddClubRules()
        {
            // The team's training plan holds its own players' entries (T_stPlayerTraining has no
            // team), with its settings.
            m_rules[typeof(CPT_TRAINING_UB_RQ_LIST)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                WorldValues.FillVector(reply, typeof(CPT_TRAINING_UB_RS_LIST).GetField("m_vecPlayerTraining"), m_world.Build(typeof(T_stPlayerTraining), m_world.Records("T_stPlayerTraining").Where(x => m_world.TeamPlayer(account, (long)WorldValues.Number(x["m_serialPlayer"])) != null)));
            };

            m_rules[typeof(CPT_TRAINING_UB_RQ_SAVE)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                if (!m_world.SaveTraining(account, ((CPT_TRAINING_UB_RQ_SAVE)request).m_vecPlayerTraining))
                    ((CPT_TRAINING_UB_RS_SAVE)reply).m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TRAINING_PLAYER_NOT_EXISTED;
            };

            // The asking team's training settings (T_stTrainingOption), whatever team the request's
            // option names.
            m_rules[typeof(CPT_TRAINING_UB_RQ_SAVE_OPTION)] = (session, request, reply, account) =>
            {
                T_stTrainingOption option = ((CPT_TRAINING_UB_RQ_SAVE_OPTION)request).m_stTrainingOption;
                JsonObject kept = m_world.Records("T_stTrainingOption").First(x => (long)WorldValues.Number(x["m_serialTeam"]) == (long)account["m_serialTeam"]);
                kept["m_optionStarting"] = option.m_optionStarting;
                kept["m_optionSub"] = option.m_optionSub;
                m_world.FillReply(reply, request, account);
            };

            // The saved plan trains: a result for each player of it, and the team's experience,
            // with the drill cards and coach skills used on its slots, a card taken for each.
            m_rules[typeof(CPT_TRAINING_UB_RQ_TRAINING)] = (session, request, reply, account) =>
            {
                var rq = (CPT_TRAINING_UB_RQ_TRAINING)request;
                var training = (CPT_TRAINING_UB_RS_TRAINING)reply;
                m_world.FillReply(reply, request, account);
                Dictionary<ePlayerTrainigType, float> bonuses = m_world.TrainingBonuses(account, rq, out training.m_eErrorCode);
                if (bonuses == null)
                    return;
                foreach (T_stPlayerTrainingResult result in m_world.Train(account, out training.m_nDeltaTeamLevelExp, bonuses))
                    training.m_vecPlayerTrainingResult.Add(result);
                if (training.m_vecPlayerTrainingResult.Length() == 0)
                    training.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TRAINING_PLAYER_NOT_EXISTED;
                else
                    training.m_xmlSkill = m_world.UseTrainingCoaches(account, rq);
                JsonObject team = m_world.Team(account);
                training.m_byTeamLevel = (byte)WorldValues.Number(team["m_byTeamLevel"]);
                training.m_nTeamLevelExp = (int)WorldValues.Number(team["m_nTeamLevelExp"]);
                training.m_byRemainSkillPoint = (byte)WorldValues.Number(team["m_bySkillPoint"]);
            };

            m_rules[typeof(CPT_ABIL_EXPAND_UB_RQ_EXP)] = (session, request, reply, account) =>
            {
                var exp = (CPT_ABIL_EXPAND_UB_RQ_EXP)request;
                var result = (CPT_ABIL_EXPAND_UB_RS_EXP)reply;
                m_world.FillReply(reply, request, account);
                long n64Money = m_world.Tutor(account, exp.m_serialPlayer, new[] { exp.m_serialPlayerRes1, exp.m_serialPlayerRes2, exp.m_serialPlayerRes3, exp.m_serialPlayerRes4, exp.m_serialPlayerRes5 });
                if (n64Money == -1)
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_ABIL_EXPAND;
                else if (n64Money == -2)
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_NOMONEY;
                else
                    result.m_nUseMoney = (int)n64Money;
            };

            // The ability points a tutoring gave are spent on the abilities the client grew.
            m_rules[typeof(CPT_ABIL_EXPAND_UB_RQ_UPDATE)] = (session, request, reply, account) =>
            {
                var result = (CPT_ABIL_EXPAND_UB_RS_UPDATE)reply;
                m_world.FillReply(reply, request, account);
                T_stPlayerAbilityExpand expand = m_world.SpendAbilityPoints(account, (CPT_ABIL_EXPAND_UB_RQ_UPDATE)request);
                result.m_vecPlayerAbilityExpand.Clear();
                if (expand == null)
                    result.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_ABIL_EXPAND;
                else
                    result.m_vecPlayerAbilityExpand.Add(expand);
            };

            // The lobby's main info, as the generic answer has it, with the levels the team reached
            // and has not confirmed, for the level-up popup.
            m_rules[typeof(CPT_MAIN_UB_RQ_MAIN)] = (session, request, reply, account) =>
            {
                m_world.Change(request, account);
                m_world.FillReply(reply, request, account);
                foreach (byte level in m_world.LevelUps(account))
                    ((CPT_MAIN_UB_RS_MAIN)reply).m_stMainInfo.m_vecLevelUp.Add(level);
            };

            // The level-up popup's OK confirms its level, the lowest one waiting, whose reward goes
            // to the mailbox; the client then shows the next level's popup.
            m_rules[typeof(CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM)] = (session, request, reply, account) =>
            {
                var confirm = (CPT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM)reply;
                m_world.FillReply(reply, request, account);
                confirm.m_xmlReward = m_world.ConfirmLevelUp(account, ((CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM)request).m_byTeamLevel);
                if (confirm.m_xmlReward == null)
                    confirm.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_INVALID_TEAM;
            };

            // The club's skills raised from its info, for the team's skill points.
            m_rules[typeof(CPT_SKILL_UB_RQ_LEVELUP)] = (session, request, reply, account) =>
            {
                var levelUp = (CPT_SKILL_UB_RS_LEVELUP)reply;
                m_world.FillReply(reply, request, account);
                levelUp.m_vecSkill.Clear();
                foreach (T_stSkill_Info skill in m_world.LevelUpClubSkills(account, ((CPT_SKILL_UB_RQ_LEVELUP)request).m_vecLevelUp, out levelUp.m_eErrorCode) ?? new List<T_stSkill_Info>())
                    levelUp.m_vecSkill.Add(skill);
                levelUp.m_byRemainSkillPoint = (byte)WorldValues.Number(m_world.Team(account)["m_bySkillPoint"]);
            };

            // The club's skills reset for the cash its popup asks; the client then reopens the info.
            m_rules[typeof(CPT_SKILL_UB_RQ_RESET)] = (session, request, reply, account) =>
            {
                var reset = (CPT_SKILL_UB_RS_RESET)reply;
                m_world.FillReply(reply, request, account);
                reset.m_nUseCash = m_world.ResetClubSkills(account);
                if (reset.m_nUseCash == -1)
                {
                    reset.m_nUseCash = 0;
                    reset.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_NOCASH;
                }
                reset.m_byRemainSkillPoint = (byte)WorldValues.Number(m_world.Team(account)["m_bySkillPoint"]);
            };

            // The team's own emblems and uniforms.
            m_rules[typeof(CPT_TEAM_UB_RQ_UNI_EM_LIST)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                WorldValues.FillVector(reply, typeof(CPT_TEAM_UB_RS_UNI_EM_LIST).GetField("m_vecUniEm"), m_world.Build(typeof(T_stTeam_Uni_Em), m_world.TeamRecords("T_stTeam_Uni_Em", (long)account["m_serialTeam"])));
                packetVector list = ((CPT_TEAM_UB_RS_UNI_EM_LIST)reply).m_vecUniEm;
                for (int i = 0; i < list.Length(); i++)
                    ((T_stTeam_Uni_Em)list[i]).m_eUni_Em_SelectType = m_world.UniEmSelectType(account, (T_stTeam_Uni_Em)list[i]);
            };

            // An emblem is worn at home (m_indexUni_em_Home); uniforms as home and away, two owned
            // ones that differ.
            m_rules[typeof(CPT_TEAM_UB_RQ_UNI_EM_CHANGE)] = (session, request, reply, account) =>
            {
                var change = (CPT_TEAM_UB_RQ_UNI_EM_CHANGE)request;
                m_world.FillReply(reply, request, account);
                bool bUniform = change.m_isUniform != 0;
                if (!m_world.OwnsUniEm(account, change.m_indexUni_em_Home, bUniform) || (bUniform && (!m_world.OwnsUniEm(account, change.m_indexUni_em_Away, true) || change.m_indexUni_em_Home == change.m_indexUni_em_Away)))
                {
                    ((CPT_TEAM_UB_RS_UNI_EM_CHANGE)reply).m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_TEAM_UNI_EM_CHANGE_INVALID;
                    return;
                }
                if (bUniform)
                {
                    m_world.Team(account)["m_indexUniformHome"] = change.m_indexUni_em_Home;
                    m_world.Team(account)["m_indexUniformAway"] = change.m_indexUni_em_Away;
                }
                else
                    m_world.Team(account)["m_indexEmblem"] = change.m_indexUni_em_Home;
            };

            // The club's own info, with its players' abilities by category.
            m_rules[typeof(CPT_TEAM_UB_RQ_TEAMINFO_MY)] = (session, request, reply, account) =>
            {
                m_world.FillReply(reply, request, account);
                ((CPT_TEAM_UB_RS_TEAMINFO_MY)reply).m_stTeamInfoDetail.m_stPlayerAvgCategory = m_world.PlayerAvgCategory((long)account["m_serialTeam"]);
            };

            m_rules[typeof(CPT_TEAM_UB_RQ_TEAMINFO_OTHER)] = (session, request, reply, account) =>
            {
                var other = (CPT_TEAM_UB_RQ_TEAMINFO_OTHER)request;
                var info = (CPT_TEAM_UB_RS_TEAMINFO_OTHER)reply;
                m_world.FillReply(reply, request, account);
                T_stTeamInfoDetailOther mine = m_world.TeamInfoOther(other.m_serialTeam_My);
                T_stTeamInfoDetailOther theirs = m_world.TeamInfoOther(other.m_serialTeam_Other);
                info.m_vecTeamInfoDetail.Clear();
                info.m_vecPlayerCardInfo.Clear();
                if (mine == null || theirs == null)
                {
                    info.m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_INVALID_TEAM;
                    return;
                }
                info.m_vecTeamInfoDetail.Add(mine);
                info.m_vecTeamInfoDetail.Add(theirs);
                foreach (T_stPlayerCardInfo card in m_world.PlayerCards(other.m_serialTeam_Other))
                    info.m_vecPlayerCardInfo.Add(card);
            };
        }
    }
}
