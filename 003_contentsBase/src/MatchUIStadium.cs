/*
 * Adds a unit BoxCollider spanning local x 0 to 1 and y 0 to -1, with zero depth.
 */
using UnityEngine;

public class MatchUIStadium : MonoBehaviour
{
	public Match MatchScript;
    void Start()
    {
        BoxCollider bc = gameObject.AddComponent<BoxCollider>();
        bc.size = new Vector3(1.0f, 1.0f);
        bc.center = new Vector3(0.5f, -0.5f);
    }
}
