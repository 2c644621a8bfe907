using System.IO;

namespace appMatch
{
    /// <summary>
    /// Formation broadcast for one team: two bytes per starting slot, the location and then the
    /// line of that slot (0 is the goalkeeper), 22 bytes for the eleven slots.
    /// </summary>
    public class MatchEventFormation : MatchEventHeader
    {
        public byte m_cTeamIndex;
        public byte[] arrFormation = new byte[MatchDefine.con_iStarterPlayers * 2];

        public MatchEventFormation(Stream stream)
        {
            Initialize();
            DeSerialize(stream);
        }

        public override void Initialize()
        {
            base.Initialize();
            m_cTeamIndex = 0;
            for (int i = 0; i < arrFormation.Length; ++i)
                arrFormation[i] = 0;
        }

        public override bool DeSerialize(Stream stream)
        {
            bool ret = base.DeSerialize(stream);

            m_cTeamIndex = (byte)SetBufferRead(stream, m_cTeamIndex, E_BufferType._Byte_, ref ret);
            for (int i = 0; i < arrFormation.Length; ++i)
                arrFormation[i] = (byte)SetBufferRead(stream, arrFormation[i], E_BufferType._Byte_, ref ret);

            return ret;
        }
    }
}
