using UnityEngine;

public class TrainingCurrentPlayerAnimation : MonoBehaviour {
	
	public GameObject CardGroup;
	public GameObject ResultGroup;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// OnAnimation, OnCardShow and OnResultShow have no body, so calling them does nothing.
	/// </summary>
	void OnAnimation( bool isCardShow )
	{
		
	}
	
	void OnCardShow()
	{		
	}
	
	void OnResultShow()
	{		
	}
}
