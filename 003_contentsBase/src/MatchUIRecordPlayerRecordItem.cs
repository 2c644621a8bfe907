/*
 * Shows one stat row: a title and a value with an optional unit appended, so "75.0" plus "%" gives
 * "75.0%".
 */
using UnityEngine;

public class MatchUIRecordPlayerRecordItem : MonoBehaviour
{
	public UILabel TitleLabel;

	public UILabel ValueLabel;

	public void SetData( string strTitle, string strValue, string strUnit=null)
	{
		TitleLabel.text = strTitle;
		
		if( null != strUnit )
		{
			strValue = strValue.Insert( strValue.Length, strUnit );
		}
		
		ValueLabel.text = strValue;
	}
}
