/*
 * Reads a kick event from a stream: the base class reads the header, then three byte-typed fields
 * are read in a fixed order. The constructor zeroes the fields through Initialize before decoding,
 * and each read passes the field's current value and the stream to SetBufferRead.
 */
using System.IO;

namespace appMatch
{
    /// <summary>
    /// Kick broadcast: which player of which team touched the ball, and with what intention
    /// (E_MatchKickIntentionType as a byte).
    /// </summary>
    public class MatchEventKick : MatchEventHeader
    {
        public byte m_cTeamIndex;
        public byte m_cPlayerOriginalIndex;
        public byte m_cKickIntention;

        public MatchEventKick(Stream stream)
        {
            Initialize();
            DeSerialize(stream);
        }

        public override void Initialize()
        {
            base.Initialize();
            m_cTeamIndex = 0;
            m_cPlayerOriginalIndex = 0;
            m_cKickIntention = 0;
        }

        public override bool DeSerialize(Stream stream)
        {
            bool ret = base.DeSerialize(stream);

            // Team, player and intention sit on the stream in this order. ret goes by reference
            // through each read, so any read may change it, and the value returned covers the
            // header read and all three field reads.
            m_cTeamIndex = (byte)SetBufferRead(stream, m_cTeamIndex, E_BufferType._Byte_, ref ret);
            m_cPlayerOriginalIndex = (byte)SetBufferRead(stream, m_cPlayerOriginalIndex, E_BufferType._Byte_, ref ret);
            m_cKickIntention = (byte)SetBufferRead(stream, m_cKickIntention, E_BufferType._Byte_, ref ret);

            return ret;
        }
    }
}
