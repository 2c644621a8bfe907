/*
 * Base for season-info panels: ShowUI resets through the overridable ResetUI, then activates the
 * GameObject; subclasses supply the hooks.
 */
using UnityEngine;

public class SeasonInfoUIBase : MonoBehaviour
{
    [HideInInspector]
    public SeasonInfoUI SeasonInfoScript = null;

    protected virtual void Start() { }
    protected virtual void Update() { }

    public virtual void ShowUI()
    {
        ResetUI();
        gameObject.SetActive(true);
    }
    public virtual void UpdateUI() { }
    public virtual void ResetUI() { }
}
