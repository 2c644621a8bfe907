using UnityEngine;

/// <summary>
/// The training star animation.
/// </summary>
public class TrainingStarAnimation : MonoBehaviour {

    /// <summary>
    /// Empty Unity hooks; this component has no behaviour yet.
    /// </summary>
    private void Start()
    {
    }

    private void Update()
    {
    }
}
