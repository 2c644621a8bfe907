/*
 * Holds one match snapshot: per-team player coordinates, ball position and speed, and the match
 * clock and turn. The copy constructor duplicates a snapshot. MixTwoCoord builds an in-between
 * snapshot for a requested time: it starts from a copy of lhs and linearly blends starter and ball
 * positions toward rhs.
 */
using UnityEngine;

namespace appMatch
{
	public class S_Coordination 
	{
		public S_CoordinationPlayer[,] m_CoordPlayer = new S_CoordinationPlayer[MatchDefine.con_iTeams, MatchDefine.con_iMatchPlayers];
		public float  m_fTime 			= 0;
		public int    m_iMinute			= 0;
		public int    m_iSecond			= 0;
		public int    m_iTurn			= 0;
		public Vector3  m_posLocBall;
		public Vector3  m_posSpdBall;

		public S_Coordination(){}
		
		public S_Coordination(S_Coordination coord){
			// A null source logs an error and leaves this object with its default values.
			if(coord == null) {
				appLog.LogError("coord is null");
				return;
			}
			
			this.m_fTime = coord.m_fTime;
			this.m_iMinute = coord.m_iMinute;
			this.m_iSecond = coord.m_iSecond;
			this.m_iTurn = coord.m_iTurn;
			for(int i=0; i<MatchDefine.con_iTeams; i++){
				for(int j=0; j<MatchDefine.con_iMatchPlayers; j++){
					// Length counts both dimensions, 2 * 18 = 36, so for an array of the default
					// size Length / 2 is 18 and every slot is copied.
					if(j < coord.m_CoordPlayer.Length/2)
						this.m_CoordPlayer[i,j] = coord.m_CoordPlayer[i,j];
				}
			}
			m_posLocBall = coord.m_posLocBall;
			m_posSpdBall = coord.m_posSpdBall;
		}
		
		// 두개의 좌표를 섞어서(2중결합) 새로운 좌표를 만듬
		public static void MixTwoCoord(ref S_Coordination destCoord, float fDestTime, S_Coordination lhs, S_Coordination rhs) // Coord Mix
		{
			// Example: lhs time 10, rhs time 12 and fDestTime 11.5 give a ratio of 0.75, so l is
			// 0.25 and r is 0.75. A time outside the two is clamped to the nearer snapshot.
			float ratio = MatchUtil.VALUE2RATIO(lhs.m_fTime, rhs.m_fTime, fDestTime);
			float l = 1.0f - ratio;
			float r = ratio;
			
			// Starting from a copy of lhs means substitutes, ball speed and every field not
			// blended below keep the lhs values.
			destCoord = new S_Coordination(lhs);
			
			if(r > 1.0f || r < 0.0f || l > 1.0f || l < 0.0f) {
				return;
			}

			for(int i=0; i<MatchDefine.con_iTeams; i++){
				for(int j=0; j<MatchDefine.con_iStarterPlayers; j++){
					S_CoordinationPlayer destCoordPlayer = destCoord.m_CoordPlayer[i,j];
					S_CoordinationPlayer lCoordPlayer = lhs.m_CoordPlayer[i,j];
					S_CoordinationPlayer rCoordPlayer = rhs.m_CoordPlayer[i,j];
					
					// Only the player location is blended; every other player field is taken from
					// lhs.
					destCoordPlayer.m_vLocPlayer = lCoordPlayer.m_vLocPlayer * l + rCoordPlayer.m_vLocPlayer * r;
					destCoordPlayer.m_vLocTarget = lCoordPlayer.m_vLocTarget;
					destCoordPlayer.m_strState = lCoordPlayer.m_strState;
					destCoordPlayer.m_bBallPossessor = lCoordPlayer.m_bBallPossessor;
					destCoordPlayer.m_bKickable = lCoordPlayer.m_bKickable;
					destCoordPlayer.m_bDelayed = lCoordPlayer.m_bDelayed;
					destCoordPlayer.m_fTimeToBall = lCoordPlayer.m_fTimeToBall;
					destCoordPlayer.m_iTimeToBallSeqAll = lCoordPlayer.m_iTimeToBallSeqAll;
					destCoordPlayer.m_iTimeToBallSeqTeam = lCoordPlayer.m_iTimeToBallSeqTeam;
					destCoordPlayer.m_bLastKicker = lCoordPlayer.m_bLastKicker;
					destCoordPlayer.m_fDistToBall = lCoordPlayer.m_fDistToBall;
					destCoordPlayer.m_fVision = lCoordPlayer.m_fVision;
					
					destCoord.m_CoordPlayer[i,j] = destCoordPlayer;
				}
			}
			
			destCoord.m_posLocBall = lhs.m_posLocBall*l + rhs.m_posLocBall*r;
			// Time is blended with the same weights, so within range it equals fDestTime.
			destCoord.m_fTime = lhs.m_fTime*l + rhs.m_fTime*r;
			destCoord.m_iTurn = lhs.m_iTurn;
			destCoord.m_iMinute = lhs.m_iMinute;
			destCoord.m_iSecond = lhs.m_iSecond;
		}
	};
}
