using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization; //xml

using appMgr;
using utilCommon;
using contentsBase;

/// <summary>
/// 튜토리얼 팝업.
/// 해당 튜토리얼을 진행하기 위해 튜토리얼 적용 타겟을 테두리 표시 해줌.
/// </summary>
public partial class TutorialPopup : MonoBehaviour
{
	/// <summary>
	/// The parent of every spawned tutorial item. Clear destroys all of its children.
	/// </summary>
	public GameObject gobPool;

	/// <summary>
	/// The template that items are cloned from. It stays inactive except while cloning, and its
	/// gob_TargetPos doubles as the coordinate converter.
	/// </summary>
	public TutorialItem m_pBasicItem;

	/// <summary>
	/// 튜토리얼 배경.
	/// </summary>
	public	GameObject	gobBG;

	/// <summary>
	/// 튜토라얼 박스. 빈 공간을 클릭하면 튜토라얼 다음단계로.
	/// </summary>
	public	GameObject	gobBox;

	/// <summary>
	/// 튜토리얼 스킵 버튼.
	/// </summary>
	public	GameObject	gobSkip;

	/// <summary>
	/// 튜토리얼팝업에서 튜토라얼 다음단계 넘겨줄때 어떤 방법을 사용할지 온클릭 처리 설정 타입.
	/// </summary>
	public	SendMessage.eSendMessageType enumMesageType;

	/// <summary>
	/// 온클릭 처리 밸류 타입.
	/// </summary>
	public	SendMessage.eSendMessageValueType enumMesageValueType;

	/// <summary>
	/// 밸류 타입이 숫자일 경우 쓰는 변수.
	/// </summary>
	public	int	number;

	/// <summary>
	/// 유니티 이벤트에 걸어줄 타겟.
	/// </summary>
	public	GameObject	gobEventTarget;

	/// <summary>
	/// 튜토리얼 아이템 리스트.
	/// </summary>
	List<TutorialItem>	m_ItemList = new List<TutorialItem>();

	/// <summary>
	/// 튜토리얼 타겟 영역 리스트.
	/// </summary>
	List<TutorialAreaData>	m_ListItemAreaData = new List<TutorialAreaData>();

	/// <summary>
	/// 다음 UI타입.
	/// </summary>
	eUIType	NextUIType = eUIType.MainRobby;

	/// <summary>
	/// 생성 중인지. 생성 중이면 Update 실행 안하도록.
	/// </summary>
	public	bool				bCreate	=	false;

	/// <summary>
	/// 메시지타입에서 메소드 이름 설정했을시 설정한 메소드 이름. 기본은 튜토리얼메니저에 있는 메소드를 호출하지만 설정하면 설정한 대로 호출.
	/// </summary>
	public	string				strMethodName = "RecvMessage";

	void Awake()
	{
		// Marks the popup as newly created, so the first SetData defers its work through
		// IE_SetData.
		bCreate	= true;
	}

	/// <summary>
	/// Use this for initialization.
	/// </summary>
	void Start ()
	{
		// The skip button is removed on start, and no method shown here touches gobSkip
		// afterwards.
		Destroy(gobSkip);	// 필요없음. 제거.
	}
	
	/// <summary>
	/// Update is called once per frame.
	/// </summary>
	void Update ()
	{
	}

	/// <summary>
	/// 튜토리얼팝업 활성화/비활성화.
	/// </summary>
	/// <param name="bVisible"></param>
	public	void	SetVisible(bool bVisible)
	{

	}

	/// <summary>
	/// 화면 초기화
	/// </summary>
	public	void	Clear()
	{
		// Unity's Destroy takes effect at the end of the frame, so these children still exist
		// until then.
		foreach(Transform tf in gobPool.transform)
		{
			Destroy(tf.gameObject);
		}
		
		// 파괴하고 줄여야함.
		m_ItemList.Clear();
		m_ListItemAreaData.Clear();

		// 다 끄고 시작.
		gobBox.SetActive(false);
		// 기본 온클릭 타입 설정.
		gobBox.GetComponent<SendMessage>().strMethodName = "OnClickBox";

		gobBG.SetActive(false);

		// These resets must match the field initialisers so every step starts from the same
		// defaults.
		NextUIType	= eUIType.MainRobby;

		enumMesageType		= global::SendMessage.eSendMessageType.None;
		enumMesageValueType	= global::SendMessage.eSendMessageValueType.None;
		strMethodName		= "RecvMessage";
		number				= 0;
		gobEventTarget		= null;

		// Restores the template's backdrop alpha because clones made later copy it.
		m_pBasicItem.SetBackAlpha(0.8f);
		// 네비게이션 바 백버튼 비활성화. (싱글톤 매니저 값 false 설정)
		utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn = false;
	}

	/// <summary>
	/// 튜토리얼 종료(팝업 파괴).
	/// </summary>
	public	void	TutorialClose()
	{
		// Destroying the popup also destroys the pool and every spawned item under it.
		Destroy(this.gameObject);
	}

