/*
 * Fills one leaderboard row from a GPGLeaderboard entry. It sets the rank, name, score and level
 * labels, tints the level sprite with a colour from the GooglePlayGameUtil singleton, and shows a
 * marker only on the player's own entry. It also downloads the entry image at 88x88 in a
 * coroutine, while Update reapplies fixed scales every frame.
 */
using UnityEngine;

public class GPGUILeaderboardItem : MonoBehaviour
{
    public UILabel m_ulRank;
    public UILabel m_ulName;
    public UILabel m_ulScore;
    public UILabel m_ulLevel;
    public UISprite m_spLevel;
    public GameObject m_pLeaderboardImg;
    public UITexture m_texLeaderboardImg;
    public UISprite m_spMy;
    public UISprite m_spScore;

    public bool m_flagMy;

    void Start()
    {
        // Clears the texture's material at start, before SetData's download has filled it.
        m_texLeaderboardImg.material = null;
    }

    void Update()
    {
        SetImageSize();
    }

    public void SetData(GPGLeaderboard pGPGLeaderboard)
    {
        m_ulRank.text = pGPGLeaderboard.leaderboardRank.ToString();
        m_ulName.text = pGPGLeaderboard.leaderboardName;
        m_ulScore.text = pGPGLeaderboard.leaderboardScore.ToString();
        m_ulLevel.text = pGPGLeaderboard.leaderboardLevel.ToString();
        m_spLevel.color = utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetLevelColor(pGPGLeaderboard.leaderboardLevel);

        // The marker shows only when the singleton holds the player's own entry and its id matches
        // this row's. Otherwise it is hidden explicitly, so a reused row does not keep an earlier
        // marker.
        if (null != utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard &&
            utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard.leaderboardId == pGPGLeaderboard.leaderboardId)
        {
            m_spMy.gameObject.SetActive(true);
        }
        else
        {
            m_spMy.gameObject.SetActive(false);
        }

        StartCoroutine(UIDefineInfo.DownLoadTextureDirect(m_pLeaderboardImg, m_texLeaderboardImg, pGPGLeaderboard.leaderboardImgUrl, 88, 88));
    }

    public void SetImageSize()
    {
        // Called every frame from Update, so these fixed scales and this offset override any other
        // change to these transforms.
        m_ulLevel.transform.localScale = new Vector3(13, 13, 1);
        m_spLevel.transform.localScale = new Vector3(16, 19, 1);
        m_spLevel.transform.localPosition = new Vector3(0, -1, 0);
        m_spScore.transform.localScale = new Vector3(16, 15, 1);
    }
}
