using UnityEngine;

/// <summary>
/// The training side menu.
/// </summary>
public class TrainingSideMenu : MonoBehaviour
{
    /// <summary>
    /// The side menu object.
    /// </summary>
    public GameObject SideMenuObject;

    /// <summary>
    /// The arrow sprite.
    /// </summary>
    public UISprite ArrowSprite;

    /// <summary>
    /// The m b show menu.
    /// </summary>
    private bool m_bShowMenu;

    private void Start()
    {
        // The menu starts closed (m_bShowMenu is false), so it begins off to the side.
        this.OnShowEvent();
    }

    private void Update()
    {
    }

    /// <summary>
    /// Raises the click event.
    /// </summary>
    private void OnClick()
    {
        this.m_bShowMenu = !this.m_bShowMenu;
        this.OnShowEvent();
    }

    /// <summary>
    /// Raises the show event event.
    /// </summary>
    private void OnShowEvent()
    {
        if (!this.m_bShowMenu)
        {
            // Closed: slid 257 units right. Open: at x 0. The depth stays -20 in both.
            this.SideMenuObject.GetComponent<SpringPanel>().target = new Vector3(257.0f, 0.0f, -20.0f);
        }
        else
        {
            this.SideMenuObject.GetComponent<SpringPanel>().target = new Vector3(0.0f, 0.0f, -20.0f);
        }

        // SpringPanel must be enabled again to move toward a new target.
        this.SideMenuObject.GetComponent<SpringPanel>().enabled = true;
        // The arrow sprite flips to show the direction the next click will move the menu.
        this.ArrowSprite.spriteName = this.m_bShowMenu ? "bottom_btn_arrow_01" : "bottom_btn_arrow";
    }
}
