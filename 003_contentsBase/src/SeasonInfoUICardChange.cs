/*
 * Swaps two player cards with tweens. OnStartAnimation runs only when both cards are active and no
 * swap is under way; it caches the tweens under each card and enables them all. SetChangeCard then
 * exchanges the front and back references, replaces every tween under both cards with disabled
 * copies of the cached ones, and clears the busy flag. It relies on OnStartAnimation having filled
 * the caches. ChangePlayerData writes a static counter, starting at 10 and rising by one per call,
 * into the front card's age text.
 */
using UnityEngine;
using contentsBase;
using dataCommon;
using appMgr;
using utilCommon;

public class SeasonInfoUICardChange : MonoBehaviour 
{
	public GameObject FrontPlayerCard;
	public GameObject BackPlayerCard;
	
	private UITweener[] arrCurrentTween;
	private UITweener[] arrNextTween;
	
	private bool m_bAnimation;
	
	private static int iage = 10;
	
	private void MakeTween()
	{
	}
	
	
	private void SetTween()
	{
		arrCurrentTween = FrontPlayerCard.GetComponentsInChildren<UITweener>();
		arrNextTween = BackPlayerCard.GetComponentsInChildren<UITweener>();
	}
	
	private void SetChangeTween()
	{
		UITweener[] arrTween = FrontPlayerCard.GetComponentsInChildren<UITweener>();
		foreach( UITweener iter in arrTween )
		{
			Destroy( iter );
		}
		
		arrTween = BackPlayerCard.GetComponentsInChildren<UITweener>();
		foreach( UITweener iter in arrTween )
		{
			Destroy( iter );
		}
		
		// Cached front tweens go onto the object now in front and cached back tweens onto the new
		// back, each on the card root and disabled.
		foreach( UITweener iter in arrCurrentTween )
		{
			CopyComponent( iter, FrontPlayerCard ).enabled = false;
		}
		
		foreach( UITweener iter in arrNextTween )
		{
			CopyComponent( iter, BackPlayerCard ).enabled = false;
		}
	}
	
	private void SetChangeCard()
	{
		appLog.Log( "SetChangeCard" );
		
		GameObject tempCard = FrontPlayerCard;
		FrontPlayerCard = BackPlayerCard;
		BackPlayerCard = tempCard;
		
		SetChangeTween();
		
		m_bAnimation = false;
	}
	
	
	/// <summary>
	/// Adds a component of the original's runtime type and copies its public fields; properties and
	/// non-public fields are not copied.
	/// </summary>
	private T CopyComponent<T>(T original, GameObject destination) where T : Component
   	{
       System.Type type = original.GetType();
       Component copy = destination.AddComponent(type);
       System.Reflection.FieldInfo[] fields = type.GetFields();
       foreach (System.Reflection.FieldInfo field in fields)
       {
           field.SetValue(copy, field.GetValue(original));
       }
       return copy as T;
  	}
	
	private void ChangePlayerData()
	{
		SimpleInfo pSimpleInfo = FrontPlayerCard.GetComponentInChildren<SimpleInfo>();
		pSimpleInfo.comAge.text = (iage++).ToString();
	}
	
	private void OnStartAnimation()
	{
		appLog.LogWarning( "OnStartAnimation()" );
		if ( false == BackPlayerCard.gameObject.activeSelf || false == FrontPlayerCard.gameObject.activeSelf )
		{
			return;
		}
		
		if( m_bAnimation )
		{
			return;
		}
		
		SetTween();
		m_bAnimation = true;
		foreach( UITweener iter in arrCurrentTween )
		{
			iter.enabled = true;
		}
		foreach( UITweener iter in arrNextTween )
		{
			iter.enabled = true;
		}
	}
}
