/*
 * Decodes a substitution event. After the header, four byte fields are read one after another:
 * team, substitution type, incoming player index and outgoing player index. The constructor clears
 * them through Initialize before reading. The flag from the base header read is passed by
 * reference through each field read and then returned.
 */
using System.IO;

namespace appMatch
{
    /// <summary>
    /// Substitution broadcast: team, substitution type (E_MatchSubstitutionType, 1 when the change
    /// is done) and the original indexes of the incoming and the outgoing player.
    /// </summary>
    public class MatchEventSubstitution : MatchEventHeader
    {
        public byte m_cTeamIndex;
        public byte m_cMatchSubstitutionType;
        public byte m_cPlayerOriginalIndex_In;
        public byte m_cPlayerOriginalIndex_Out;

        public MatchEventSubstitution(Stream stream)
        {
            Initialize();
            DeSerialize(stream);
        }

        public override void Initialize()
        {
            base.Initialize();
            m_cTeamIndex = 0;
            m_cMatchSubstitutionType = 0;
            m_cPlayerOriginalIndex_In = 0;
            m_cPlayerOriginalIndex_Out = 0;
        }

        public override bool DeSerialize(Stream stream)
        {
            bool ret = base.DeSerialize(stream);

            m_cTeamIndex = (byte)SetBufferRead(stream, m_cTeamIndex, E_BufferType._Byte_, ref ret);
            m_cMatchSubstitutionType = (byte)SetBufferRead(stream, m_cMatchSubstitutionType, E_BufferType._Byte_, ref ret);
            // Incoming comes before outgoing on the stream. Swapping these two reads would swap
            // the players with no error.
            m_cPlayerOriginalIndex_In = (byte)SetBufferRead(stream, m_cPlayerOriginalIndex_In, E_BufferType._Byte_, ref ret);
            m_cPlayerOriginalIndex_Out = (byte)SetBufferRead(stream, m_cPlayerOriginalIndex_Out, E_BufferType._Byte_, ref ret);

            return ret;
        }
    }
}
