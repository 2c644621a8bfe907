/*
 * Switches a sprite's image and tint between normal, hover, pressed and disabled looks in response
 * to NGUI hover and press events. On release it redraws through UpdateImage and starts a coroutine
 * that switches the collider off for fInitTIme seconds, then sets it to match isEnabled. The
 * static bClick flag is shared by every instance, so it blocks releases on any button until that
 * coroutine ends or a button is enabled or disabled.
 */
using System.Collections;
using UnityEngine;

[AddComponentMenu("NGUI/UI/Image Button")]
[ExecuteInEditMode]
public class UIImageButton : MonoBehaviour {
    public UISprite target;
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;
    public Color mColorNormal = new Color(1f, 1f, 1f, 1f);
    public Color mColorHover = new Color(1f, 1f, 1f, 1f);
    public Color mColorPressed = new Color(1f, 1f, 1f, 1f);
    public Color mColorDisabled = new Color(1f, 1f, 1f, 1f);
    
    public float fInitTIme = 0.5f;
    public static bool bClick = false;

	public bool m_bisEnable = true;
	/// <summary>
	/// The setter redraws only when the value actually changes, so assigning the current value does
	/// nothing.
	/// </summary>
	public bool isEnabled { get { return m_bisEnable; } set { if(m_bisEnable != value) { m_bisEnable = value; UpdateImage(); }}}

	void Awake () {
        if (target == null) target = GetComponentInChildren<UISprite>();
	}

	void OnEnable () { 
        UpdateImage();
        bClick = false;
		// Turns the collider back on in case the object was deactivated while BoxColControl had it
		// switched off.
		Collider col = collider;
		if (col) col.enabled = true;
	}

	void OnDisable () {
        bClick = false;
        StopCoroutine("BoxColControl");
    }
	

    IEnumerator BoxColControl()
    {
        if (null == collider)
        {
            yield break;
        }

        if( null != collider)
        {
            collider.enabled = false;
            yield return new WaitForSeconds(fInitTIme);

            if( null != collider)
            {
                // Restores clickability only if the button is still enabled, so a button disabled
                // during the wait stays unclickable.
                collider.enabled = isEnabled;
            }
        }

        bClick = false;
    }

	/// <summary>
	/// Update the visible image.
	/// </summary>

	public void UpdateImage () {
		if (target != null) {
			if (isEnabled) {
				// Hover state is read from UICamera, so a button redrawn under the pointer keeps
				// its hover look.
				target.spriteName = (UICamera.IsHighlighted(gameObject)) ? hoverSprite : normalSprite;
                target.color = (UICamera.IsHighlighted(gameObject)) ? mColorHover : mColorNormal;
			}
			else {
				// NOTE: A disabled button shows the disabledSprite if the atlas in use contains it.
				// Otherwise it will use the normal sprite for the disabled image instead.

				string sprite = normalSprite;

				foreach(UIAtlas.Sprite aSprite in target.atlas.spriteList)
				{
					if(aSprite.name.Equals(disabledSprite))
					{
						sprite = disabledSprite;
						break;
					}
				}

				target.spriteName = sprite;
                target.color = mColorDisabled;
			}
			target.MakePixelPerfect();
        }
	}

	/// <summary>
	/// Change the sprite on hover.
	/// </summary>

	void OnHover (bool isOver) {
		if (enabled && target != null) { 
			target.spriteName = isOver ? hoverSprite : normalSprite;
            target.color = isOver ? mColorHover : mColorNormal;
            target.MakePixelPerfect();
		}
	}

	/// <summary>
	/// Change the sprite on click.
	/// </summary>

	void OnPress (bool pressed) {
        if (pressed)
        {
            target.spriteName = pressedSprite;
            target.color = mColorPressed;
            target.MakePixelPerfect();
        }
        else
        {
            // A release during any button's cooldown is ignored, so the coroutine is not started
            // again.
            if (bClick == true)
                return;
			
            bClick = true;
            UpdateImage();
            StartCoroutine(BoxColControl());
        }
	}
}
