/*
 * Controls one selectable player card in the multi-player trade screen. The first click raises and
 * checks the card. Later clicks either lower it again or, once it is marked, remove its player
 * from the trade UI. vecOriPosition must be set to the card's resting position before use, because
 * every raise and lower is rebuilt from it. A separate clip animation slides the card's line
 * graphic, driven by a UIDirection that calls CardLineMove with elapsed time.
 */
using UnityEngine;
using utilCommon;
using appCommon;
using contentsBase;
using netCommon;
using appMgr;

public class MultiSelectCardItem : MonoBehaviour
{
    //카드 oriPosition
    public Vector3 vecOriPosition = new Vector3();
    public SimpleInfo m_pPlayCard;
    public T_stPlayerInfo m_PlayerInfo;
    public GameObject gobCardLine;
    public GameObject gobBottomItem;

    public bool IsCardClick;
    public bool IsDelect;

    // 카드라인 애니메이션
    void CardLineAni()
    {
        // The grade label follows the trade UI's isCardAni flag. This happens only when the trade
        // UI is open, holds more than one card and this card is checked.
        GameObject uiObj = appUIMgr.Instance.GetUI(eUIType.MultiPlayerTrade);
        if (null != uiObj)
        {
            MultiPlayerTradeUI multiply = uiObj.GetComponent<MultiPlayerTradeUI>();
            if (1 < multiply.gobGridCard.transform.childCount)
            {
                if (base.gameObject.GetComponent<UICheckbox>().isChecked)
                {
                    if (!multiply.isCardAni)
                    {
                        uiObj.GetComponent<MultiPlayerTradeUI>().SetGradelbl(false);
                    }
                    else
                    {
                        uiObj.GetComponent<MultiPlayerTradeUI>().SetGradelbl(true);
                    }
                }
            }
        }

        gobCardLine.GetComponent<UIPanel>().clipRange = new Vector4(-15.2f, 30.0f, 300.0f, 60.0f);
        gobCardLine.GetComponent<UIDirection>().Speed = 1.5f;
        gobCardLine.GetComponent<UIDirection>().Reset();
        // Reset then installs CardLineMove as the per-update callback, so the clip animation
        // restarts from y = 30.
        gobCardLine.GetComponent<UIDirection>().DirectionUpdate = CardLineMove;
    }

    // 카드라인 무브
    void CardLineMove(float fTime)
    {
        // Time is clamped at 1. The clip's y value lerps from 30 to -300, so fTime 0.5 gives -135.
        // At 1 the final rectangle is pinned and the UIDirection is cleared so the motion stops.
        if (fTime >= 1.0f)
            fTime = 1.0f;

        gobCardLine.GetComponent<UIPanel>().clipRange
                = new Vector4(-15.2f, Mathf.Lerp(30.0f, -300.0f, fTime), 300.0f, 60.0f);

        if (fTime == 1.0f)
        {
            gobCardLine.GetComponent<UIPanel>().clipRange = new Vector4(-15.2f, -300.0f, 300.0f, 60.0f);
            gobCardLine.GetComponent<UIDirection>().Speed = 1.5f;
            gobCardLine.GetComponent<UIDirection>().Clear();
        }
    }

    //카드아이템 클릭시
    void OnClick()
    {
        CardClick();

    }

    //카드 클릭했을때
    void CardClick()
    {
        // After the first call, IsCardClick stays true, because the lowering branch of
        // SetCardDepth sets it back to true. Every later click therefore takes the second branch.
        if(!IsCardClick)
        {
            SetCardDepth(!IsCardClick);
        }
        else
        {
            GameObject trade = appUIMgr.Instance.GetUI(eUIType.MultiPlayerTrade);

            // An unchecked card is lowered, its delete mark is cleared and its scale tween is
            // started.
            if (!base.gameObject.GetComponent<UICheckbox>().isChecked)
            {
                SetCardDepth(!IsCardClick);
                IsDelect = false;
                base.gameObject.GetComponent<TweenScale>().enabled = true;                
            }
            else
            {
                // A checked card stays raised at z -100. The first such click only marks it with
                // IsDelect, and the next one removes its player from the trade UI.
                base.gameObject.transform.localPosition = new Vector3(vecOriPosition.x, vecOriPosition.y, -100.0f);

                if (IsDelect)
                {
                    if (null != trade)
                    {
                        trade.GetComponent<MultiPlayerTradeUI>().RemoveTradeCard(m_PlayerInfo);
                    }

                    if (!IsDelect)
                    {
                        IsDelect = true;
                    }
                }

                IsDelect = true;
            }
        }        
    }

    //카드 디스플레이
    public void SetCardDepth(bool bIsUpDown = false)
    {
        // Raising checks the card and moves it to z -100, but only if it was not already checked.
        // Lowering restores the full original position, including z.
        IsCardClick = bIsUpDown;
        if (IsCardClick)//올라옴( 아래 -> 위)
        {
            if (!transform.GetComponent<UICheckbox>().isChecked)
            {
                base.gameObject.GetComponent<UICheckbox>().isChecked = true;                
                base.gameObject.transform.localPosition = new Vector3(vecOriPosition.x, vecOriPosition.y, -100.0f);
            }
        }
        else//내려옴 ( 위->아래)
        {
            IsCardClick = !bIsUpDown;
            
            base.gameObject.transform.localPosition = new Vector3(vecOriPosition.x, vecOriPosition.y, vecOriPosition.z);
        }
    }
}
