using UnityEngine;

namespace appMatch
{
	/// <summary>
	/// This is a value type, so assigning or returning it copies every field, and changes to a copy
	/// do not reach the original.
	/// </summary>
	public struct S_CoordinationPlayer
	{
		public Vector3 m_vLocPlayer;
		public Vector3 m_vLocTarget;
		public Vector3 m_vSpdPlayer;

		public string m_strState;
		public bool m_bBallPossessor;
		public bool m_bKickable;
		public bool m_bDelayed;
		public bool m_bLastKicker;				//< Use this property only to express kickable area.
		public float m_fTimeToBall;
		public int   m_iTimeToBallSeqAll;
		public int   m_iTimeToBallSeqTeam;	//< To know my rank is need.
		public float m_fDistToBall;
		public float m_fVision;
	};
}
