namespace contentsBase
{   
    /// <summary>
    /// Main categories of game data that a message refers to. The numbers are sent in messages, so
    /// each value must stay fixed; append new categories after the last one, below 255.
    /// </summary>
    public enum MTYPE
    {
        /// <summary>
        /// Zero means no category, so a message whose category was never set can be detected.
        /// </summary>
        eMain_Invalid       = 0,

        eMain_Team          = 1,
        eMain_Player        = 2,
        eMain_Nation        = 3,
        eMain_Position      = 4,
        eMain_Trial         = 5,
        eMain_PlayerDetail  = 6,
        eMain_StringTable   = 7,
        eMain_PlayerGrade   = 8,
        eMain_RealEvent     = 9,
        eMain_Auction       = 10, // 이적
        eMain_Scout         = 11, // 스카우트
        eMain_Training      = 12, // 신입연수
        eMain_Tactics       = 13, // 전술
        eMain_TextBroadcase = 14, // TEXT 중계
        eMain_ColorPalette  = 15, // 선수 텍스쳐 칼라
        eMain_Interview     = 16, // 인터뷰
        eMain_Effect        = 17, // 효과
        eMain_Skill         = 18, // 선수스킬
        eMain_TradeMarket   = 19, // 이적 시장
        eMain_Item          = 20, // 아이템
        eMain_Shop          = 21, // 상점
        eMain_TeamColor     = 22, // 팀엠블렘칼라
        eMain_Cash          = 23, // 캐쉬
        eMain_FilterString  = 24, // 스트링 필터링
        eMain_UXPosition    = 25, // IOS UX
        eMain_OfferWall     = 26, // OfferWall
        eMain_MultiTrade    = 27, // 대량 업무 (EM, UniEM)
        eMain_MegaPhone     = 28, // 메가폰
        eMain_Sponsor       = 29, // 후원
        eMain_AbilExpand    = 30, // 특성 확장
        eMain_SingleTour    = 31, // 싱글 투어

        /// <summary>
        /// 255 is kept apart from the numbered data categories and is the largest value that fits
        /// in one byte.
        /// </summary>
        eMain_Comm          = 255,
    };
}