	/// <summary>
	/// 튜토리얼 팝업에 해당 튜토리얼 타입과 진행 단계에 맞춰 필요한 데이터, 정보 셋팅.
	/// </summary>
	/// <param name="TutorialIndex">튜토리얼 타입.</param>
	/// <param name="Step">튜토리얼 진행 단계.</param>
	public	bool	SetData(UIRenewalTutorialMgr.eTutorial TutorialIndex, UIRenewalTutorialMgr.Tutorial_Step Step)
	{
		// 레벨업보상 뜬 상태에서 바로 다른 팝업창 뜰 경우 생기는
		// 문제 예방차원
		GameObject goLevelUpPop = GameObject.Find("pfb_LevelUpRewardPopup(Clone)");
		// The level-up reward popup is found only by its exact clone name. If that name changes,
		// nothing is closed and no error is raised.
		if (null != goLevelUpPop)
		{
			UILevelupRewardPopup uiLevelUp = goLevelUpPop.GetComponent<UILevelupRewardPopup>();

			if (null != uiLevelUp)
			{
				uiLevelUp.XButtonClick();
			}
		}

		// 생성될 오브젝트도 있고 해서 일단 클리어 한다.
		Clear();

		// 처음에는 오브젝트 생성하고.
		if(true == bCreate)
		{
			// Returns true at once. The result of the per-tutorial setup run by the coroutine is
			// discarded.
			StartCoroutine(IE_SetData(TutorialIndex, Step));

			return	true;
		}
		// 2번부터는 false 떨어지고 여기를 실행한다.
		else
		{
			// 처음 중앙만 하는거라 안타겟만 막을 수 있게 하고.
			// 튜토리얼 스텝이 NoInput 일 경우.
			if(UIRenewalTutorialMgr.Tutorial_Step.None == Step || UIRenewalTutorialMgr.Tutorial_Step.NoInput == Step)
			{
				gobBox.GetComponent<SendMessage>().enumMesageType	= global::SendMessage.eSendMessageType.None;
				gobBox.SetActive(UIRenewalTutorialMgr.Tutorial_Step.NoInput == Step);
				gobBG.SetActive(false);
				
				return	true;
			}

			// 튜토리얼 인덱스 값에 따라서.
			switch(TutorialIndex)
			{
			case UIRenewalTutorialMgr.eTutorial.Tutorial_Sponsor:
				return	SetTutorial_Sponsor(Step);
			case UIRenewalTutorialMgr.eTutorial.Tutorial_TeamCreate:
				return	SetTutorial_TaemCreate(Step);
			case UIRenewalTutorialMgr.eTutorial.Tutorial_NewSeason:
				return	SetTutorial_NewSeason(Step);
			case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_ClubManagment:
				return	SetTutorial_ClubManagment(Step);
			case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_RewardNowGet:
				return	SetTutorial_RewardNowGet(Step);
			case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Tactics:
				return SetTutorial_Tactics(Step);
			case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Tryout:
				return SetTutorial_Tryout(Step);
			case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Inventory:
				return	SetTutorial_Inventory(Step);
			case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Training:
				return	SetTutorial_Training(Step);
			case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Squad:
				return	SetTutorial_Squad(Step);
			case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Interview:
				return	SetTutorial_Interview(Step);
			case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_FriendlyMatch:
				return	SetTutorial_FriendlyMatch(Step);
			case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Fixture:
				return	SetTutorial_Fixture(Step);
			case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Friend:
				return	SetTutorial_Friend(Step);
			}
		}

		// An unhandled tutorial type reports failure.
		return	false;
	}

	/// <summary>
	/// 늦은 작업할 내용. (튜토리얼팝업 초기화)
	/// </summary>
	/// <returns>The data.</returns>
	IEnumerator	IE_SetData(UIRenewalTutorialMgr.eTutorial TutorialIndex, UIRenewalTutorialMgr.Tutorial_Step Step)
	{
		// Waits one frame before building the step. bCreate stays true until this finishes, so a
		// second SetData during that frame also takes this deferred path.
		yield return null;

		// 처음 중앙만 하는거라 안타겟만 막을 수 있게 하고.
		if(UIRenewalTutorialMgr.Tutorial_Step.None == Step || UIRenewalTutorialMgr.Tutorial_Step.NoInput == Step)
		{
			gobBox.GetComponent<SendMessage>().enumMesageType	= global::SendMessage.eSendMessageType.None;
			gobBox.SetActive(UIRenewalTutorialMgr.Tutorial_Step.NoInput == Step);
			gobBG.SetActive(false);
		}

		// 튜토리얼 인덱스 값에 따라서.
		switch(TutorialIndex)
		{
		case UIRenewalTutorialMgr.eTutorial.Tutorial_Sponsor:
			SetTutorial_Sponsor(Step);
			break;
		case UIRenewalTutorialMgr.eTutorial.Tutorial_TeamCreate:
			SetTutorial_TaemCreate(Step);
			break;
		case UIRenewalTutorialMgr.eTutorial.Tutorial_NewSeason:
			SetTutorial_NewSeason(Step);
			break;
		case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_ClubManagment:
			SetTutorial_ClubManagment(Step);
			break;
		case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_RewardNowGet:
			SetTutorial_RewardNowGet(Step);
			break;
		case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Tactics:
			SetTutorial_Tactics(Step);
			break;
		case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Tryout:
			SetTutorial_Tryout(Step);
			break;
		case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Inventory:
			SetTutorial_Inventory(Step);
			break;
		case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Training:
			SetTutorial_Training(Step);
			break;
		case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Squad:
			SetTutorial_Squad(Step);
			break;
		case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Interview:
			SetTutorial_Interview(Step);
			break;
		case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_FriendlyMatch:
			SetTutorial_FriendlyMatch(Step);
			break;
		case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Fixture:
			SetTutorial_Fixture(Step);
			break;
		case UIRenewalTutorialMgr.eTutorial.Tutorial_SponsorMission_Friend:
			SetTutorial_Friend(Step);
			break;
		}

		// 끝나면 생성끝지점 설정.
		bCreate	= false;
	}

