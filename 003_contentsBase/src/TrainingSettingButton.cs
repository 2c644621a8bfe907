using UnityEngine;

/// <summary>
/// The training setting button.
/// </summary>
public class TrainingSettingButton : MonoBehaviour
{

    /// <summary>
    /// The description label.
    /// </summary>
    public UILabel DescriptionLabel;

    /// <summary>
    /// The BG button.
    /// </summary>
    public UIImageButton BGButton;

    /// <summary>
    /// The icon sprite.
    /// </summary>
    public UISprite IconSprite;

    private void Start()
    {
    }

    private void Update()
    {
    }

    /// <summary>
    /// Sets the button.
    /// </summary>
    /// <param name="bActive">If set to <c>true</c> b active.</param>
    public void SetButton(bool bActive)
    {
        // Active buttons get black text and icon; inactive ones are greyed to 0.5.
        this.DescriptionLabel.color = bActive ? new Color(0.0f, 0.0f, 0.0f) : new Color(0.5f, 0.5f, 0.5f);
        this.IconSprite.color = bActive ? new Color(0.0f, 0.0f, 0.0f) : new Color(0.5f, 0.5f, 0.5f);
        // All sprite states are set together, so hover and disabled never show the other mode's
        // art; only the active button changes when pressed.
        this.BGButton.normalSprite = bActive ? "popup_btn_s01" : "popup_btn_s02";
        this.BGButton.hoverSprite = bActive ? "popup_btn_s01" : "popup_btn_s02";
        this.BGButton.pressedSprite = bActive ? "popup_btn_s03" : "popup_btn_s02";
        this.BGButton.disabledSprite = bActive ? "popup_btn_s01" : "popup_btn_s02";
        // The current sprite is set directly, because the state sprites apply only on the next
        // state change.
        this.BGButton.target.spriteName = bActive ? "popup_btn_s01" : "popup_btn_s02";
    }
}
