/*
 * Defines the match statistics types. S_Record carries one stat update (record type, team index,
 * player index and value), and S_GoalRecord carries one goal with its scorer, assister and
 * own-goal value. Both store bytes or a ushort and widen them to int in their getters.
 * S_RecordBroadcast holds one set of running figures: SetRecordBroad overwrites the single field
 * matching a record's type, SetData copies another instance, Clear resets, and + sums two
 * instances field by field. MatchUtil reads its stamina, injury and card counts when building the
 * server player info.
 */
using System;
using UnityEngine;

namespace appMatch
{
	public class S_Record 
	{
		/// <summary>
		/// The type is kept as the raw ushort and cast to E_MatchRecordType only when read, so a
		/// value with no matching enum member still passes through GetRecordType.
		/// </summary>
		private ushort m_usRecordType;
		private byte m_cTeamIndex;
		private byte m_cPlayerOriginalIndex;
		private int m_iValue;
		
		/// <summary>
		/// The byte parameters limit team and player indexes to 0..255, so callers must narrow
		/// larger values before constructing.
		/// </summary>
		public S_Record(ushort usRecordType, byte iTeam, byte iPlayer, int iValue){
			m_usRecordType = usRecordType;
			m_cTeamIndex = iTeam;
			m_cPlayerOriginalIndex = iPlayer;
			m_iValue = iValue;
		}
		
		public E_MatchRecordType GetRecordType(){ 
			return (E_MatchRecordType)m_usRecordType;
		}

		public int GetTeamIndex(){ 
			return m_cTeamIndex;
		}
		
		public int GetOriginalIndex(){ 
			return m_cPlayerOriginalIndex;
		}
		
		public int GetValue(){ 
			return m_iValue;
		}
	}
	
	public class S_GoalRecord 
	{
		private byte m_cTeamIndex;
		private byte m_cPlayerOriginalIndexGoal;
		private byte m_cPlayerOriginalIndexAssist;
		/// <summary>
		/// Kept as a byte rather than a bool; GetOWNGoal returns the stored value unchanged as an
		/// int.
		/// </summary>
		private byte m_cOWNGoal;
		
		public S_GoalRecord(byte cTeamIndex, byte cPlayerOriginalIndexGoal, byte cPlayerOriginalIndexAssist, byte cOWNGoal){
			m_cTeamIndex = cTeamIndex;
			m_cPlayerOriginalIndexGoal = cPlayerOriginalIndexGoal;
			m_cPlayerOriginalIndexAssist = cPlayerOriginalIndexAssist;
			m_cOWNGoal = cOWNGoal;
		}
		
		public int GetTeamIndex(){ 
			return m_cTeamIndex;
		}
		
		public int GetOriginalIndexGoal(){ 
			return m_cPlayerOriginalIndexGoal;
		}
		
		public int GetOriginalIndexAssist(){ 
			return m_cPlayerOriginalIndexAssist;
		}
		
		public int GetOWNGoal(){ 
			return m_cOWNGoal;
		}
	}

	// 반복하면서 계속 변하는값
	public class S_RecordBroadcast
	{
		/// <summary>
		/// Each field holds the latest value received for its record type, not a count accumulated
		/// here, because SetRecordBroad replaces it on every record.
		/// </summary>
		public int		m_iScore			= 0;
		public int		m_iAssist			= 0;
		public int		m_iShoot			= 0;
		public int		m_iShootOnTarget	= 0;
		public int		m_iPassTry			= 0;
		public int		m_iPassSuccess		= 0; 
		public int		m_iIntercept		= 0; 
		public int		m_iBlocking			= 0; 
		public int		m_iHeading			= 0; 
		public int		m_iStreal			= 0; 
		public int		m_iCornerKick		= 0; 
		public int		m_iFreeKick			= 0;
		public int		m_iPenaltyKick		= 0;
		public int		m_iPKGoal			= 0; 
		public int		m_iOwnGoal			= 0; 
		public int		m_iInjury			= 0; 
		public int		m_iFoul				= 0; 
		public int		m_iYellowCard		= 0; 
		public int		m_iRedCard			= 0;
		public int		m_iRunDistance		= 0;
		public int		m_iStamina			= 0;	// 0이하면 기절상태.
		public int		m_iRating			= 0;
		public int		m_iPossessionRateTotal 		= 0; // -1은 퍼센테이지 계산을 하지않겠다는 것을 의미
		public int		m_iPossessionRateAttack 	= 0;
		public int		m_iPossessionRateMiddle 	= 0;
		public int		m_iPossessionRateDefence 	= 0;
		/// <summary>
		/// m_iPlayingSecond is not touched by SetRecordBroad, SetData, Clear or the + operator, so
		/// only direct assignment changes it.
		/// </summary>
		public int  	m_iPlayingSecond 			= 0;

		public S_RecordBroadcast(){
			Clear();
		}

