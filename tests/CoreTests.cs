/*
 * Exercises the packet and data layers end to end with xUnit. Each packet test encodes into a
 * fresh ring buffer through a newly initialized dispatcher and then decodes it back. It checks the
 * object's concrete type and fields, unwraps a routed packet by hand, and checks that a type the
 * dispatcher cannot allocate is refused without losing the packet queued after it. The last test
 * saves one string row to a temporary file and opens it in a second manager.
 */
using System.IO;
using contentsBase;
using dataCommon;
using netCommon;
using utilCommon;
using Xunit;

namespace Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Every test builds its own dispatcher, so no registered state is shared between tests,
        /// and Initialize runs before any encode, decode or AllocPacket call.
        /// </summary>
        static netPacketDispatcher NewDispatcher()
        {
            var dispatcher = new netPacketDispatcher();
            dispatcher.Initialize();
            return dispatcher;
        }

        /// <summary>
        /// Both calls must return 0, and the ring must be empty afterwards, so any mismatch between
        /// the bytes encoded and the bytes decoded fails here.
        /// </summary>
        static netPacketBase RoundTrip(netPacketDispatcher dispatcher, netPacketBase packet)
        {
            var ring = new utilRingBuffer();
            Assert.Equal(0, dispatcher.EncodePacket(packet, ref ring));
            Assert.Equal(0, dispatcher.DecodePacket(out netPacketBase received, ref ring));
            Assert.Equal(0, ring.UsedSize());
            return received;
        }

        [Fact]
        public void RequestPacketComesBackThroughTheAllocatorForItsType()
        {
            var sent = new CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER
            {
                m_n64UniqueKeySuper = 77, m_strDeviceId = "device-1", m_strNationAhpha3 = "KOR",
                m_eMarket = eMarket.eMarket_GooglePlay, m_eOSType = eOSType.eOSType_Android,
                m_strLoginId = "dev01", m_strPassword = "pw",
            };

            // IsType both demands the exact derived type and casts to it for the field checks.
            var got = Assert.IsType<CPT_LOGIN_UL_RQ_LOGIN_BY_DEVELOPER>(RoundTrip(NewDispatcher(), sent));

            // Comparing one tuple checks every scalar field in a single assertion.
            Assert.Equal((77L, "device-1", "KOR", "dev01", "pw"), (got.m_n64UniqueKeySuper, got.m_strDeviceId, got.m_strNationAhpha3, got.m_strLoginId, got.m_strPassword));
            Assert.Equal((sent.m_eMarket, sent.m_eOSType), (got.m_eMarket, got.m_eOSType));
        }

        [Fact]
        public void ReplyKeepsItsVectorOfStructs()
        {
            var sent = new CPT_RANK_UB_RS_NATION { m_keyRoute = 5, m_eErrorCode = ERRORCODE_PACKET.ERRORCODE_SUCCESS, m_byPage = 2 };
            sent.m_vecRankNation.Add(new T_stRankNation { m_indexNation = 410, m_nRankNation = 1, m_fPointNationCurrent = 12.5f });
            sent.m_vecRankNation.Add(new T_stRankNation { m_indexNation = 392, m_nRankNation = 2, m_nDeltaRank = -1 });

            var got = Assert.IsType<CPT_RANK_UB_RS_NATION>(RoundTrip(NewDispatcher(), sent));

            Assert.Equal(2, got.m_vecRankNation.Length());
            // The vector's elements are cast back to the struct type before their fields are read.
            var first = (T_stRankNation)got.m_vecRankNation[0];
            var second = (T_stRankNation)got.m_vecRankNation[1];
            Assert.Equal((410, 1, 12.5f), (first.m_indexNation, first.m_nRankNation, first.m_fPointNationCurrent));
            Assert.Equal((392, 2, -1), (second.m_indexNation, second.m_nRankNation, second.m_nDeltaRank));
        }

        [Fact]
        public void RoutedPacketIsUnwrappedToTheInnerRequest()
        {
            var dispatcher = NewDispatcher();
            var inner = new CPT_RANK_UB_RQ_NATION { m_keyRoute = 9, m_byPage = 3 };

            // The wrapper carries the inner packet's type followed by its body, as the client's relay writes it.
            var body = new utilEncodeDecodeBuffer(0);
            // The type goes first as an int, so a reader can choose which packet to allocate
            // before it reads the body.
            int innerType = inner.GetPacketType();
            body.EncodeDecode(eEncodeDecode.eEncode, ref innerType);
            inner.EncodeDecode(eEncodeDecode.eEncode, ref body);
            var wrapper = new CPT_ROUTE_COMM_CLIENT2SERVER { m_keyRoute = 9 };
            byte[] bytes = body.GetBuffer();
            // Only the used bytes are copied, not the whole capacity of the encode buffer.
            for (int i = 0; i < body.GetUsedSize(); i++)
                wrapper.m_buffer[i] = bytes[i];

            var got = Assert.IsType<CPT_ROUTE_COMM_CLIENT2SERVER>(RoundTrip(dispatcher, wrapper));

            byte[] payload = new byte[got.m_buffer.Length()];
            for (int i = 0; i < payload.Length; i++)
                payload[i] = (byte)got.m_buffer[i];
            var reader = new utilEncodeDecodeBuffer(ref payload);
            int type = 0;
            // Decoding follows the encode order: first the type, then the body of the packet built
            // from it.
            reader.EncodeDecode(eEncodeDecode.eDecode, ref type);
            var unwrapped = Assert.IsType<CPT_RANK_UB_RQ_NATION>(dispatcher.AllocPacket(type));
            unwrapped.EncodeDecode(eEncodeDecode.eDecode, ref reader);
            // The long suffix and the byte cast make the expected tuple's element types match the
            // fields.
            Assert.Equal((9L, (byte)3), (unwrapped.m_keyRoute, unwrapped.m_byPage));
        }

        [Fact]
        public void UnknownPacketTypeIsRefused()
        {
            var dispatcher = NewDispatcher();
            var ring = new utilRingBuffer();
            // Both packets share one ring, with the unknown one queued first.
            Assert.Equal(0, dispatcher.EncodePacket(new UnknownPacket(), ref ring));
            Assert.Equal(0, dispatcher.EncodePacket(new CPT_RANK_UB_RQ_NATION { m_byPage = 4 }, ref ring));

            // A type with no allocator gives -7 and a null packet.
            Assert.Equal(-7, dispatcher.DecodePacket(out netPacketBase received, ref ring));
            Assert.Null(received);
            Assert.Null(dispatcher.AllocPacket(65000));

            // The packet behind the refused one is still read whole.
            Assert.Equal(0, dispatcher.DecodePacket(out received, ref ring));
            // This decode succeeds only if the refused packet's bytes were consumed, leaving the
            // ring at the next packet's start.
            Assert.Equal((byte)4, Assert.IsType<CPT_RANK_UB_RQ_NATION>(received).m_byPage);
        }

        /// <summary>
        /// Carries a type number the dispatcher cannot allocate, with a single int as its body.
        /// </summary>
        class UnknownPacket : netPacketBase
        {
            public int m_nValue = 1;
            public override int GetPacketType() { return 65000; }
            public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
            {
                netBuffer.EncodeDecode(type, ref m_nValue);
            }
        }

        [Fact]
        public void TableSavedByDataMethodOpensAgain()
        {
            // The random name keeps parallel or repeated runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "core-test-" + Path.GetRandomFileName() + ".hmd");
            var saved = new dataManager();
            saved.Initialize();
            IBaseData row = new hdStringEnglish { m_strCatergory = "UI", m_strKey = "UI_Hello", m_strMessage = "Hello" };
            // Index 1 is the key the lookup at the end uses.
            row.SetIndex(1);
            Assert.True(saved.Insert(ref row));
            Assert.True(saved.Save(path));

            var opened = new dataManager();
            opened.Initialize();
            Assert.True(opened.Open(path));
            // The lookups below run after the file is deleted, so they read only what Open loaded.
            File.Delete(path);

            // The table is addressed by its TTYPE value cast to ushort, and the row by its index.
            var got = Assert.IsType<hdStringEnglish>(opened.GetBaseDataByTable((ushort)TTYPE.eData_String_English, 1));
            Assert.Equal(("UI", "UI_Hello", "Hello"), (got.m_strCatergory, got.m_strKey, got.m_strMessage));
        }
    }
}
