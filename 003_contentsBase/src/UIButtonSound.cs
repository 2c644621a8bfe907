/*
 * Plays the shared button effect from appSoundMgr when the input event selected by trigger reaches
 * this component and it is enabled; the clip comes from the manager, not from audioClip.
 */
using UnityEngine;
using appMgr;
using utilCommon;

[AddComponentMenu("NGUI/Interaction/Button Sound")]
public class UIButtonSound : MonoBehaviour
{
	public AudioClip audioClip;
	public Trigger trigger = Trigger.OnClick;
	public float volume = 1f;
	public float pitch = 1f;
	
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}

	void OnHover (bool isOver)
	{
        // A hover start matches only OnMouseOver and a hover end only OnMouseOut, since && binds
        // before ||.
        if( enabled ) 
		    if (isOver && trigger == Trigger.OnMouseOver ||
		        !isOver && trigger == Trigger.OnMouseOut)
                appSoundMgr.Instance.OnEffect(E_EffectSoundType.Button);
	}

    void OnPress ( bool isPressed )
	{
        if( enabled ) 
            if (isPressed && trigger == Trigger.OnPress ||
                !isPressed && trigger == Trigger.OnRelease)
                appSoundMgr.Instance.OnEffect(E_EffectSoundType.Button);
	}

    void OnClick ()
    {
        if (enabled && trigger == Trigger.OnClick)
            appSoundMgr.Instance.OnEffect(E_EffectSoundType.Button);
    }

    /// <summary>
    /// Returns the manager's button clip rather than the audioClip field.
    /// </summary>
    AudioClip GetAudioClip()
    {
        return appSoundMgr.Instance.GetEffect(E_EffectSoundType.Button);
    }
}
