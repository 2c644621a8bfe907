/*
 * Scrolls a credits label upward and closes the credits panel once the label passes the top.
 * StartCredit places the label below view and restarts its fade, OnShowStartUpScroll sets bPlay to
 * begin scrolling, and DragPressed pauses the scroll while the label is held.
 */
using System;
using UnityEngine;
using utilCommon;
using appCommon;
using netCommon;
using appMgr;
using contentsBase;

public class UIOptionCredit : MonoBehaviour 
{
	public	UISprite 	sprCredit;
    public	UILabel		lblCredit;

	private	Vector3		vOriPos;
	private	bool		bPressed;
	private	bool		bPlay;

	// Use this for initialization
	void Awake()
	{
		// Only the z of this cached position is reused, which keeps the label's depth fixed while
		// its y changes.
		vOriPos = lblCredit.transform.localPosition;
	}

	void Update()
	{
		if(bPlay && !bPressed)
		{
			// Moves 120 units per second whatever the frame rate, about 2 units a frame at 60 fps.
			// Once y passes 800 the credits close.
			float		fSpeed		= Time.deltaTime * 120.0f;
			
		    lblCredit.transform.localPosition	= new Vector3(	lblCredit.transform.localPosition.x	,
																lblCredit.transform.localPosition.y + fSpeed	,
																vOriPos.z);

			if(lblCredit.transform.localPosition.y > 800.0f)
			{
				OnHideCreditList();
			}
		}
	}

	public	void	StartCredit()
	{
        lblCredit.gameObject.SetActive(true);
        lblCredit.GetComponent<TweenAlpha>().Reset();
        lblCredit.GetComponent<TweenAlpha>().enabled = true;
		// The label starts at minus the sprite's y scale, below the visible area; bPlay is not set
		// here.
		lblCredit.transform.localPosition	= new Vector3(	lblCredit.transform.localPosition.x,
															- sprCredit.transform.localScale.y,
															vOriPos.z);
	}

    void OnShowCreditList()
    {
        lblCredit.gameObject.SetActive(true);
    }
    
    void OnShowStartUpScroll()
    {
        bPlay = true;
    }

	void OnHideCreditList()
	{
		// Hides the label and then this whole object, which also stops Update. The tween is reset
		// so the fade runs again on the next show.
		bPlay = false;
		
        lblCredit.gameObject.SetActive(false);
        
		gameObject.SetActive(false);
        
        lblCredit.GetComponent<TweenAlpha>().Reset();
        lblCredit.GetComponent<TweenAlpha>().enabled = true;
	}

	void DragPressed(object bflag)
	{
		// Convert.ToBoolean unboxes the press flag; true pauses scrolling until a false arrives.
		bPressed = Convert.ToBoolean(bflag);
	}

    void OnCloseClick()
    {
		OnHideCreditList();
    }
}
