/*
 * A UI cloud sprite picks a random look, scale, speed, direction and position on start, then
 * drifts sideways each frame. Near its exit edge it fades, asks the parent's UICloudEffect for new
 * clouds and destroys itself. Update does nothing until SetCloud has run.
 */
using UnityEngine;

public class CloudItem : MonoBehaviour {
	
	public enum E_CloudType{
		Cloud_1,
		Cloud_2,
	}
	
	public enum E_Direction{
		WestToEast,
		EastToWest
	}
	
	
	public UISprite CloudSprite; 
	
	/// <summary>
	/// Set only at the end of SetCloud, so a cloud never moves half configured.
	/// </summary>
	bool m_bDataOK = false;
	
	public E_CloudType m_eCloud = E_CloudType.Cloud_1;
	public E_Direction m_eDirection = E_Direction.WestToEast;
	public int m_iSpeed = 0;
	
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes its maximum, so 0 or 1 picks either enum value; the scale
		// factor falls between 0.5 and 1.0.
		SetCloud((E_CloudType)Random.Range(0,2),(E_Direction)Random.Range(0,2),Random.Range(0.5f,1.0f),
			new Vector2(960.0f,640.0f));
	}
	
	// Update is called once per frame
	void Update () {
	
		if(m_bDataOK == false)
			return;
		
		Move(m_eDirection);
		
	}
	
	public void SetCloud(E_CloudType eCloud, E_Direction eDirection,float fSizeRate,Vector2 screenSize)
	{
		string sSpriteName = string.Empty;
		switch(eCloud)
		{
		case E_CloudType.Cloud_1:sSpriteName = "Cloud_01";break;
		case E_CloudType.Cloud_2:sSpriteName = "Cloud_02";break;
		}
		
		CloudSprite.spriteName = sSpriteName;
		CloudSprite.MakePixelPerfect();
		
		CloudSprite.transform.localScale *= fSizeRate;
		m_eDirection = eDirection;
		m_eCloud = eCloud;
		// Speed runs from 1 to 99, and Move scales it by 0.01, giving 0.01 to 0.99 units per
		// frame.
		m_iSpeed = Random.Range(1,100);
		
		// The y value lies between minus the height and 0, so the cloud is placed downward from
		// the parent's origin.
		transform.localPosition = new Vector3(Random.Range(0,screenSize.x),Random.Range(0,-screenSize.y),transform.localPosition.z);
		
		m_bDataOK = true;

	}
	
	void Move(E_Direction eDirection)
	{
		// West-to-east clouds exit at x 960; east-to-west clouds exit at x 0.
		float fCenterX = eDirection == (int)E_Direction.WestToEast ? 960 : 0;
		float fx = eDirection == (int)E_Direction.WestToEast ? 0 : CloudSprite.transform.localScale.x;
		
		int iSignedSpeed = eDirection == (int)E_Direction.WestToEast ? m_iSpeed * 1 : m_iSpeed * -1;
		
		transform.localPosition = new Vector3(transform.localPosition.x + iSignedSpeed * 0.01f,transform.localPosition.y,transform.localPosition.z);
		
		//head
		if(eDirection == E_Direction.EastToWest)
		{
			//minus!!
			if(transform.localPosition.x < fCenterX)
			{
				float fRate = (1.0f / fx);
				// Alpha is 1 + x / width, so at x equal to minus half the width, alpha is 0.5.
				CloudSprite.alpha = (fx + transform.localPosition.x)* fRate; 
			}	
			
			//outter 
			if(transform.localPosition.x + fx < fCenterX)
			{
				// The requested count shrinks as the parent gains children.
				transform.parent.GetComponent<UICloudEffect>().MakeCloudItem(Random.Range(1,10 - transform.parent.transform.childCount));
				Destroy(gameObject);
			}
		}
		
		//tail
		if(eDirection == (int)E_Direction.WestToEast)
		{
			//plus
			if(transform.localPosition.x + CloudSprite.transform.localScale.x > fCenterX)
			{
				float fRate = (1.0f / CloudSprite.transform.localScale.x);
				CloudSprite.alpha = ((CloudSprite.transform.localScale.x - (transform.localPosition.x - 960.0f)) * fRate) - 1;
			}
			//outter
			if(transform.localPosition.x + fx > fCenterX)
			{
				transform.parent.GetComponent<UICloudEffect>().MakeCloudItem(Random.Range(1,10 - transform.parent.transform.childCount));
				Destroy(gameObject);
			}
		}
	}
}
