/*
 * Sets the match-day label to the localised template held in its current text, filled with year,
 * month and day.
 */
using UnityEngine;
using contentsBase;

public class ScheduleItemTitle : MonoBehaviour
{	
	public UILabel	comMatchDayLabel;
	
	public void SetData( T_MINIDATETIME time )
	{
		appLog.LogError( comMatchDayLabel.text );
		
		comMatchDayLabel.text = string.Format( utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.Method.ToLocal(comMatchDayLabel.text), time.GetnYear().ToString( "0" ), time.GetnMonth().ToString("0"), time.GetnDay().ToString("0") );
	}

}