	/// <summary>
	/// 자식 스케일에 부모 스케일을 곱한 값.
	/// </summary>
	/// <returns>The parent scale.</returns>
	/// <param name="go">Go.</param>
	Vector3	GetParentScale(GameObject go, Vector3 vecChildSacle)
	{
		// Component-wise product. The caller must make sure a parent exists.
		return	new Vector3((go.transform.parent.localScale.x * vecChildSacle.x), (go.transform.parent.localScale.y * vecChildSacle.y), (go.transform.parent.localScale.z * vecChildSacle.z));
	}

	/// <summary>
	/// Multiplies in each ancestor's localScale while climbing. It stops at a parent named root_UI
	/// or at the top of the hierarchy. A level that has a UIWidget skips its parent's scale.
	/// Parents of 2 and 0.5 give 1.
	/// </summary>
	void	GetTotalParentScale(GameObject go, ref Vector3 vecScale)
	{
		if(null == go || null == go.transform.parent)
		{
			return;
		}

		if(go.transform.parent.name == "root_UI")
		{
			appLog.Log(go.transform.parent.name + " - 왔네염");
			return;
		}
		
		appLog.Log(vecScale);

		UIWidget	widget	= go.GetComponent<UIWidget>();
		if(null == widget)
		{
			vecScale	= GetParentScale(go, vecScale);
		}

		appLog.Log(vecScale);

		// 부모로.
		GetTotalParentScale(go.transform.parent.gameObject, ref vecScale);
	}

	/// <summary>
	/// 튜토리얼팝업 필요 아이템 생성.
	/// </summary>
	/// <returns>The tutorial item.</returns>
	TutorialItem	AddTutorialItem(GameObject gobOrigin)
	{
		m_pBasicItem.gameObject.SetActive(true);
		// Clones the template into the pool, and the target is then cloned into that clone. The
		// original target is never moved.
		GameObject	gobInstant = NGUITools.AddChild(gobPool, m_pBasicItem.gameObject);

		GameObject	gobChild	= NGUITools.AddChild(gobInstant, gobOrigin);
		if(null == gobInstant)
		{
			return null;	// 생성 못했다.
		}

		TutorialItem	itemSpawn	= gobInstant.GetComponent<TutorialItem>();
		// The world position is copied first so the copy lands where the original is. Z is then
		// zeroed in local space to keep it on the popup's plane.
		Vector3	vecPos	= gobOrigin.transform.position;
		gobChild.transform.position	= vecPos;

		Vector3	vecScale	= Vector3.one;
		GetTotalParentScale(gobOrigin, ref vecScale);
		gobChild.transform.localScale	= vecScale;

		appLog.LogError("gobOrigin.transform.localPosition : " + gobOrigin.transform.localPosition);
		appLog.LogError("gobChild.transform.localPosition : " + gobChild.transform.localPosition);
		vecPos	= gobChild.transform.localPosition;
		vecPos.z	= 0.0f;
		gobChild.transform.localPosition	= vecPos;

		itemSpawn.gob_Target	= gobChild;

		// 혹시 모르니 AutoRelocator 제거.
		RemoveAutoreloacte(ref gobChild);

		// Hide.
		m_pBasicItem.gameObject.SetActive(false);

		return	itemSpawn;
	}

	/// <summary>
	/// Removes every AutoRelocator from the copy and all of its descendants, recursing through each
	/// child.
	/// </summary>
	void	RemoveAutoreloacte(ref GameObject gobTarget)
	{
		if(null != gobTarget.GetComponent<AutoRelocator>())
		{
			Destroy(gobTarget.GetComponent<AutoRelocator>());
		}

		foreach(Transform tf in gobTarget.transform)
		{
			GameObject	gobSpawn	= tf.gameObject;
			RemoveAutoreloacte(ref gobSpawn);
		}
	}

