/*
 * Shows a player's state icons by filling the sprites of listComStateSprite in order from index 0,
 * with index as the next free slot. AddState and AddSatisfactionState each take one slot, and once
 * all slots are used they drop the state and write a log entry. Reset hides the sprites and the
 * yellow card count and starts again from slot 0.
 */
using UnityEngine;

public class PlayerState : MonoBehaviour {
    public enum PlayerStateType
    {
        None = 0,
        WarningYellow,
        WarningRed,
        RedCard,
        YellowCard,
        Injury,
        SatisfactionGood,
		TransferMarketRegist,
    }

    public UISprite[] listComStateSprite ;
	public UILabel m_ulYellowCardCount = null;

    /// <summary>
    /// Number of sprites filled so far, which is also the index of the next one to fill.
    /// </summary>
    private int index = 0 ;
    private Vector3 m_vStartPos = Vector3.zero;
    public void Reset()
    {
        // With no slot filled there is nothing to hide.
        if (index == 0)
            return;

        index = 0 ;
        for (int i = 0; i < listComStateSprite.Length; ++i)
        {
            listComStateSprite[i].gameObject.SetActive(false);
        }

		m_ulYellowCardCount.gameObject.SetActive(false);
    }

    public void AddSatisfactionState(int nSatisfaction)
    {
        if (listComStateSprite.Length <= index)
        {
            appLog.Log("더이상 상태를 표시할 공간이 없습니다.");
            return;
        }

        listComStateSprite[index].spriteName = UIDefineInfo.GetSatisfactionGrade(nSatisfaction).m_strEmotion;
        listComStateSprite[index].gameObject.SetActive(true);
        index++;
    }

    public void AddState ( PlayerStateType type, int nYellowCardCount = 0 )
    {
		appLog.Log("AddState : " + type + " " + nYellowCardCount);
        if (listComStateSprite.Length <= index)
        {
            appLog.Log("더이상 상태를 표시할 공간이 없습니다.");
            return;
        }

        string strSpriteName = UIDefineInfo.GetPlayerStateImgString(type) ;
        listComStateSprite[index].spriteName = strSpriteName ;
        listComStateSprite[index].gameObject.SetActive(true);
		
		// For a yellow card, the count label is shown and placed 17 units to the right of that
		// card's sprite on x, keeping its own y and z.
		if( PlayerState.PlayerStateType.YellowCard == type )
		{
			m_ulYellowCardCount.gameObject.SetActive(true);
			m_ulYellowCardCount.text = nYellowCardCount.ToString();
			
			Vector3 vPos = m_ulYellowCardCount.transform.localPosition;
			vPos.x = listComStateSprite[index].transform.localPosition.x + 17 ;
			m_ulYellowCardCount.transform.localPosition = vPos ;
		}
		
        index++;
    }
	
	private void Awake()
	{
		m_vStartPos = gameObject.transform.localPosition ;
	}
}
