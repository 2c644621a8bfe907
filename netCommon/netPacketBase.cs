using utilCommon;

namespace netCommon
{
    public abstract class netPacketBase
    {
        /// <summary>
        /// 패킷 인코딩 / 디코딩 함수
        /// </summary>
        /// <param name="type">인코딩/디코딩/인코딩,디코딩skip 아니냐/인코딩,디코딩만 하느냐</param>
        /// <param name="sendBuffer">인코딩 or 디코딩 버퍼</param>
        public abstract void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer);


        /// <summary>
        /// 패킷 타입
        /// </summary>
        public virtual int GetPacketType() { return 0; }
    };
}
