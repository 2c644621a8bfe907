using System.Collections.Generic;
using contentsBase;

namespace appCommon
{
    /// <summary>
    /// One scout region as the client knows it: its base-table row, the region info from the
    /// server, the last find result, and the players found in it so far (keyed by scout player
    /// serial).
    /// </summary>
    public class dataScoutRegion
    {
        public hdScoutRegion m_hdScoutRegion;
        public T_stScout_RegionInfo m_region;
        public dataScoutFindInfo m_ScoutFindInfo = new dataScoutFindInfo();
        // 검색(find) 결과 선수
        public Dictionary<long, dataScoutFindPlayer> m_dicScoutFindPlayer = new Dictionary<long, dataScoutFindPlayer>();
        // 발견(found) 선수, 페이지 단위로 누적
        public Dictionary<long, dataScoutFoundPlayer> m_dicScoutFoundPlayer = new Dictionary<long, dataScoutFoundPlayer>();
        public ushort m_usTotalRow;
    }
}
