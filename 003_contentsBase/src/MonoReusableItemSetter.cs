/*
 * Base for components that fill a reused GameObject for a given index; the default setter fills
 * nothing and returns false, and InitializeFinished does nothing until overridden.
 */
using UnityEngine;

public abstract class MonoReusableItemSetter : MonoBehaviour
{
	protected MonoReusableItemSetter()
	{
	}
	
	public virtual bool SetReusableItem(GameObject gobItem, int iIndex)
	{
		return false;
	}
	
	public virtual void InitializeFinished()
	{
	}
}
