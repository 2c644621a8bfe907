/*
 * Keeps a horizontally scrolling row of shootout result slots, created in batches of five by
 * cloning a template item under m_gobListRoot. m_iCurrentUseCount is both the number of filled
 * slots and the index of the next one. AddItem creates a new batch when every slot is used, and
 * DelItem clears the last filled slot. Whenever filling or emptying crosses a batch boundary, a
 * SpringPanel on the list root's parent scrolls to the current batch.
 */
using UnityEngine;

public class MatchUIShootOutStateList : MonoBehaviour 
{
    public MatchUIShootOutListItem m_gobBasicItem;
    public GameObject m_gobListRoot;
    public int m_iCurrentUseCount;
    
    private const int con_iBasicItemCount = 5;

    /// <summary>
    /// Horizontal spacing between slots, also used as the scroll step.
    /// </summary>
    private float const_fStepX = 61;
    
	// Use this for initialization
	void Start () 
    {
        SetData();
	}

    /// <summary>
    /// Appends five empty, hidden slots, but only when every existing slot is used; with no
    /// children and a count of 0, this creates the first batch.
    /// </summary>
    public void SetData()
    {
		float extendHorizontalAspect = utilCommon.utilSingleTon<appConfigScreen>.Instance.GetAppliedAspectRatio() / 1.5f;
        // 이미 아이템이 전부 차 있을 경우에는 스킵~
        if (m_iCurrentUseCount < m_gobListRoot.transform.childCount)
            return;

        for (int i = 0; i < con_iBasicItemCount; ++i)
        {
            GameObject gobItem = m_gobBasicItem.gameObject;
            GameObject item = NGUITools.AddChild(m_gobListRoot, gobItem );
            item.layer = gobItem.layer;
            // The batch start index is (count+1)/5*5 in integer division. At count 0 the slots sit
            // at x 5, 66, 127, 188 and 249; at count 5 the next batch starts at 5+5*61 = 310.
            item.transform.localPosition = new Vector3(5 +((m_iCurrentUseCount + 1) / con_iBasicItemCount * con_iBasicItemCount + i) * const_fStepX , -35 , 0);
            item.GetComponent<MatchUIShootOutListItem>().SetData(false, false);
            item.SetActive(true);
        }
        // 이전 정보가 있을 경우에...
        if (m_iCurrentUseCount <= 0)
            return;
    }

    public void Clear()
    {
         Transform trListRoot = m_gobListRoot.transform;

        // Slots are blanked but kept, so later results reuse them.
        for (int i = 0; i < trListRoot.childCount;  ++i )
        {
            m_gobListRoot.transform.GetChild(i).GetComponent<MatchUIShootOutListItem>().SetData(false, false);
        }
        m_iCurrentUseCount = 0;
    }
    public void AddItem( bool bGoal )
    {
        if (m_iCurrentUseCount >= m_gobListRoot.transform.childCount)
            SetData();

        if (m_iCurrentUseCount < m_gobListRoot.transform.childCount)
        {
            m_gobListRoot.transform.GetChild(m_iCurrentUseCount).GetComponent<MatchUIShootOutListItem>().SetData(bGoal, true);

            // A result landing at index 0, 5, 10 and so on starts a batch, and the panel scrolls
            // 61 per slot; index 5 targets x -305.
            if (m_iCurrentUseCount % con_iBasicItemCount == 0)
            {
                SpringPanel spring = m_gobListRoot.transform.parent.GetComponent<SpringPanel>();
                // The component is added the first time the parent lacks one.
                if (false == spring)
                    spring = m_gobListRoot.transform.parent.gameObject.AddComponent<SpringPanel>();
            
                spring.target = new Vector3(-const_fStepX * m_iCurrentUseCount, 0, -1);
                spring.enabled = true;
            }
            ++m_iCurrentUseCount;    
        }
    }

    public void DelItem()
    {
        //------------------------
        // 에러 자리
        // 끝까지 계속 DEL를 눌렀을 때 문제가 생김... 몇개를 뛰어넘어 지움..
        // (원인이 꼭 이것인지는 잘 모르겠음) 
        if (m_iCurrentUseCount > m_gobListRoot.transform.childCount)
        {
             appLog.LogError(string.Format("MatchUIShootOutStateList.DelItem - m_iCurrentUseCount {0} >= childCount {1} error!! ", m_iCurrentUseCount , m_gobListRoot.transform.childCount) );
            return;
        }
		//------------------------

        if (m_iCurrentUseCount <= 0)
            return;

        --m_iCurrentUseCount;

        // Emptying back to a batch boundary scrolls to the previous batch; going from 6 to 5, the
        // target is -61*(5-5) = 0.
        if (m_iCurrentUseCount > 0 && m_iCurrentUseCount % con_iBasicItemCount == 0)
        {
            SpringPanel spring = m_gobListRoot.transform.parent.GetComponent<SpringPanel>();
            if (false == spring)
                spring = m_gobListRoot.transform.parent.gameObject.AddComponent<SpringPanel>();

            spring.target = new Vector3(-const_fStepX * (m_iCurrentUseCount - con_iBasicItemCount ) , 0, -1);
            spring.enabled = true;
            
        }
        // The decremented count is the index of the last filled slot.
        m_gobListRoot.transform.GetChild(m_iCurrentUseCount).GetComponent<MatchUIShootOutListItem>().Clear();
    }

    /// <summary>
    /// Counts slots that report a goal; cleared or hidden slots count as misses.
    /// </summary>
    public int CountGoal()
    {
        int iRet = 0;
        for (int i = 0; i < m_gobListRoot.transform.childCount; ++i)
        {
            if (m_gobListRoot.transform.GetChild(i).GetComponent<MatchUIShootOutListItem>().IsGoal())
                iRet++;
        }
        return iRet;
    }
}
