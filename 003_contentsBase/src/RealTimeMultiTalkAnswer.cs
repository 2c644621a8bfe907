/*
 * Shows a two-choice answer bubble in a multi-talk conversation. SetData fills the base talk data
 * and both answer labels, then resizeImg sizes each answer's background and collider to its
 * label's line count, stacks answer B under answer A, and grows the outer background and this
 * object's collider to fit. SetAnswerRecv points both answer buttons' SendMessage components at a
 * receiver, and SetToDone later highlights the chosen answer, hides the other and shows that
 * answer's emoticon. Start plays the base animation and advances the tutorial when it is waiting
 * on an interview step.
 */
using UnityEngine;
using appCommon;

public class RealTimeMultiTalkAnswer : RealTimeMultiTalkBase
{
	/// <summary>
	/// Emoticons kept from SetData so that SetToDone can show the one matching the chosen answer;
	/// both are empty until SetData runs.
	/// </summary>
	private string m_strEmoticonA = string.Empty;
	private string m_strEmoticonB = string.Empty;

	public UILabel comAnswerALabel;
	public GameObject gobAnswerA;
	public GameObject gobAnswerA_BG;
	
	public UILabel comAnswerBLabel;
	public GameObject gobAnswerB;
	public GameObject gobAnswerB_BG;

	public GameObject gobAnswerBaseBG;

	/// <summary>
	/// Vertical gap left between the bottom of answer A's collider and the top of answer B.
	/// </summary>
	float fAnswerFreeHeight = 9f;
	/// <summary>
	/// Extra height added to the two answer backgrounds to size the outer background; fBGCellHeight
	/// is added on top of that for this object's collider.
	/// </summary>
	float fBGFreeHeight = 43f;
	float fBGCellHeight = 15f;

	string strSelectSpriteName = "Answer_Bg_Over";

	public void SetToDone(bool IsAnswerA)
	{
		if (IsAnswerA)
		{
			SetEmoticon(m_strEmoticonA);
			gobAnswerA_BG.GetComponent<UISlicedSprite>().spriteName = strSelectSpriteName;
			gobAnswerB.SetActive(false);			
		}
		else
		{
			SetEmoticon(m_strEmoticonB);
			gobAnswerB_BG.GetComponent<UISlicedSprite>().spriteName = strSelectSpriteName;
			gobAnswerA.SetActive(false);
		}
	}

	public void SetAnswerRecv(GameObject gob)
	{
		gobAnswerA.GetComponent<SendMessage>().gobEventTarget = gob;
		gobAnswerB.GetComponent<SendMessage>().gobEventTarget = gob;
	}
	
	public void SetData(string strMessageA , string strMessageB , string strSpriteName , string strEmoticonA, string strEmoticonB, string strPlayerName)
	{
		m_strEmoticonA = strEmoticonA;
		m_strEmoticonB = strEmoticonB;
		// The emoticon slot of the base data is left empty here; an answer's emoticon is set only
		// when that answer is chosen.
		SetBaseData(strSpriteName , string.Empty, strPlayerName);
		appLog.Log(gameObject.name + " : RealTimeMultiTalkItem 초기화파일");
		comAnswerALabel.text = strMessageA;
		comAnswerBLabel.text = strMessageB;
		// Resizing runs after the label texts are set, so relativeSize reflects the new line
		// counts.
		resizeImg();
	}

