using UnityEngine;
using utilCommon;
using dataCommon;

/// <summary>
/// Match result component; it holds no logic at present.
/// </summary>
public class MatchUIResultGeneration :MonoBehaviour
{
	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
	}
}
