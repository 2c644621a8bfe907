using UnityEngine;
using netCommon;
using contentsBase;
using dataCommon;
using utilCommon;

/// <summary>
/// 선수 정보..
/// </summary>
public class TrainingPlayerInfo : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Works out the player's level, treating keepers separately, but nothing is shown with the
	/// result yet.
	/// </summary>
	public void SetData( T_stPlayerInfo pPlayerinfo )
	{
		bool bGk = false;
		// Keepers are detected by best position, and the level conversion changes for them.
		if( UIDefineInfo.ConvertBestPosition( pPlayerinfo.m_stPosition ) == UIDefineInfo.PositionType.GK )
		{
			bGk = true;
		}
		int	 nLevel = UIDefineInfo.ConvertLevel( pPlayerinfo.m_stAbility, bGk );


	}
}
