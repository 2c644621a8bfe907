using System.IO;
using System.Collections.Generic;

namespace appMatch
{
    /// <summary>
    /// Tactics option broadcast: the team, then to the end of the payload triples of target (255,
    /// E_MatchPosition.TEAM_DATA, for the team, else the player's original index), option index
    /// and value, as the tactics change request carries them.
    /// </summary>
    public class MatchEventTacticsOption : MatchEventHeader
    {
        public byte m_cTeamIndex;
        public List<byte[]> m_listOption = new List<byte[]>();

        public MatchEventTacticsOption(Stream stream)
        {
            Initialize();
            DeSerialize(stream);
        }

        public override void Initialize()
        {
            base.Initialize();
            m_cTeamIndex = 0;
            m_listOption.Clear();
        }

        public override bool DeSerialize(Stream stream)
        {
            bool ret = base.DeSerialize(stream);

            m_cTeamIndex = (byte)SetBufferRead(stream, m_cTeamIndex, E_BufferType._Byte_, ref ret);
            for (uint i = 1; i + 3 <= GetPayloadSize(); i += 3)
            {
                byte[] arrOption = new byte[3];
                for (int j = 0; j < arrOption.Length; ++j)
                    arrOption[j] = (byte)SetBufferRead(stream, arrOption[j], E_BufferType._Byte_, ref ret);
                m_listOption.Add(arrOption);
            }

            return ret;
        }
    }
}
