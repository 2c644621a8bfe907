/*
 * Plays a five-frame sequence that swaps PlayerSprite's image and moves PlayerSprite and
 * BabelSprite to per-frame positions, one frame per OnAnimation call. MakeAnimation must run first
 * to reset the speed, capture the base tween duration, rebuild the frame list and hide both
 * sprites. The call after the last frame resets the counter and passes control to the result UI's
 * AniEmotion animation.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using utilCommon;

/// <summary>
/// One frame: the player sprite name plus local positions for PlayerSprite and BabelSprite.
/// </summary>
public class S_PhysicalAnimation
{
    public string m_strSpriteName;
    public Vector3 m_vPlayerPosition;
    public Vector3 m_vBabelPosition;

    public S_PhysicalAnimation(string sprteName, Vector3 playerPositioin, Vector3 babelPosition)
    {
        m_strSpriteName = sprteName;
        m_vPlayerPosition = playerPositioin;
        m_vBabelPosition = babelPosition;
    }
}

public class TrainingResultPhysicalAnimation : MonoBehaviour
{
    public UISprite PlayerSprite;
    public UISprite BabelSprite;

    /// <summary>
    /// Index of the next frame; it is public, so other code can rewind it or skip frames.
    /// </summary>
    public int m_iAniCount = 0;

    float m_fDuration = 0;
    private List<S_PhysicalAnimation> m_listPhysicalAnimation = new List<S_PhysicalAnimation>();

    float m_fSpeed = 1f;

    void Start()
    {
    }

    void Update()
    {

    }

    public void MakeAnimation()
    {
        m_fSpeed = 1f;

        // Captured once so that each duration later divided by m_fSpeed scales from the original
        // length.
        m_fDuration = PlayerSprite.GetComponent<TweenAlpha>().duration;

        m_listPhysicalAnimation.Clear();

        m_listPhysicalAnimation.Add(new S_PhysicalAnimation("physical_p01", new Vector3(423f, -229f), new Vector3(349f, -224f)));
        m_listPhysicalAnimation.Add(new S_PhysicalAnimation("physical_p02", new Vector3(423f, -229f), new Vector3(345f, -217f)));
        m_listPhysicalAnimation.Add(new S_PhysicalAnimation("physical_p03", new Vector3(423f, -229f), new Vector3(345f, -215f)));
        // Frames 4 and 5 also change the player's y from -229 to -213 and then -188, while the
        // first three frames only move BabelSprite.
        m_listPhysicalAnimation.Add(new S_PhysicalAnimation("physical_p04", new Vector3(423f, -213f), new Vector3(339f, -190f)));
        m_listPhysicalAnimation.Add(new S_PhysicalAnimation("physical_p05", new Vector3(423f, -188f), new Vector3(330f, -165f)));

        PlayerSprite.gameObject.SetActive(false);
        BabelSprite.gameObject.SetActive(false);
    }

    public void OnAnimation()
    {
        gameObject.SetActive(true);

        // The sixth call, made after frame 5, resets the counter to 0 and hands off without
        // showing a frame.
        if (m_iAniCount >= m_listPhysicalAnimation.Count)
        {
            appLog.LogError("TrainingResultPhysicalAnimation - OnAnimation() - END");
            m_iAniCount = 0;

            utilSingleTon<TrainingMgr>.Instance.m_pTrainingUI.m_pResultUI.AniEmotion.OnAnimation();
            return;
        }

        S_PhysicalAnimation combinationAni = m_listPhysicalAnimation[m_iAniCount++];

        // Only PlayerSprite changes image; BabelSprite keeps its sprite and is only repositioned.
        PlayerSprite.spriteName = combinationAni.m_strSpriteName;
        PlayerSprite.MakePixelPerfect();

        PlayerSprite.transform.localPosition = combinationAni.m_vPlayerPosition;
        BabelSprite.transform.localPosition = combinationAni.m_vBabelPosition;

        // Both tweens restart with the same length, base / speed. For example, a 0.5 s base at
        // speed 2 gives 0.25 s each.
        TweenAlpha tweenPlayer = PlayerSprite.GetComponent<TweenAlpha>();
        tweenPlayer.Reset();
        tweenPlayer.duration = m_fDuration / m_fSpeed;
        tweenPlayer.enabled = true;

        TweenAlpha tweenBabel = BabelSprite.GetComponent<TweenAlpha>();
        tweenBabel.Reset();
        tweenBabel.duration = m_fDuration / m_fSpeed;
        tweenBabel.enabled = true;

        PlayerSprite.gameObject.SetActive(true);
        BabelSprite.gameObject.SetActive(true);
    }

    /// <summary>
    /// Applies from the next OnAnimation call until MakeAnimation sets it back to 1.
    /// </summary>
    public void SetSpeed(float fSpeed)
    {
        m_fSpeed = fSpeed;
    }
}