	/// <summary>
	/// 튜토리얼 타겟 영역들에 대한 튜토리얼 아이템 생성.
	/// </summary>
	void	AllTargetAreaSet()
	{
		// The template is switched on while it is being cloned so that the clones come out active.
		// It is switched off again after the loop.
		m_pBasicItem.gameObject.SetActive(true);

		for(int Loop = 0; Loop < m_ListItemAreaData.Count; ++Loop)
		{
			// 기본 적용 영역 기억
			Vector4	vBeforeScreen = m_ListItemAreaData[Loop].vScreen;

			// 기본 값 적용
			// 어떤 오브젝트를 잡든 그 오브젝트의 백업용 최대 범위는 스크린 사이즈
			m_ListItemAreaData[Loop].vScreen = new Vector4(0f, 0f, appConfig.GetAppliedScreen().x, -(appConfig.GetAppliedScreen().y * UICamera.currentCamera.orthographicSize));
		
			// Direction 0 is top (y), 1 is left (x), 2 is bottom (w) and 3 is right (z). Y grows
			// upward, so a lower edge has a smaller, more negative value.
			for(int nDir = 0; nDir < 4; ++nDir)
			{
				bool	bExist = false;

				for (int Loop2 = 0; Loop2 < m_ListItemAreaData.Count; ++Loop2)
				{
					// An area is never compared with itself.
					if(Loop2 == Loop) continue;

					switch(nDir)
					{
					// 위를 기준으로 체크.
					case 0:
						// Index Loop의 왼쪽위 기준.
						float	fStandard_Loop_Left		= vBeforeScreen.x;
						// Index Loop의 오른쪽위 기준.
						float	fStandard_Loop_Right	= vBeforeScreen.z;

						// Index Loop의 왼쪽 또는 오른쪽에 위치한 Index Loop2가 Fail, 왼쪽 또는 오른쪽이 Index Loop2의 왼쪽보다 왼쪽 또는 오른쪽 보다 오른쪽에 있으면 Fail
						if(
						   (fStandard_Loop_Left >= m_ListItemAreaData[Loop2].vScreen.x && fStandard_Loop_Left >= m_ListItemAreaData[Loop2].vScreen.z) 
						|| (fStandard_Loop_Right <= m_ListItemAreaData[Loop2].vScreen.x && fStandard_Loop_Right <= m_ListItemAreaData[Loop2].vScreen.z) 
						)
						{
							continue;
						}
						
						// Box 인것만 판단.
						if(true != m_ListItemAreaData[Loop2].bBack)
						{
							continue;
						}

						// 위가 같거나 위에 있다.
						if(vBeforeScreen.y <= m_ListItemAreaData[Loop2].vScreen.w && m_ListItemAreaData[Loop].vScreen.y > m_ListItemAreaData[Loop2].vScreen.w)
						{
							bExist = true;
							// 인덱스1기준 w좌표 => Index2기준 (x1, w2, z2, w2) 좌표
							m_ListItemAreaData[Loop].vScreen.y = m_ListItemAreaData[Loop2].vScreen.w;
						}
						// 겹치는 부분 보정.
						else if(vBeforeScreen.y > m_ListItemAreaData[Loop2].vScreen.w && vBeforeScreen.w < m_ListItemAreaData[Loop2].vScreen.w)
						{
							bExist = true;
							// 인덱스1기준 w좌표 => Index2기준 (x1, w1, x2, w1) 좌표
							m_ListItemAreaData[Loop].vScreen.y = vBeforeScreen.y;
							break;
						}
						break;

					// 왼쪽을 기준으로 체크.
					case 1:
						// Index Loop의 좌측 상단 기준 y 
						float	fStandard_Loop_Top		= vBeforeScreen.y;
						// Index Loop의 좌측 하단 기준 w
						float	fStandard_Loop_Bottom	= vBeforeScreen.w;

						// 타겟의 상단 영역 또는 하단 영역이 비교대상의 y 또는 w에서 벗어남, Btn을 타겟으로 한다면, BtnRight >> Allow_Left_ScrollView_start, BtnBottom => Allow_Right_ScrollView_w 이면 아래 조건에 걸림.
						if(
						   (fStandard_Loop_Top < m_ListItemAreaData[Loop2].vScreen.y && fStandard_Loop_Top < m_ListItemAreaData[Loop2].vScreen.w) 
						|| (fStandard_Loop_Bottom > m_ListItemAreaData[Loop2].vScreen.y && fStandard_Loop_Bottom > m_ListItemAreaData[Loop2].vScreen.w)
						)
						{
							continue;
						}

						// 좌기준 체크.
						// 일단 왼쪽이 같거나 왼쪽에 있다.
						if(vBeforeScreen.x >= m_ListItemAreaData[Loop2].vScreen.z && m_ListItemAreaData[Loop].vScreen.x < m_ListItemAreaData[Loop2].vScreen.z)
						{
							bExist = true;
							m_ListItemAreaData[Loop].vScreen.x = m_ListItemAreaData[Loop2].vScreen.z;
						}
						// 겹치는 부분 보정.
						else if(vBeforeScreen.x < m_ListItemAreaData[Loop2].vScreen.z && vBeforeScreen.z > m_ListItemAreaData[Loop2].vScreen.z)
						{
							bExist = true;
							// 인덱스1기준 x1, y1, z1, w1 => Index2기준 (z2, y1, z1, w1) 좌표
							m_ListItemAreaData[Loop].vScreen.x = vBeforeScreen.x;
							break;
						}
						break;
					// 아래을 기준으로 체크.
					case 2:
						// Index Loop의 좌상단 기준.
						fStandard_Loop_Left		= vBeforeScreen.x;
						// Index Loop의 좌하단 기준.
						fStandard_Loop_Right	= vBeforeScreen.z;
						// 좌를 기준으로 체크.
						// 일단 왼쪽이 같거나 왼쪽에 있다.
						if(
						   (fStandard_Loop_Left > m_ListItemAreaData[Loop2].vScreen.x && fStandard_Loop_Left > m_ListItemAreaData[Loop2].vScreen.z) 
						|| (fStandard_Loop_Right < m_ListItemAreaData[Loop2].vScreen.x && fStandard_Loop_Right < m_ListItemAreaData[Loop2].vScreen.z)
						)
						{
							continue;
						}

						if(vBeforeScreen.w >= m_ListItemAreaData[Loop2].vScreen.y && m_ListItemAreaData[Loop].vScreen.w < m_ListItemAreaData[Loop2].vScreen.y)
						{
							bExist = true;
							// 인덱스1기준 x, y, z, w <= Index2기준 (x1, z2, z, w) 좌표
							m_ListItemAreaData[Loop].vScreen.w = m_ListItemAreaData[Loop2].vScreen.y;
						}
						else if(vBeforeScreen.y > m_ListItemAreaData[Loop2].vScreen.y && vBeforeScreen.w < m_ListItemAreaData[Loop2].vScreen.y)
						{
							bExist = true;
							// 인덱스1기준 x, y, z, w <= Index2기준 (x1, y1, z, w1) 좌표
							m_ListItemAreaData[Loop].vScreen.w = vBeforeScreen.w;
							break;
						}
						break;
					// 오른쪽을 기준으로 체크.
					case 3:
						// Index Loop의 좌측 상단 기준 y 
						fStandard_Loop_Top		= vBeforeScreen.y;
						// Index Loop의 좌측 하단 기준 w
						fStandard_Loop_Bottom	= vBeforeScreen.w;
						// 타겟의 상단 영역 또는 하단 영역이 비교대상의 y 또는 w에서 벗어남, Btn을 타겟으로 한다면, BtnRight >> Allow_Left_ScrollView_start, BtnBottom => Allow_Right_ScrollView_w 이면 아래 조건에 걸림.
						if(
						   (fStandard_Loop_Top < m_ListItemAreaData[Loop2].vScreen.y && fStandard_Loop_Top < m_ListItemAreaData[Loop2].vScreen.w) 
						|| (fStandard_Loop_Bottom > m_ListItemAreaData[Loop2].vScreen.y && fStandard_Loop_Bottom > m_ListItemAreaData[Loop2].vScreen.w)
						)
						{
							continue;
						}

						if(vBeforeScreen.z <= m_ListItemAreaData[Loop2].vScreen.x && m_ListItemAreaData[Loop].vScreen.z > m_ListItemAreaData[Loop2].vScreen.x)
						{
							bExist = true;
							// 인덱스1기준 변경.
							m_ListItemAreaData[Loop].vScreen.z	= m_ListItemAreaData[Loop2].vScreen.x; 
						}
						else if(vBeforeScreen.x > m_ListItemAreaData[Loop2].vScreen.x && vBeforeScreen.z < m_ListItemAreaData[Loop2].vScreen.x)
						{
							bExist = true;
							// 인덱스1기준 변경.
							m_ListItemAreaData[Loop].vScreen.z	= vBeforeScreen.z; 
							break;
						}
						break;
					}
				}

				// bExist is tracked per direction. Only a side with no matching neighbour falls
				// back to a screen edge.
				if(false == bExist)
				{
					switch(nDir)
					{
					// 위를 기준으로 체크.
					case 0:
						// 튜토리얼 백그라운드 영역 확장 (480 해상도 용)
						{
							// The top fallback only leaves 0 when the scaled screen height exceeds
							// 640. It then takes half of the excess, so 800 gives a top of 80.
							if (appConfig.GetAppliedScreen().y * UICamera.currentCamera.orthographicSize > 640f)
							{
								m_ListItemAreaData[Loop].vScreen.y = ((appConfig.GetAppliedScreen().y * UICamera.currentCamera.orthographicSize) - 640f) / 2;
							}
						}
						break;
					// 왼쪽을 기준으로 체크.
					case 1:
						// With no neighbour on the left, the left edge snaps to screen x 0.
						m_ListItemAreaData[Loop].vScreen.x = 0;
						break;
					// 아래을 기준으로 체크.
					case 2:
						// With no neighbour below, the bottom snaps to the full scaled screen
						// height.
						m_ListItemAreaData[Loop].vScreen.w = -(appConfig.GetAppliedScreen().y * UICamera.currentCamera.orthographicSize);
						break;
					// 오른쪽을 기준으로 체크.
					case 3:
						m_ListItemAreaData[Loop].vScreen.z = appConfig.GetAppliedScreen().x;
						break;
					}
				}
			}

			// 초기화.
			GameObject	gobInstant	= NGUITools.AddChild(gobPool, m_pBasicItem.gameObject);
			gobInstant.transform.localPosition	= Vector3.zero;
			
			TutorialItem	itemSpawn	= gobInstant.GetComponent<TutorialItem>();

			// 박스 설정.
			itemSpawn.SetYellowLineBox(m_ListItemAreaData[Loop].bBox, m_ListItemAreaData[Loop].vPos, m_ListItemAreaData[Loop].vSzie, m_ListItemAreaData[Loop].bBoxOffset);
			// 박스 설정.
			itemSpawn.SetData_Area(m_ListItemAreaData[Loop].bBack, true, m_ListItemAreaData[Loop].vPos, m_ListItemAreaData[Loop].vSzie, m_ListItemAreaData[Loop].vScreen);
			// Text
			if(true == m_ListItemAreaData[Loop].bText)
			{
				itemSpawn.SetData_Content(m_ListItemAreaData[Loop].arrowDirection, m_ListItemAreaData[Loop].vecArrowPosition, m_ListItemAreaData[Loop].strText, m_ListItemAreaData[Loop].nTextLen, m_ListItemAreaData[Loop].bArrow);
			}

			m_ItemList.Add(itemSpawn);
		}

		m_pBasicItem.gameObject.SetActive(false);
	}

