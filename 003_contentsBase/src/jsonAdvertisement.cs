/*
 * Plain data holders: a list of advertisement entries, each with an index and a string.
 */
using UnityEngine;

public class jsonAdvertisement
{
	public jsonAdvertisementItem[] m_arrJsonItem;
}

public class jsonAdvertisementItem
{
	public ulong m_ulADIndex;

	public string m_strDoNotToday;
}
