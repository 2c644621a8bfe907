/*
 * Handles clicks on the replay play/pause, rewind and forward buttons. Each instance acts on the
 * shared MatchReplay according to its m_eReplayType, then refreshes the play/pause icon.
 */
using UnityEngine;

public class MatchUIReplayButton : MonoBehaviour
{
    public MatchReplay replayUI;

    public enum E_ReplayType
    {
        Rewind,
        Play_n_Pause,
        Foward
    }

    public E_ReplayType m_eReplayType;

    public UISprite playPause;
    public void ChangePlaynPauseSprite()
    {
        // While playing, the button shows the stop icon; while paused, the play icon.
        if (replayUI.GetPause() == false)
        {
            playPause.spriteName = "Replay_Icon_Stop";
        }
        else
        {
            playPause.spriteName = "Replay_Icon_Play";
        }
    }
    void OnClick()
    {
        if (null == replayUI)
            return;

        switch (m_eReplayType)
        {
            // If the control time is not zero, a press zeroes it and pauses; only when it is zero
            // does a press toggle pause.
            case E_ReplayType.Play_n_Pause :
                // 실행 중 중단 눌렀을때
                if (replayUI.GetControlTime() != 0.0f)
                {
                    replayUI.SetControlTime(0);
                    replayUI.SetPause(true);
                }// 멈춤 중 재생 버튼 눌렀을 때
                else
                {
                    replayUI.SetPause(!replayUI.GetPause());
                }
                break;

            case E_ReplayType.Rewind:
                replayUI.SetPause(false);
                // Each click unpauses and shifts the control time by 0.05; clicks add up, so three
                // rewinds from 0 give -0.15.
                replayUI.SetControlTime(replayUI.GetControlTime() - 0.05f);
                break;
            
            case E_ReplayType.Foward:
                replayUI.SetPause(false);
                replayUI.SetControlTime(replayUI.GetControlTime() + 0.05f);
                break;
        }
        ChangePlaynPauseSprite();
    }
}