	/// <summary>
	/// 스폰서 튜토리얼.
	/// </summary>
	/// <returns></returns>
	bool	SetTutorial_Sponsor(UIRenewalTutorialMgr.Tutorial_Step Step)
	{
		switch(Step)
		{
		// 스폰서 선택 안내.
		case UIRenewalTutorialMgr.Tutorial_Step.Sponsor_SponsorSelect:
			
			GameObject	gobSponsorSelect	= appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select);
			if(null == gobSponsorSelect)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select) == null");
				return	false;
			}
			
			SponsorSelect	pSponsorSelect	= gobSponsorSelect.GetComponent<SponsorSelect>();
			if(null == pSponsorSelect)
			{
				appLog.LogError("gobSponsorSelect.GetComponent<SponsorSelect>() 가 없음.");
				return	false;
			}

			// 데이터 설정완료. nGetWork 초기화
			UIRenewalTutorialMgr.Instance.NextTutorialStep	= UIRenewalTutorialMgr.Tutorial_Step.None;
			// Clears the pending next step so the manager does not advance on its own.
			gobBox.GetComponent<SendMessage>().enumMesageType	= global::SendMessage.eSendMessageType.None;
			gobBox.SetActive(false);
			gobBG.SetActive(true);
			
			// 타겟을 설정해준다.
			for(int Loop = 0; Loop < pSponsorSelect.m_pSponsorSelectList.gobSponsorList2.transform.childCount; ++Loop)
			{
				// drop 만 있는 col_item은 건너뛴다.
				if(pSponsorSelect.m_pSponsorSelectList.gobSponsorList2.transform.GetChild(Loop).gameObject.name == "col_Drag")
				{
					continue;
				}

				SponsorItem	pTargetSponsorItem	= pSponsorSelect.m_pSponsorSelectList.gobSponsorList2.transform.GetChild(Loop).GetComponent<SponsorItem>();
				hdSponsorSponsor	hdSponsorSponsor	= (hdSponsorSponsor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Sponsor_Sponsor, pTargetSponsorItem.m_SponsorIndex);

				if(null == hdSponsorSponsor)
				{
					appLog.LogError("hdSponsorSponsor(" + pTargetSponsorItem.m_SponsorIndex + ")가 없습니다.");
				}
				else if(0 != hdSponsorSponsor.m_byTutorial)
				{
					//==========
					// 테두리 타겟 설정.
					//==========
					
					// 설정할 데이터 초기화.
					TutorialAreaData	sponsorAreaData	= new TutorialAreaData();
					
					// m_pBasicItem.GetComponent<TutorialItem>().gob_Target => 스크롤뷰 최상위 대상인 UIScrollView만 잡는다.
					
					// 엄청난 대 참사. 이상하게 판단하는 부분이 생김.
					// 스폰서 구단 선택이 아닌, 스폰서 선택 화면에서 쓰는 튜토리얼에서.
					// tutorial item 에 상속받은 스크롤뷰에 스크롤하면 위치가 안맞는 문제 발생함.
					// 자, 방법1) tutorial item.cs 에서 스크롤뷰에 있는 경우는 탐색 안 하도록 제외한다(근데 다른 위험 발생 가능성 있음. 원본 손상.)
					// 방법 2) 원본은 보존하고 pool 에 있는 복제 객체에 가서 새로운 작업을 한다.
					
					// 1) 테두리 타겟은 UIScrollView 밑에 오브젝트만 기록하고 아래 테두리 처리 작업.
					// 원본 데이터가 있는 객체에서 그대로 잡아서 들어온다. 타겟팅 처리 좌표 적용 하도록 제공
					m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position	=	pSponsorSelect.m_pSponsorSelectList.gobSponsorList2.transform.GetChild(Loop).gameObject.transform.position;
					sponsorAreaData.vPos														=	m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
					sponsorAreaData.vPos.z														= 0.0f;
					
					// 복제한 o에서 작업.
					Vector3	vecSize	= pSponsorSelect.m_pSponsorSelectList.gobSponsorList2.transform.GetChild(Loop).gameObject.GetComponent<SponsorItem>().gobBgBox.transform.localScale;
					// Enlarges the outline by 7% so it surrounds the item, so 200 becomes 214.
					vecSize.x *= 1.07f;
					vecSize.y *= 1.07f;
					sponsorAreaData.vSzie	= vecSize;
					// vPos and vSzie are final before this call, and AllTargetAreaSet later reads
					// vScreen as this area's rectangle.
					sponsorAreaData.AreaScreenInit();
					
					//==========
					// 튜토리얼 화면 배치 작업.
					//==========
					// multi line	여러개 문자 넣을거면 이런식으로 걸어야함.
					sponsorAreaData.strText			= string.Concat("[FFE400]", "$KeyString:UI_Sponsor_tutorial_1", "\n", "[FFFFFF]", "$KeyString:UI_Sponsor_tutorial_2");
					sponsorAreaData.arrowDirection	= UIWidget.Pivot.Left;
					sponsorAreaData.vecArrowPosition	= sponsorAreaData.vPos;
					// The arrow sits at the box's right edge, one fifth of the height below its
					// centre. A 300x100 box moves it +150 in x and -20 in y.
					sponsorAreaData.vecArrowPosition.x += sponsorAreaData.vSzie.x / 2;
					sponsorAreaData.vecArrowPosition.y -= sponsorAreaData.vSzie.y / 5;
					sponsorAreaData.nTextLen			= 0;
					
					// 적용하지 않은 TutorialItem 스크롤뷰 좌표 내에 타게팅 영역 yp + h를 넘어서는 경우의 화면 설정 버그 때문에 여기서는 적용 안한다.
					// 어떤 이유인지 확인되지는 않았지만 스폰서 선택 화면에서 튜토리얼 강조 박스 크기 계산이 잘못 되는 문제로 배경 해제함.
					{
						m_ListItemAreaData.Add(sponsorAreaData);
					}
					
					// 최초에 들어온 객체 내용만 처리 하고 빠져나간다.
					AllTargetAreaSet();

					break;
				}
			}
			
			return	true;
		// 스폰서 클릭 안내.
		case UIRenewalTutorialMgr.Tutorial_Step.Sponsor_MissionSelect:
			
			GameObject	gobSponsorSelect_2	= appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select);
			if(null == gobSponsorSelect_2)
			{
				appLog.LogError("appUIMgr.Instance.GetUI(eUIType.SponsorMission_Select) == null");
				return	false;
			}
			
			SponsorSelect	pSponsorSelect_2	= gobSponsorSelect_2.GetComponent<SponsorSelect>();
			if(null == pSponsorSelect_2)
			{
				appLog.LogError("gobSponsorSelect.GetComponent<SponsorSelect>() 가 없음.");
				return	false;
			}

			// 데이터 설정완료. nGetWork 초기화
			UIRenewalTutorialMgr.Instance.NextTutorialStep	= UIRenewalTutorialMgr.Tutorial_Step.None;
			gobBox.SetActive(false);
			gobBG.SetActive(true);

			// 버그 해결용 탈옥.
			if(0 >= pSponsorSelect_2.m_pSponsorMissionSelectList.m_SponsorMissionSelectItemList.Count)
			{
				return	false;
			}
			
			// v2는 스폰서에서 현재 왼쪽에 있는 스폰서 리스트의 첫번째 아이템만 잠근다(v2는 슬라이딩이 있어서 그러함. 그래서 gobSponsorMissionList 에 0번째 객체에 대한 mission의 0번째 박스만 강조됨)
			// 미션 툴팁 처리.
			TutorialAreaData	targetAreaData	= new TutorialAreaData();

			Vector3	vecMissionSelectSize	= pSponsorSelect_2.m_pSponsorMissionSelectList.m_SponsorMissionSelectItemList[0].MissionList[0].GetObject(0).GetComponent<BoxCollider>().size;
			// The width is widened to four collider widths plus 5, so 100 becomes 405.
			vecMissionSelectSize.x	= vecMissionSelectSize.x * 4.0f + 5.0f;
			// 수정한 사이즈 지정.
			targetAreaData.vSzie	= vecMissionSelectSize;
			
			// 타겟의 스케일은 이상하지만 여기는 따로 처리 안해준다.
			// 기본 스케일에 맞춰서 설정한다.
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position	= pSponsorSelect_2.m_pSponsorMissionSelectList.m_SponsorMissionSelectItemList[0].MissionList[0].gameObject.transform.position;
			targetAreaData.vPos															= m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			targetAreaData.vPos.z														= 0.0f;

			// 처리한 대상 현 y를 높이 절반 만큼 줄이고.
			targetAreaData.vPos.x	+= targetAreaData.vSzie.x / 2;
			targetAreaData.vPos.y	-= targetAreaData.vSzie.y / 2;

			// 테두리 선택 사각형들의 전체 스크린을 이 테두리 설정및 타겟의 로컬 기준 한 지역의 좌표사이즈.
			targetAreaData.AreaScreenInit();

			targetAreaData.strText			= string.Concat("[FFE400]", "$KeyString:UI_Sponsor_tutorial_3", "\n", "$KeyString:UI_Sponsor_tutorial_8");
			targetAreaData.arrowDirection	= UIWidget.Pivot.TopLeft;
			targetAreaData.vecArrowPosition	= m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			targetAreaData.vecArrowPosition.z = 0.0f;
			// The arrow is placed a tenth of the width right and one full height below the
			// target's position.
			targetAreaData.vecArrowPosition.x	+= targetAreaData.vSzie.x / 10;
			targetAreaData.vecArrowPosition.y	-= targetAreaData.vSzie.y;
			targetAreaData.nTextLen			= 0;
			m_ListItemAreaData.Add(targetAreaData);
			
			// A fresh instance is needed here, otherwise the mission area already in the list
			// would be overwritten.
			targetAreaData	= new TutorialAreaData();
			Vector3	btnSize	= pSponsorSelect_2.btnContract.gameObject.GetComponent<BoxCollider>().size;
			// 수정한 사이즈 지정.
			targetAreaData.vSzie	= btnSize;
			// 미리 테두리 적당히 늘려준다.
			targetAreaData.vSzie.x	+= 5.0f;
			targetAreaData.vSzie.y	+= 5.0f;

			// 타겟의 스케일은 이상하지만 여기는 따로 처리 안해준다.
			// 기본 스케일에 맞춰서 설정한다.
			m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.position	= pSponsorSelect_2.btnContract.gameObject.transform.position;
			targetAreaData.vPos															= m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			targetAreaData.vPos.z														= 0.0f;
			
			// 처리한 대상 현 y를 높이 절반 만큼 줄이고.
			targetAreaData.vPos.x	+= targetAreaData.vSzie.x / 2;
			targetAreaData.vPos.y	-= targetAreaData.vSzie.y / 2;
			
			// 테두리 선택 사각형들의 전체 스크린을 이 테두리 설정및 타겟의 로컬 기준 한 지역의 좌표사이즈.
			targetAreaData.AreaScreenInit();
			
			//==========
			// 타게팅 영역.
			//==========
			m_ListItemAreaData.Add(targetAreaData);

			// Tourtial
			targetAreaData.strText			= string.Concat("[FFE400]", "$KeyString:UI_Sponsor_tutorial_4", "\n", "[FFFFFF]", "$KeyString:UI_Sponsor_tutorial_5");
			targetAreaData.arrowDirection	= UIWidget.Pivot.BottomRight;
			targetAreaData.vecArrowPosition	= m_pBasicItem.GetComponent<TutorialItem>().gob_TargetPos.transform.localPosition;
			targetAreaData.vecArrowPosition.z = 0.0f;
			// The arrow sits a fifth of the width right and a third of the height above the
			// contract button's position.
			targetAreaData.vecArrowPosition.x += targetAreaData.vSzie.x / 5;
			targetAreaData.vecArrowPosition.y += targetAreaData.vSzie.y / 3;
			targetAreaData.nTextLen			= 0;

			// 최초에 들어온 객체 내용만 처리 하고 빠져나간다.
			AllTargetAreaSet();

			return	true;
		// 튜토리얼 완료
		case UIRenewalTutorialMgr.Tutorial_Step.Sponsor_Max:
			// The completed step hides the box and background and turns off box messages.
			gobBox.GetComponent<SendMessage>().enumMesageType	= global::SendMessage.eSendMessageType.None;
			gobBox.SetActive(false);
			gobBG.SetActive(false);
			
			return	true;
		}

		// Any other sponsor step reports failure.
		return	false;
	}
}
