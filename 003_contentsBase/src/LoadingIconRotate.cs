/*
 * Spins the object 30 degrees about z every `time` seconds; at the default 0.05 s that is 600
 * degrees a second.
 */
using UnityEngine;
using System.Collections;

public class LoadingIconRotate : MonoBehaviour {
	
	public float time = 0.05f; 

	// Use this for initialization
	void Start () {
		StartLoadingAni();
	}
	
	public void StartLoadingAni()
	{
		StartCoroutine( LoadingAni() );	
	}
	
	IEnumerator LoadingAni()
	{
		yield return new WaitForSeconds( time );
		gameObject.transform.Rotate(new Vector3(0, 0, 30));
		StartCoroutine( LoadingAni() );	
	}
	
}
