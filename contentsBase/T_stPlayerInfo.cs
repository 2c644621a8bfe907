/*
 * Holds a reduced player summary that can be written to or read from a utilEncodeDecodeBuffer. The
 * single EncodeDecode routine serves both directions, with the direction chosen by its type
 * argument, and Allocator supplies blank instances.
 */
using utilCommon;
using dataCommon;

namespace contentsBase 
{








    /// <summary>
    /// A reduced player view: team, identity, status and satisfaction only.
    /// </summary>
    public class T_stPlayerInfo_Interview : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerInfo_Interview";
        public long m_serialTeam;
        public long m_serialPlayer;
        /// <summary>
        /// Starts as an empty string rather than null, so a fresh instance has a name value before
        /// its first encode.
        /// </summary>
        public string m_strPlayerName = "";
        public float m_fAvgAbility;
        public eStatusPlayer m_eStatusPlayer;
        public ePlayerKind m_ePlayerKind;
        public byte m_bySatisfaction;
        /// <summary>
        /// Created up front so the nested date object exists before it is passed by ref to encode
        /// or decode.
        /// </summary>
        public T_MINIDATETIME m_stSatisfactionLastUpdatetime = new T_MINIDATETIME();

        // allocator
        public static object Allocator() { return new T_stPlayerInfo_Interview(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // The order of these calls fixes the buffer layout, so reading must follow the same
            // sequence as writing, and reordering or inserting a field shifts every later value.
            sendBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            sendBuffer.EncodeDecode<long>(type, ref m_serialPlayer);
            sendBuffer.EncodeDecode<string>(type, ref m_strPlayerName);
            sendBuffer.EncodeDecode<float>(type, ref m_fAvgAbility);
            sendBuffer.EncodeDecode<eStatusPlayer>(type, ref m_eStatusPlayer);
            sendBuffer.EncodeDecode<ePlayerKind>(type, ref m_ePlayerKind);
            sendBuffer.EncodeDecode<byte>(type, ref m_bySatisfaction);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_stSatisfactionLastUpdatetime);
        }
    }
    










}
