using UnityEngine;

/// <summary>
/// The trainingable list item.
/// </summary>
public class TrainingableListItem : MonoBehaviour
{
    /// <summary>
    /// Empty Unity hooks.
    /// </summary>
    private void Start()
    {
    }

    private void Update()
    {
    }
}