	/// <summary>
	/// Sets the sprite height to (lines + 1) times the label scale, or to 2 lines' worth when the
	/// label has minLine lines or fewer. It then gives the collider that height and moves its
	/// centre down by half, so the box hangs below its top edge. Example: 3 lines at label scale 20
	/// gives a height of 80 and a centre at y -40.
	/// </summary>
	public void resizeFontWithImg(GameObject gobCollider, GameObject gobSprite, UILabel comLabel ,int minLine)
	{
		Vector3 vcSpriteScale = new Vector3();
		vcSpriteScale = gobSprite.transform.localScale;
		if(comLabel.relativeSize.y <= minLine)
		{
			vcSpriteScale.y = 2f * comLabel.transform.localScale.y;
		}
		else
		{
			vcSpriteScale.y = (comLabel.relativeSize.y + 1f) * comLabel.transform.localScale.y;
		}
		
		gobSprite.transform.localScale = vcSpriteScale;
		
		Vector3 vcColliderSize = new Vector3();
		vcColliderSize = gobCollider.GetComponent<BoxCollider>().size;
		vcColliderSize.y = vcSpriteScale.y;
		gobCollider.GetComponent<BoxCollider>().size = vcColliderSize;

		Vector3 vcColliderCenter = new Vector3();
		vcColliderCenter = gobCollider.GetComponent<BoxCollider>().center;
		vcColliderCenter.y = -vcColliderSize.y/2f;
		gobCollider.GetComponent<BoxCollider>().center = vcColliderCenter;
	}
	
	public void resizeBG()
	{
		float fLabelLines = comAnswerALabel.relativeSize.y + comAnswerBLabel.relativeSize.y;
		Vector3 vcBGScale = new Vector3();
		vcBGScale = gobAnswerBaseBG.transform.localScale;
		if(fLabelLines <= 2)
		{
			vcBGScale.y = gobAnswerA_BG.transform.localScale.y + gobAnswerB_BG.transform.localScale.y + fBGFreeHeight;
			
		}
		else
		{
			vcBGScale.y = gobAnswerA_BG.transform.localScale.y + gobAnswerB_BG.transform.localScale.y + fBGFreeHeight;
		}
		
		gobAnswerBaseBG.transform.localScale = vcBGScale;
		
		Vector3 vcColliderSize = new Vector3();
		vcColliderSize = gameObject.GetComponent<BoxCollider>().size;
		// The collider covers the outer background plus fBGCellHeight. Example: answer backgrounds
		// of 40 and 60 give 40 + 60 + 43 = 143, then a collider height of 158 centred at y -79.
		vcColliderSize.y = vcBGScale.y + fBGCellHeight;
		gameObject.GetComponent<BoxCollider>().size = vcColliderSize;
		
		Vector3 vcColliderCenter = new Vector3();
		vcColliderCenter = gameObject.GetComponent<BoxCollider>().center;
		vcColliderCenter.y = -vcColliderSize.y/2f;
		gameObject.GetComponent<BoxCollider>().center = vcColliderCenter;
	}

	public void resizeImg()
	{
		resizeFontWithImg(gobAnswerA , gobAnswerA_BG , comAnswerALabel , 1);
		resizeFontWithImg(gobAnswerB , gobAnswerB_BG , comAnswerBLabel , 1);
		Vector3 vcAnswerBPos = gobAnswerB.transform.localPosition;
		// Answer B's top goes below answer A's collider, which resizeFontWithImg has just sized,
		// plus fAnswerFreeHeight. resizeBG must come last because it reads both background
		// heights.
		vcAnswerBPos.y = gobAnswerA.transform.localPosition.y - gobAnswerA.GetComponent<BoxCollider>().size.y - fAnswerFreeHeight;
		gobAnswerB.transform.localPosition = vcAnswerBPos;
		resizeBG();
	}
	
	void Start()
	{
		SetAnimation();

		// For the tutorial sponsor only, if the previous tutorial step is one of the three
		// interview click-induce steps, the tutorial moves to its next step when this item starts.
		if(utilCommon.utilSingleTon<SponsorMgr>.Instance.IsTutorialSponsor(utilCommon.utilSingleTon<SponsorMgr>.Instance.m_usMySponsor))
		{
			if(utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep == UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Interview ||
			   utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep == UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Talk_1 ||
			   utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.PrevTutorialStep == UIRenewalTutorialMgr.Tutorial_Step.Interview_ClickInduce_Talk_2)
			{
				utilCommon.utilSingleTon<UIRenewalTutorialMgr>.Instance.TutorialNextStep();
			}
		}
	}
}
