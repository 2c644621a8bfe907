using System.IO;

namespace appMatch
{
    /// <summary>
    /// Setup broadcast (first capture, or alias after a seek): for each of the two teams its id and
    /// name (con_iTeamNameSize bytes of UTF-16, zero padded), then per squad player (18) the
    /// player id, name (con_iPlayerNameSize bytes), back number and license number.
    /// </summary>
    public class MatchEventSetupGameInfo : MatchEventHeader
    {
        public S_MatchTeam[] m_Team = new S_MatchTeam[MatchDefine.con_iTeams];

        public MatchEventSetupGameInfo(Stream stream)
        {
            Initialize();
            DeSerialize(stream);
        }

        public override void Initialize()
        {
            base.Initialize();
            for (int i = 0; i < m_Team.Length; ++i)
                m_Team[i] = new S_MatchTeam((byte)i);
        }

        public override bool DeSerialize(Stream stream)
        {
            bool ret = base.DeSerialize(stream);

            for (int iTeam = 0; iTeam < m_Team.Length; ++iTeam)
            {
                S_MatchTeam stTeam = m_Team[iTeam];
                stTeam.m_lTeamID = (long)SetBufferRead(stream, stTeam.m_lTeamID, E_BufferType._Long_, ref ret);
                stTeam.m_szTeamName = ReadBytes(stream, MatchDefine.con_iTeamNameSize, ref ret);

                for (int i = 0; i < stTeam.m_stPlayerInfo.Length; ++i)
                {
                    S_MatchPlayerInfo stPlayer = stTeam.m_stPlayerInfo[i];
                    stPlayer.m_lPlayerID = (long)SetBufferRead(stream, stPlayer.m_lPlayerID, E_BufferType._Long_, ref ret);
                    stPlayer.m_szPlayerName = ReadBytes(stream, MatchDefine.con_iPlayerNameSize, ref ret);
                    stPlayer.m_byBackNumber = (byte)SetBufferRead(stream, stPlayer.m_byBackNumber, E_BufferType._Byte_, ref ret);
                    stPlayer.m_iLicenseNumber = (int)SetBufferRead(stream, stPlayer.m_iLicenseNumber, E_BufferType._Int_, ref ret);
                }
            }

            return ret;
        }

        /// <summary>
        /// A short read is reported through ret; the missing bytes stay zero.
        /// </summary>
        static byte[] ReadBytes(Stream stream, int iSize, ref bool ret)
        {
            byte[] buffer = new byte[iSize];
            if (stream.Read(buffer, 0, iSize) != iSize)
                ret = false;
            return buffer;
        }
    }
}
