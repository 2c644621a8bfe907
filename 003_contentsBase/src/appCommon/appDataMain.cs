using System;
using System.Collections.Generic;
using UnityEngine;
using utilCommon;
using contentsBase;
using dataCommon;

namespace appCommon
{
    /// <summary>
    /// Main-scene data: echo info, notices, level-up history, and the offset between the client
    /// clock and the lobby server clock.
    /// </summary>
    public class appDataMain : utilDataHouse.IObject
    {
        /// <summary>
        /// Echo 를 통해서 받는 정보.
        /// </summary>
        public contentsBase.T_stMainInfo    m_stMainInfo = new contentsBase.T_stMainInfo();

        /// <summary>
        /// Before SetServerTime both clock fields are default(DateTime), so GetServerDatetime
        /// returns plain local DateTime.Now.
        /// </summary>
        public System.DateTime              m_timeLobbySyncServer   = new System.DateTime();        // 로비서버와 동기화된 시간.
        public System.DateTime              m_timeCurrent           = new System.DateTime();        // 현재 출력되고 있는 시간.


        /// <summary>
        /// 메인씬의 시작시 나타나는 공지.
        /// </summary>
        public string                       m_strScrollNotice               = string.Empty;
        public string                       m_sRealEventPlayerName          = string.Empty;        

        public byte                         m_eNewSeasonViewCheck = 0;

        /// <summary>
        /// 몇레벨에서 올라갔는지 보관.
        /// </summary>
        public List<byte>                   m_lbyLevelUpInfo;

        /// <summary>
        /// 상점에서 상점 확장권 메시지 때문에 상점 이동.
        /// </summary>
        public int                          m_nShopMoveSaveTab              = 0;


        /// <summary>
        /// 타임 딜레이. (서버와 로컬간의 시차)
        /// </summary>
        private long    m_n64Delta   = 0;


        public appDataMain(int nTable, long n64Key) : base(nTable, n64Key)                  {   }
        public static utilDataHouse.IObject Allocator(int nTable, long n64Key, object param) { return new appDataMain(nTable, n64Key); }


        /// <summary>
        /// 현재 시즌 정보..
        /// </summary>
        /// <returns></returns>
        public T_stSeasonInfo GetCurrentSeasonInfo()
        {
            // The last element of m_vecSeason is taken as the current season. An empty or null
            // vector gives null.
            if (m_stMainInfo.m_vecSeason == null || m_stMainInfo.m_vecSeason.Length() <= 0)
                return null;

            return (T_stSeasonInfo)m_stMainInfo.m_vecSeason[m_stMainInfo.m_vecSeason.Length() - 1];
        }

        public int GetSerialSeason()
        {
            // Returns -1 when no season is present.
            if (GetCurrentSeasonInfo() == null)
                return -1;

            return GetCurrentSeasonInfo().m_serialSeason;
        }



        /// <summary>
        /// 서버와 클라이언트간의 시차 설정.
        /// </summary>
        /// <param name="timeLobby">서버시간</param>
        public void SetServerTime(T_MINIDATETIME timeLobby)
        {
            // The server time and the local moment are captured together. GetServerDatetime
            // advances the server time by the local time elapsed since this call.
            T_MINIDATETIME.Minidate2Datetime(ref timeLobby, out m_timeLobbySyncServer);
            m_timeCurrent = DateTime.Now.ToLocalTime();     // 지역 시간으로 변경.

            appLog.LogWarning("Before : " + m_timeCurrent.Year.ToString("00") + "년"+ m_timeCurrent.Month.ToString("00") + "월"+ m_timeCurrent.Day.ToString("00") + "일"+ m_timeCurrent.Hour.ToString("00") + "시"+ m_timeCurrent.Minute.ToString("00") + "분"+ m_timeCurrent.Second.ToString("00") + "초"+ m_timeCurrent.Millisecond.ToString("00"));
            T_MINIDATETIME ms;
            T_MINIDATETIME.Datetime2Minidate(ref m_timeCurrent , out ms);
            appLog.LogWarning("After : " + ms.GetnYear().ToString("00") + "년"+ ms.GetnMonth().ToString("00") + "월"+ ms.GetnDay().ToString("00") + "일"+ ms.GetnHour().ToString("00") + "시"+ ms.GetnMinute().ToString("00") + "분"+ ms.GetnSecond().ToString("00") + "초"+ ms.GetnMileSecond().ToString("00"));

            // This must come after m_timeCurrent is set. The delta is local time minus the
            // estimated server time. For example, a local clock 5 s ahead gives 50,000,000 ticks.
            m_n64Delta = DateTime.Now.Ticks - GetServerDatetime().Ticks;
            appLog.LogWarning("DateTime.Now : " + DateTime.Now.Ticks + " : " +  DateTime.Now.ToString());
            appLog.LogWarning("GetServerDatetime.Now : " + GetServerDatetime().Ticks + " : " + GetServerDatetime().ToString());
            appLog.LogWarning("m_n64Delta : " + m_n64Delta);
        }

