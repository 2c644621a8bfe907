/*
 * Holds the widget references for one mail entry. On accept, it sends a pop request for that
 * entry's post to the lobby server. Before that request can go out, login data must be present in
 * the shared data house and the entry's m_pMailData must already be assigned. Clicking the entry
 * itself only writes a log line.
 */
using UnityEngine;

using appMgr;
using contentsBase;
using utilCommon;
using appCommon;
using netCommon;


// 우편 하나하나의 아이템이 되겠다
public class MailBoxListItem : MonoBehaviour
{
    public UISprite m_sprBG0;	   		// 중앙 Center
    public UISprite m_sprBG1;				//	상단 Top
    public UISprite m_sprBG2;				//	하단 Bottom
    public UISprite m_sprBG3;			    //	보너스 박스
    public UILabel m_lblItemTitle;      	//	이름(Title)
    public UILabel m_lblItemCount;      	//	iStem의 양(개수)
    public UILabel m_lblItemDate;      	    //	Post 우편 날짜
    public UILabel m_lblItemName;       	//	Sended(보낸 사람)
    public UIImageButton m_ibtnAccept;  		// 획득하기
    public UIImageButton m_ibtnComplete;		// 획득완료
    public UILabel m_lblRewardType;         // 획득증서(Spartan, Winpoint)
    public GameObject m_goItemBottomBar;    // 내부 옵션창
    public long m_lSaveserialPost; // m_serialPost 임시저장
    public UISprite m_sprBonusBG;
    public UISprite m_sprBonusIcon; 
    public UILabel m_lblBonusValue; 
    public UISprite m_sprGoldIcon;
    public UILabel m_lblGoldValue; 
    public CMailData            m_pMailData;
    public TextureFromBundle    m_textIcon;

    /// 여기서 부터
    [SerializeField] public UISprite m_sprUniformColor;                 // 유니폼 이미지
    [SerializeField] public UISprite m_sprUniformColorPattern; 

    public UISprite m_sprCashShopIcon;  // 캐시템 이미지
    public UILabel m_lblPackageText;    // 캐시템 패키지 (01, 02..)
    /// ~ 여기까지의 컬러(캐시템) 팩 사용 액션

    // ListItem 뿌리기
    void OnClick()
    {
        appLog.Log("MailBoxListItem::OnClick()");
    }

    // 획득하기
    void RewardAccept()
    {
        appLog.Log("RewardAccept()");
        // Row 0 of the login table supplies the user serial, which is used as the routing key.
        // Without it, no request is built and only an error is logged.
        appDataLogin pLogin = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
        if (pLogin == null)
        {
            appLog.LogError("MailGetButtonClick::로그인서버 연결 정보없음 에러");
            return;
        }

        // m_pMailData must already be assigned, because it is read here and below without a null
        // check.
        appLog.Log("m_pMailData.m_stPostInfo.m_eRewardType : " + m_pMailData.m_stPostInfo.m_eRewardType);

        // Only two fields are filled before sending: the user serial as route key and the serial
        // of this entry's post, which tells the server which post the pop is for.
        CPT_POST_UB_RQ_POP CPT_POST_UB_RQ_POP_RQ = new CPT_POST_UB_RQ_POP();

        CPT_POST_UB_RQ_POP_RQ.m_keyRoute = pLogin.m_serialUser;
        // The post serial is taken from the mail data at the moment of the click, not from
        // m_lSaveserialPost.
        CPT_POST_UB_RQ_POP_RQ.m_serialPost = m_pMailData.m_stPostInfo.m_serialPost;
        appLog.Log("CPT_POST_UB_RQ_POP   전송              sendPacket.m_keyRoute : " + CPT_POST_UB_RQ_POP_RQ.m_keyRoute + ", sendPacket.m_serialPost : " + CPT_POST_UB_RQ_POP_RQ.m_serialPost);
        // Post_UB_RQ_Get
        utilSingleTon<theAppMain>.Instance.m_client.Send2Server(CPT_POST_UB_RQ_POP_RQ, SERVER_TYPE.SERVER_Lobby, 0);
    }
}
