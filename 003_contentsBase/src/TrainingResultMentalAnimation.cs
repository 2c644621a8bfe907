/*
 * Plays a five-step balloon sequence over a player sprite, advancing one step per OnAnimation
 * call. MakeAnimation must run first: it resets the speed, reads the base duration from the player
 * sprite's TweenAlpha, refills the step list and hides both sprites. When the steps run out, the
 * next call rewinds the counter and hands control to the result UI's AniEmotion animation.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using utilCommon;

/// <summary>
/// One step: a balloon sprite name plus the player and balloon local positions.
/// </summary>
public class S_MentalAnimation
{
    public string m_strSpriteName;
    public Vector3 m_vPlayerPosition;
    public Vector3 m_vMentalPosition;

    public S_MentalAnimation(string sprteName, Vector3 playerPositioin, Vector3 mentalPosition)
    {
        m_strSpriteName = sprteName;
        m_vPlayerPosition = playerPositioin;
        m_vMentalPosition = mentalPosition;
    }
}

public class TrainingResultMentalAnimation : MonoBehaviour
{
    public UISprite PlayerSprite;
    public UISprite BalloonSprite;

    /// <summary>
    /// Index of the next step to show. It is public, so other code can rewind it or skip steps.
    /// </summary>
    public int m_iAniCount = 0;

    float m_fDuration = 0;
    private List<S_MentalAnimation> m_listMentalAnimation = new List<S_MentalAnimation>();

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

        // The base length is read once here, so SetSpeed always scales from this value and never
        // from a tween that was already shortened.
        m_fDuration = PlayerSprite.GetComponent<TweenAlpha>().duration;

        m_listMentalAnimation.Clear();

        m_listMentalAnimation.Add(new S_MentalAnimation("mental_sb01", new Vector3(338f, -187f), new Vector3(486f, -156f)));
        m_listMentalAnimation.Add(new S_MentalAnimation("mental_sb02", new Vector3(338f, -187f), new Vector3(486f, -156f)));
        m_listMentalAnimation.Add(new S_MentalAnimation("mental_sb03", new Vector3(338f, -187f), new Vector3(486f, -156f)));
        m_listMentalAnimation.Add(new S_MentalAnimation("mental_sb04", new Vector3(338f, -187f), new Vector3(486f, -156f)));
        m_listMentalAnimation.Add(new S_MentalAnimation("mental_sb05", new Vector3(338f, -187f), new Vector3(486f, -156f)));

        PlayerSprite.gameObject.SetActive(false);
        BalloonSprite.gameObject.SetActive(false);
    }

    public void OnAnimation()
    {
        gameObject.SetActive(true);

        // After the fifth step, the sixth call resets the counter to 0 and hands off instead of
        // showing anything.
        if (m_iAniCount >= m_listMentalAnimation.Count)
        {
            appLog.LogError("TrainingResultMentalAnimation - OnAnimation() - END");
            m_iAniCount = 0;

            utilSingleTon<TrainingMgr>.Instance.m_pTrainingUI.m_pResultUI.AniEmotion.OnAnimation();
            return;
        }

        S_MentalAnimation combinationAni = m_listMentalAnimation[m_iAniCount++];

        // Positions always come from entry 0. Every entry holds the same values, so only the
        // balloon sprite name changes between steps.
        PlayerSprite.transform.localPosition = m_listMentalAnimation[0].m_vPlayerPosition;
        PlayerSprite.alpha = 1f;

        BalloonSprite.transform.localPosition = m_listMentalAnimation[0].m_vMentalPosition;
        BalloonSprite.spriteName = combinationAni.m_strSpriteName;
        BalloonSprite.MakePixelPerfect();
        

        TweenAlpha tweenBalloon = BalloonSprite.GetComponent<TweenAlpha>();
        tweenBalloon.Reset();
        // Only the balloon tween is restarted, while the player sprite is simply set fully opaque.
        // For example, a 0.6 s base at speed 2 gives 0.3 s.
        tweenBalloon.duration = m_fDuration / m_fSpeed;
        tweenBalloon.enabled = true;

        PlayerSprite.gameObject.SetActive(true);
        BalloonSprite.gameObject.SetActive(true);
    }

    /// <summary>
    /// Takes effect on the next OnAnimation call and lasts until MakeAnimation resets it to 1.
    /// </summary>
    public void SetSpeed(float fSpeed)
    {
        m_fSpeed = fSpeed;
    }
}
