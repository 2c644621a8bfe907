/*
 * Holds a strip of star cover sprites and a total cover; UITrialCardAnimation shows, counts and
 * fades them during WhiteDisappear.
 */
using UnityEngine;
using System.Collections.Generic;
public class UITrialCardAnimation_TenStarCover : MonoBehaviour
{
    public List< UISprite > m_listStarCover;
    public UISprite m_sprTotalCover;

    // Use this for initialization
    void Awake()
    {
        MakeStar();
    }

    public void SetActiveTenStars(bool bActive)
    {
        for (int i = 0; i < m_listStarCover.Count; ++i)
        {
            m_listStarCover[i].gameObject.SetActive(bActive);
        }
    }

    public void SetAlphaTenStars(float fAlpha)
    {
        for (int i = 0; i < m_listStarCover.Count; ++i)
        {
            m_listStarCover[i].alpha = fAlpha;
        }
    }

    /// <summary>
    /// Shows the first iNumStar covers and hides the rest; 0 or less hides all, and a count above
    /// the list size shows all.
    /// </summary>
    public void SetNumStars(int iNumStar)
    {
        for (int i = 0; i < m_listStarCover.Count; ++i)
        {
            if (i >= iNumStar)
            {
                m_listStarCover[i].gameObject.SetActive(false);
            }
            else
            {
                m_listStarCover[i].gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Clones the first cover once on Awake and places it after the others at x = Count × the first
    /// cover's x scale, e.g. nine covers of scale 20 put it at 180, then widens the total cover by
    /// 22. An empty list leaves everything unchanged.
    /// </summary>
    void MakeStar()
    {
        if(m_listStarCover.Count <= 0)
        {
            return;
        }
        
        GameObject obj = NGUITools.AddChild(gameObject, m_listStarCover[0].gameObject);
        obj.name = "spr_StarCoverA1";
        obj.transform.localPosition = new Vector3(m_listStarCover.Count * m_listStarCover[0].transform.localScale.x, 0, 0);
        obj.transform.localScale = m_listStarCover[0].transform.localScale;
        m_listStarCover.Add(obj.GetComponent< UISprite >());
        m_sprTotalCover.transform.localScale = new Vector3(m_sprTotalCover.transform.localScale.x + 22, m_sprTotalCover.transform.localScale.y, m_sprTotalCover.transform.localScale.z);
    }
}
