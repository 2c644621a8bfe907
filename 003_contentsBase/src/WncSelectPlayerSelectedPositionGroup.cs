/*
 * The header of one position group in the selected list. It tracks whether the group is open and
 * shows either the open or the closed arrow. The count label doubles as the stored player count:
 * IsExistPlayer and SetClose parse it with int.Parse, so it must always hold an integer. Closing
 * an empty group darkens its closed arrow.
 */
using UnityEngine;

public class WncSelectPlayerSelectedPositionGroup : MonoBehaviour
{
        public UIDefineInfo.PositionType m_ePT;
        public UISprite m_spPositionColor;
        public UILabel m_ulPosition;
        public UISprite m_spArrowOpen;
        public UISprite m_spArrowClose;
        public bool m_flagOpen;

        public UILabel m_ulCount;

        public bool IsExistPlayer()
        {
                if (int.Parse(m_ulCount.text) > 0)
                {
                        return true;
                }

                return false;
        }

        public void SetOpen()
        {
                m_flagOpen = true;
                m_spArrowOpen.gameObject.SetActive(true);
                m_spArrowClose.gameObject.SetActive(false);
        }

        public void SetClose()
        {
                m_flagOpen = false;
                m_spArrowOpen.gameObject.SetActive(false);
                m_spArrowClose.gameObject.SetActive(true);
                if (int.Parse(m_ulCount.text) == 0)
                {
                        // The arrow of an empty group is darkened to 0.2 grey.
                        // InitSelectedPositionGroupInfo resets it to white once the group has
                        // players again.
                        m_spArrowClose.color = new Color(0.2f, 0.2f, 0.2f);
                }

        }
}