		public void SetRecordBroad(S_Record record){
			// Record types not listed below, including any value with no enum member, change
			// nothing. The record's team and player indexes are used only in the score log, so
			// routing the right player's records here is left to the caller.
			switch(record.GetRecordType()){
			case E_MatchRecordType.Score:
				m_iScore = record.GetValue();
				// Only nonzero scores are logged, so a reset to 0 stays silent.
				if(record.GetValue() != 0) appLog.Log(string.Format("골 레코드 : Type {0}, Team {1}, OrgIndex {2}, Value {3}", record.GetRecordType(), record.GetTeamIndex(), record.GetOriginalIndex(), record.GetValue()));
				break;
			case E_MatchRecordType.Assist:
				m_iAssist = record.GetValue();
				break;
			case E_MatchRecordType.Shoot:
				m_iShoot = record.GetValue();
				break;
			case E_MatchRecordType.ShootOnTarget:
				m_iShootOnTarget = record.GetValue();
				break;
			case E_MatchRecordType.PassTry:
				m_iPassTry = record.GetValue();
				break;
			case E_MatchRecordType.PassSuccess:
				m_iPassSuccess = record.GetValue();
				break;
			case E_MatchRecordType.Intercept:
				m_iIntercept = record.GetValue();
				break;
			case E_MatchRecordType.Blocking:
				m_iBlocking = record.GetValue();
				break;
			case E_MatchRecordType.Heading:
				m_iHeading = record.GetValue();
				break;
			case E_MatchRecordType.Steal:
				m_iStreal = record.GetValue();
				break;		
			case E_MatchRecordType.CornerKick:
				m_iCornerKick = record.GetValue();
				break;
			case E_MatchRecordType.FreeKick:
				m_iFreeKick = record.GetValue();
				break;
			case E_MatchRecordType.PenaltyKick:
				m_iPenaltyKick = record.GetValue();
				break;	
			case E_MatchRecordType.PKGoal:
				m_iPKGoal = record.GetValue();
				break;	
			case E_MatchRecordType.OwnGoal:
				m_iOwnGoal = record.GetValue();
				break;	
			case E_MatchRecordType.Injury:
				m_iInjury = record.GetValue();
				break;	
			case E_MatchRecordType.Foul:
				m_iFoul = record.GetValue();
				break;	
			case E_MatchRecordType.YellowCard:
				// The count is checked before it is overwritten. With 0 stored, a record of 1 only
				// sets the yellow count; with 1 stored, a record of 2 also sets m_iRedCard to 1.
				// Any YellowCard record arriving while the count is above zero sets the red card,
				// whatever its value.
				if(m_iYellowCard > 0)
					m_iRedCard = 1;
				m_iYellowCard = record.GetValue();
				break;	
			case E_MatchRecordType.RedCard:
				// A RedCard record overwrites m_iRedCard, so it can also clear a red card set by
				// the yellow rule above.
				m_iRedCard = record.GetValue();
				break;	
			case E_MatchRecordType.RunDistance:
				m_iRunDistance = record.GetValue();
				break;		
			case E_MatchRecordType.Stamina:
				m_iStamina = record.GetValue();
				break;	
			case E_MatchRecordType.Rating:
				m_iRating = record.GetValue();
				break;
			case E_MatchRecordType.PossessionRateTotal:
				m_iPossessionRateTotal = record.GetValue();
				break;
			case E_MatchRecordType.PossessionRateAttack:
				m_iPossessionRateAttack = record.GetValue();
				break;
			case E_MatchRecordType.PossessionRateMiddle:
				m_iPossessionRateMiddle = record.GetValue();
				break;
			case E_MatchRecordType.PossessionRateDefence:
				m_iPossessionRateDefence = record.GetValue();
				break;			
			}
		}
		
		public void SetData(S_RecordBroadcast recordBroadcastData){
			// Copies every stat field except m_iPlayingSecond; a null source throws
			// NullReferenceException.
			m_iScore = recordBroadcastData.m_iScore;			
			m_iAssist = recordBroadcastData.m_iAssist;
			m_iShoot = recordBroadcastData.m_iShoot;
			m_iShootOnTarget = recordBroadcastData.m_iShootOnTarget;	
			m_iPassTry = recordBroadcastData.m_iPassTry;
			m_iPassSuccess = recordBroadcastData.m_iPassSuccess;	
			m_iIntercept = recordBroadcastData.m_iIntercept;		
			m_iBlocking = recordBroadcastData.m_iBlocking;		
			m_iHeading = recordBroadcastData.m_iHeading;			
			m_iStreal = recordBroadcastData.m_iStreal;			
			m_iCornerKick = recordBroadcastData.m_iCornerKick;	
			m_iFreeKick = recordBroadcastData.m_iFreeKick;		
			m_iPenaltyKick = recordBroadcastData.m_iPenaltyKick;	
			m_iPKGoal = recordBroadcastData.m_iPKGoal; 			
			m_iOwnGoal = recordBroadcastData.m_iOwnGoal; 		
			m_iInjury = recordBroadcastData.m_iInjury; 			
			m_iFoul = recordBroadcastData.m_iFoul;				
			m_iYellowCard = recordBroadcastData.m_iYellowCard; 	
			m_iRedCard = recordBroadcastData.m_iRedCard;
			m_iRunDistance = recordBroadcastData.m_iRunDistance;
			m_iStamina = recordBroadcastData.m_iStamina;	
			m_iRating = recordBroadcastData.m_iRating;
			m_iPossessionRateTotal = recordBroadcastData.m_iPossessionRateTotal;
			m_iPossessionRateAttack = recordBroadcastData.m_iPossessionRateAttack;
			m_iPossessionRateMiddle = recordBroadcastData.m_iPossessionRateMiddle;
			m_iPossessionRateDefence = recordBroadcastData.m_iPossessionRateDefence;	
		}
		
