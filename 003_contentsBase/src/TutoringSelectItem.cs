using UnityEngine;
using utilCommon;

public class TutoringSelectItem : MonoBehaviour {
	public enum eCardType
	{
		None = 0,
		Target,					//대상
		Material,				//재료		
	}

    public eCardType m_eCardType;
    public GameObject gobCard;
	public SimpleInfo m_pPlayCard;
	
	public contentsBase.T_stPlayerInfo m_PlayerInfo;		//재료일 경우 카드 정보가 필요함
	public GameObject gobBottomItem;
	public GameObject gobTutoringEffect;
	public UISprite sprTutoringEffect;
	public UISprite sprTutoringMoveEffect;
	public bool IsCardClick;
	public bool IsDelect;		//삭제된 카드 여부
	public Vector3 vecOriPosition = new Vector3();
	public GameObject gobSamePlayer;		//같은 선수 아이콘
	public GameObject gobMax;				//강화 개수 초과 후보 아이콘
	void OnClick()
	{
		CardClick();
	}
	void CardClick()
	{
		GameObject gobTutoring = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.Tutoring);

		//카드 대상이 클릭했다면 리턴
		if(m_eCardType == eCardType.Target)
		{
			gobTutoring.GetComponent<TutoringUI>().RemoveAllCard();
			return;
		}

		//재료 선수 클릭일 경우				
		if (!IsCardClick)		//클릭
		{
			SetCardDepth(!IsCardClick);
			return;
		}
		else					//취소
		{
			// An unchecked card drops back to its original position and loses any pending removal
			// mark.
			if(!gameObject.GetComponent<UICheckbox>().isChecked)
			{
				SetCardDepth(!IsCardClick);
				IsDelect =false;
			}
			else
			{
				// A z of -100 keeps the card drawn above the others while it stays checked.
				gameObject.transform.localPosition = new Vector3(vecOriPosition.x,vecOriPosition.y,-100);
				if(IsDelect)
				{
					if(null != gobTutoring)
					{
						gobTutoring.GetComponent<TutoringUI>().RemoveMaterialCard(m_PlayerInfo);
					}
				}
				
				// The first tap on a checked, lifted card only marks it here; the next tap on it
				// removes it from the materials.
				IsDelect = true;
			}
		}
	}

	///<summary>
	///SetCardDepth
	///카드를 선택시 다른 카드위에 표시 되도록
	///</summary>
	///<Param name = "bIsUpDown">위로 올릴지 아래로 내릴지 여부 bIsUpDown 트루면 위로 올린다</Param>
    public void SetCardDepth(bool bIsUpDown = false)
	{
		IsCardClick = bIsUpDown;
		if(IsCardClick)
		{
			if(!transform.GetComponent<UICheckbox>().isChecked)
			{
				gameObject.GetComponent<UICheckbox>().isChecked = true;
				// Only an unchecked card is lifted and checked, so a card already checked keeps
				// its current position.
				this.gameObject.transform.localPosition = new Vector3(vecOriPosition.x,vecOriPosition.y,-100);
			}
		}
		else
		{
			IsCardClick = !bIsUpDown;
			// This restores the full original position, including z.
			this.gameObject.transform.localPosition = new Vector3(vecOriPosition.x,vecOriPosition.y,vecOriPosition.z);
		}
	}
}
