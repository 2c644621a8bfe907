using System.IO;

namespace appMatch
{
    /// <summary>
    /// Match state broadcast: the state the match has just entered, sent as a signed 32-bit value.
    /// </summary>
    public class MatchEventCurrentState : MatchEventHeader
    {
        public E_MatchState m_MatchState;

        public MatchEventCurrentState(Stream stream)
        {
            Initialize();
            DeSerialize(stream);
        }

        public override void Initialize()
        {
            base.Initialize();
            m_MatchState = E_MatchState.None;
        }

        public override bool DeSerialize(Stream stream)
        {
            bool ret = base.DeSerialize(stream);

            int iState = (int)m_MatchState;
            iState = (int)SetBufferRead(stream, iState, E_BufferType._Int_, ref ret);
            m_MatchState = (E_MatchState)iState;

            return ret;
        }
    }
}