		public void Clear(bool PossessionRate=true){
			m_iScore = 0;
			m_iAssist = 0;
			m_iShoot = 0;
			m_iShootOnTarget = 0;
			m_iPassTry = 0;
			m_iPassSuccess = 0;
			m_iIntercept = 0;
			m_iBlocking = 0;
			m_iHeading = 0;
			m_iStreal = 0;
			m_iCornerKick = 0;
			m_iFreeKick = 0;
			m_iPenaltyKick = 0;
			m_iPKGoal = 0; 
			m_iOwnGoal = 0; 
			m_iInjury = 0; 
			m_iFoul = 0;
			m_iYellowCard = 0; 
			m_iRedCard = 0;
			m_iRunDistance = 0;
			m_iStamina = 0;
			m_iRating = 0;
			// With PossessionRate false the method stops here, keeping the four possession-rate
			// fields while the counters above are zeroed.
			if(!PossessionRate) return;
			m_iPossessionRateTotal = 0;
			m_iPossessionRateAttack = 0;
			m_iPossessionRateMiddle = 0;
			m_iPossessionRateDefence = 0;
		}
		
		public static S_RecordBroadcast operator + (S_RecordBroadcast v1, S_RecordBroadcast v2) {
			// The object initializer runs after the constructor's Clear, so these sums replace the
			// zeroed values, and m_iPlayingSecond stays 0. Example: scores 1 and 2 give 3. Every
			// field is summed, including stamina, rating and the possession rates. Both operands
			// must be non-null.
			return new S_RecordBroadcast(){
				m_iScore = v1.m_iScore + v2.m_iScore,
				m_iAssist = v1.m_iAssist + v2.m_iAssist,
				m_iShoot = v1.m_iShoot + v2.m_iShoot,
				m_iShootOnTarget = v1.m_iShootOnTarget + v2.m_iShootOnTarget,
				m_iPassTry = v1.m_iPassTry + v2.m_iPassTry,
				m_iPassSuccess = v1.m_iPassSuccess + v2.m_iPassSuccess,
				m_iIntercept = v1.m_iIntercept + v2.m_iIntercept,
				m_iBlocking = v1.m_iBlocking + v2.m_iBlocking,
				m_iHeading = v1.m_iHeading + v2.m_iHeading,
				m_iStreal = v1.m_iStreal + v2.m_iStreal,
				m_iCornerKick = v1.m_iCornerKick + v2.m_iCornerKick,
				m_iFreeKick = v1.m_iFreeKick + v2.m_iFreeKick ,
				m_iPenaltyKick = v1.m_iPenaltyKick + v2.m_iPenaltyKick,
				m_iPKGoal = v1.m_iPKGoal + v2.m_iPKGoal,
				m_iOwnGoal = v1.m_iOwnGoal + v2.m_iOwnGoal,
				m_iInjury = v1.m_iInjury + v2.m_iInjury,
				m_iFoul = v1.m_iFoul + v2.m_iFoul,
				m_iYellowCard = v1.m_iYellowCard + v2.m_iYellowCard,
				m_iRedCard = v1.m_iRedCard + v2.m_iRedCard,
				m_iRunDistance = v1.m_iRunDistance + v2.m_iRunDistance,
				m_iStamina = v1.m_iStamina + v2.m_iStamina,
				m_iRating = v1.m_iRating + v2.m_iRating,
				m_iPossessionRateTotal = v1.m_iPossessionRateTotal + v2.m_iPossessionRateTotal,
				m_iPossessionRateAttack = v1.m_iPossessionRateAttack + v2.m_iPossessionRateAttack,
				m_iPossessionRateMiddle = v1.m_iPossessionRateMiddle + v2.m_iPossessionRateMiddle,
				m_iPossessionRateDefence = v1.m_iPossessionRateDefence + v2.m_iPossessionRateDefence,
			};
		}
	}
}
