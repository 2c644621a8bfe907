// Part of a plain stand-in for the game's servers: the lobby's megaphone messages, made from the
// world's records, the accounts' attendance, and the accounts' invite codes (the options' Account
// tab).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using contentsBase;

namespace gameServer
{
    public partial class World
    {
        /// <summary>
        /// The megaphone kind the client shows for a free agent (eStatusMegaPhone_FA_Info).
        /// </summary>
        const byte MegaphoneFAInfo = 2;

        /// <summary>
        /// The megaphone of an offer for an FA player: the account's team and the FA player's licence
        /// player; null when the world has no such FA player or the account no team.
        /// </summary>
        public CPT_MEGAPHONE_BU_NT_MESSAGE FAOfferMegaphone(JsonObject account, int serialFAPlayer)
        {
            JsonObject faPlayer = Records("T_stFA_PlayerInfo").FirstOrDefault(x => (long)x["m_serialFAPlayer"] == serialFAPlayer);
            JsonObject team = Team(account);
            if (faPlayer == null || team == null)
                return null;
            var message = new CPT_MEGAPHONE_BU_NT_MESSAGE { m_byType = MegaphoneFAInfo };
            message.m_vecTeam.Add(Build(typeof(T_stTeamInfoBasic), team, true, new List<Leaf>()));
            message.m_vecPlayer.Add(new T_stPlayerInfoBasic { m_serialPlayer = serialFAPlayer, m_indexLicensePlayer = (ushort)(long)faPlayer["m_nProtoLicensePlayer"] });
            return message;
        }

        /// <summary>
        /// An FA player as his licence row makes him, with his m_serialFAPlayer as his serial; null
        /// when the world has no such FA player.
        /// </summary>
        public T_stPlayerInfo FAPlayerInfo(long serialFAPlayer)
        {
            JsonObject faPlayer = FAPlayer(serialFAPlayer);
            return faPlayer == null ? null : (T_stPlayerInfo)Record(typeof(T_stPlayerInfo), LicensePlayer(TableRow<hdLicensePlayer>(TTYPE.eData_LicensePlayer, (int)(long)faPlayer["m_nProtoLicensePlayer"]), serialFAPlayer, 0));
        }

        /// <summary>
        /// Counts the account's attendance once a day ("attendance" days, the last on "attendanceDay",
        /// kept in memory; after the last hdRewardAttendance row's day the week starts again at day 1)
        /// and mails the day's reward, the money and the gold of the hdRewardAttendance row of that
        /// count, with the attendance reason; false, and nothing counted, when the account attended
        /// today already.
        /// </summary>
        public bool Attend(JsonObject account)
        {
            string strToday = DateTime.Now.ToString("yyyy-MM-dd");
            if ((string)account["attendanceDay"] == strToday)
                return false;
            account["attendanceDay"] = strToday;
            List<hdRewardAttendance> rows = TableRows<hdRewardAttendance>(TTYPE.eData_RewardAttendance).ToList();
            account["attendance"] = Attendance(account) >= rows.Max(x => (int?)x.m_usAccAttendance) ? 1 : Attendance(account) + 1;
            hdRewardAttendance row = rows.FirstOrDefault(x => x.m_usAccAttendance == Attendance(account));
            if (row != null && row.m_nFund != 0)
                PostMail(account, eRewardType.eRewardType_Money, eRewardReason.eRewardReason_Attendance, "fund=\"" + row.m_nFund + "\"");
            if (row != null && row.m_nCash != 0)
                PostMail(account, eRewardType.eRewardType_Cash, eRewardReason.eRewardReason_Attendance, "cash=\"" + row.m_nCash + "\"");
            return true;
        }

        /// <summary>
        /// The days the account attended in its week of attendance.
        /// </summary>
        public static int Attendance(JsonObject account)
        {
            return account["attendance"] == null ? 0 : (int)account["attendance"];
        }

        /// <summary>
        /// An account's own invite code, made from its user serial.
        /// </summary>
        public static string InviteCode(JsonObject account)
        {
            return string.Format("FC{0:D6}", (long)account["m_serialUser"]);
        }

        /// <summary>
        /// The account whose invite code that is, or null.
        /// </summary>
        public JsonObject FindAccountByInviteCode(string strCode)
        {
            return m_accounts.FirstOrDefault(x => InviteCode(x) == strCode);
        }

        /// <summary>
        /// How many accounts entered the account's code ("invitedBy", kept in memory).
        /// </summary>
        public int InvitedCount(JsonObject account)
        {
            return m_accounts.Count(x => x["invitedBy"] != null && (long)x["invitedBy"] == (long)account["m_serialUser"]);
        }

        /// <summary>
        /// Mails the code's owner the shop goods of the hdRewardRecommand row his count of accounts
        /// that entered his code has just reached, with the invite reason.
        /// </summary>
        public void RewardInviter(JsonObject inviter)
        {
            hdRewardRecommand row = TableRows<hdRewardRecommand>(TTYPE.eData_RewardRecommand).FirstOrDefault(x => x.m_byRecommandedCount == InvitedCount(inviter));
            if (row != null)
                PostMail(inviter, eRewardType.eRewardType_ShopGoods, eRewardReason.eRewardReason_Recommand, "protoShopGoods=\"" + row.m_indexShopGoods + "\"");
        }
    }
}