        /// <summary>
        /// 클라이언트와 서버 시간의 차이.
        /// </summary>
        /// <returns></returns>
        public long GetDeltaTime()
        {
            return m_n64Delta;
        }

        /// <summary>
        /// Minidate를 클라측시간으로 계산.
        /// </summary>
        /// <param name="tmTime">Minidate</param>
        /// <returns>클라측시간.</returns>
        public DateTime GetLoaclDateTime(T_MINIDATETIME tmTime)
        {
            DateTime    dtTime;
            T_MINIDATETIME.Minidate2Datetime(ref tmTime, out dtTime);

            return GetLoaclDateTime(dtTime);
        }
        /// <summary>
        /// Datetime을 클라측 Datetime으로 계산.
        /// </summary>
        /// <param name="dtTime">Datetime</param>
        /// <returns>클라측시간.</returns>
        public DateTime GetLoaclDateTime(DateTime dtTime)
        {
            // Adding the delta turns a server time into local clock time. GetServer subtracts it
            // to go the other way.
            return dtTime.AddTicks(GetDeltaTime());     // 클라측 롤빽을..
        }

        /// <summary>
        /// Minidate데이터를 클라측Minidate로 변경.
        /// </summary>
        /// <param name="tmTime"></param>
        /// <returns>클라측시간.</returns>
        public T_MINIDATETIME GetLocalMinidate(T_MINIDATETIME tmTime)
        {
            DateTime    dtTime  = GetLoaclDateTime(tmTime);

            T_MINIDATETIME      tmResult;
            T_MINIDATETIME.Datetime2Minidate(ref dtTime, out tmResult);
            return tmResult;
        }
        /// <summary>
        /// Datetime을 클라측Minidate로 변경.
        /// </summary>
        /// <param name="dtTime"></param>
        /// <returns>클라측시간.</returns>
        public T_MINIDATETIME GetLocalMinidate(DateTime dtTime)
        {
            DateTime    dtLocal = GetLoaclDateTime(dtTime);

            T_MINIDATETIME      tmResult;
            T_MINIDATETIME.Datetime2Minidate(ref dtLocal, out tmResult);
            return tmResult;
        }

        /// <summary>
        /// Minidate를 서버측시간으로 계산.
        /// </summary>
        /// <param name="tmTime">Minidate</param>
        /// <returns>서버측시간.</returns>
        public T_MINIDATETIME GetServer(T_MINIDATETIME tmTime)
        {
            DateTime                timeEvent;
            T_MINIDATETIME.Minidate2Datetime(ref tmTime, out timeEvent);

            timeEvent   = timeEvent.AddTicks(-GetDeltaTime());        // 서버측 롤빽.

            T_MINIDATETIME          tmResult;
            T_MINIDATETIME.Datetime2Minidate(ref timeEvent, out tmResult);
            return tmResult;
        }

        /// <summary>
        /// 클라측 time을 서버시간으로 계산.
        /// </summary>
        /// <returns>서버측시간.</returns>
        public DateTime GetServerDatetime()
        {
            // Local ticks elapsed since SetServerTime. If the device clock is changed afterwards,
            // this shifts by the same amount.
            long        n64Subtract = DateTime.Now.Ticks - m_timeCurrent.Ticks;

            return      m_timeLobbySyncServer.AddTicks(n64Subtract);
        }


        /// <summary>
        /// 클라측 time을 서버의 Minidate에 해당하는 서버시간으로 계산.
        /// </summary>
        /// <returns>서버시간.</returns>
        public T_MINIDATETIME GetServerMinidate()
        {
            DateTime    dtServer = GetServerDatetime();

            T_MINIDATETIME      tmResult    = null;
            T_MINIDATETIME.Datetime2Minidate(ref dtServer, out tmResult);
            return tmResult;
        }
    }
}
