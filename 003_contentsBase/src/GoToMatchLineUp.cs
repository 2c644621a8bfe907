using UnityEngine;
using contentsBase;
using dataCommon;
using netCommon;
using utilCommon;

/// <summary>
/// Match result component for going to the lineup; it has no behaviour at present.
/// </summary>
public class GoToMatchLineUp : MonoBehaviour
{

    // Use this for initialization
    private void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {

    }
}
