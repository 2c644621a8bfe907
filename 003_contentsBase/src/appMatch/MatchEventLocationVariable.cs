using System.IO;
using System.Collections.Generic;

namespace appMatch
{
    /// <summary>
    /// Location extension broadcast: only the objects that moved. A byte count, then per entry the
    /// indicator byte and x, y, z as shorts in hundredths of a metre.
    /// </summary>
    public class MatchEventLocationVariable : MatchEventHeader
    {
        public List<S_LocationVariable> m_listLocationVariable = new List<S_LocationVariable>();

        public MatchEventLocationVariable(Stream stream)
        {
            Initialize();
            DeSerialize(stream);
        }

        public override void Initialize()
        {
            base.Initialize();
            m_listLocationVariable.Clear();
        }

        public override bool DeSerialize(Stream stream)
        {
            bool ret = base.DeSerialize(stream);

            byte byCount = 0;
            byCount = (byte)SetBufferRead(stream, byCount, E_BufferType._Byte_, ref ret);

            for (int i = 0; i < byCount; ++i)
            {
                S_LocationVariable stLoc = new S_LocationVariable();
                stLoc.m_byIndicator = (byte)SetBufferRead(stream, stLoc.m_byIndicator, E_BufferType._Byte_, ref ret);
                stLoc.m_sLocationX = (short)SetBufferRead(stream, stLoc.m_sLocationX, E_BufferType._Short, ref ret);
                stLoc.m_sLocationY = (short)SetBufferRead(stream, stLoc.m_sLocationY, E_BufferType._Short, ref ret);
                stLoc.m_sLocationZ = (short)SetBufferRead(stream, stLoc.m_sLocationZ, E_BufferType._Short, ref ret);
                m_listLocationVariable.Add(stLoc);
            }

            return ret;
        }
    }
}
