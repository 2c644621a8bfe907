/*
 * Computes derived player values from a player record and from config values read through the
 * theManagerBaseData singleton. These are season-adjusted age, stamina and satisfaction that
 * change with elapsed server time, the number of playable positions, and a money chain. In that
 * chain, ability, position and age worth feed the annual salary, the contract deposit and the
 * current price. Most methods are static and keep no state. The ability decline method and the two
 * experience methods are instance methods, and the decline method writes its result back through a
 * ref parameter.
 */
using UnityEngine;
using System;

namespace contentsBase
{
	/// <summary>
	/// Has no fields, so every result depends only on the arguments and on the config and table
	/// data looked up through the singleton.
	/// </summary>
	public class PlayerFunction
	{
		/// <summary>
		/// 선수 나이 계산 (이적, 계약 적용 전)
		/// </summary>
		/// <param name="playerInfo"></param>
		/// <param name="currentSeason"></param>
		/// <returns></returns>
		public static byte		GetPlayerAge( T_stPlayerInfo playerInfo , int currentSeason )
		{
			// A positive dormant season replaces the passed season, so ageing stops at that
			// season; zero or less means the passed season is used.
			if ( playerInfo.m_stPlayerInfoBasic.m_serialSeasonDormant > 0)
			{
				currentSeason = playerInfo.m_stPlayerInfoBasic.m_serialSeasonDormant;
			}

			// Age grows by one per season since m_nSerialSeason: stored age 20 with
			// m_nSerialSeason 3 gives 22 in season 5, or 21 if the dormant season is 4. The sum is
			// cast to byte.
			return (byte)(playerInfo.m_stPlayerInfoBasic.m_byAge + currentSeason - playerInfo.m_stPlayerInfoBasic.m_nSerialSeason);
		}

		/// <summary>
		/// Returns the stored age as it is, with no season adjustment; the one-argument worth-age
		/// and price overloads are built on this.
		/// </summary>
		public static byte		GetPlayerAge( T_stPlayerInfo playerInfo )
		{
			return playerInfo.m_stPlayerInfoBasic.m_byAge;
		}

		/// <summary>
		/// Same season-adjusted rule as the T_stPlayerInfo overload, applied to the large card
		/// record's basic info.
		/// </summary>
		public static byte		GetPlayerAge( T_stPlayerCardInfo_Big playerInfo , int currentSeason )
		{
			if ( playerInfo.m_stPlayerInfoBasic.m_serialSeasonDormant > 0)
			{
				currentSeason = playerInfo.m_stPlayerInfoBasic.m_serialSeasonDormant;
			}
			
			return (byte)(playerInfo.m_stPlayerInfoBasic.m_byAge + currentSeason - playerInfo.m_stPlayerInfoBasic.m_nSerialSeason);
		}

		/// <summary>
		/// 선수 스태미너 계산
		/// </summary>
		/// <param name="playerInfo"></param>
		public static byte      GetPlayerStamina( T_stPlayerInfo playerInfo , T_MINIDATETIME currentServerTime )
		{
			int staminaResult = 0;
			float staminaIncreasePerHour = 0f;
			
			// Whole minutes between the last stamina update and the given server time; a last
			// update later than the server time gives a negative count and lowers stamina.
			int diffMin = (int) T_MINIDATETIME.DateDiff("n", playerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime, currentServerTime);

			// Config gives the recovery per hour, divided by 60 below to get a per-minute rate.
			staminaIncreasePerHour = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("staminaIncreasePerHour");
			
			// Example: stamina 70, 30 minutes elapsed and 20 per hour give 70 + 30 * 20 / 60 = 80;
			// any fraction is dropped by the int cast.
			staminaResult = (int) ( playerInfo.m_stPlayerInfoBasic.m_byStamina + ( diffMin * ( staminaIncreasePerHour / 60f ) ) );
			// Clamped to 0..100 before the byte cast.
			if( 100 < staminaResult )
			{
				staminaResult = 100;
			}
			else if( 0 > staminaResult )
			{
				staminaResult = 0;
			}

			return (byte) staminaResult;
		}

		/// <summary>
		/// 선수 포지션을 몇군데까지 볼 수 있는지
		/// </summary>
		/// <param name="playerInfo"></param>
		/// <returns></returns>
		public static int GetPlayerPossiblePosCount( T_stPlayerInfo playerInfo )
		{
			int possiblePosCount = 0;
			
			T_stPlayerPosition playerPosition = playerInfo.m_stPosition;
			// Copies the 16 position values into an array in the same GK to WFR order that
			// GetStringPosition uses, so they can be counted in one loop.
			byte[] playerPosArray = new byte[16];

			playerPosArray[0] = playerPosition.m_POS_GK;
			playerPosArray[1] = playerPosition.m_POS_DL;
			playerPosArray[2] = playerPosition.m_POS_DC;
			playerPosArray[3] = playerPosition.m_POS_DR;
			playerPosArray[4] = playerPosition.m_POS_WBL;
			playerPosArray[5] = playerPosition.m_POS_DMC;
			playerPosArray[6] = playerPosition.m_POS_WBR;
			playerPosArray[7] = playerPosition.m_POS_ML;
			playerPosArray[8] = playerPosition.m_POS_MC;
			playerPosArray[9] = playerPosition.m_POS_MR;
			playerPosArray[10] = playerPosition.m_POS_AML;
			playerPosArray[11] = playerPosition.m_POS_AMC;
			playerPosArray[12] = playerPosition.m_POS_AMR;
			playerPosArray[13] = playerPosition.m_POS_WFL;
			playerPosArray[14] = playerPosition.m_POS_ST;
			playerPosArray[15] = playerPosition.m_POS_WFR;

			for( int i=0 ; 16 > i ; ++i )
			{
				// Any nonzero value counts as playable whatever its size, so the result is 0 to
				// 16.
				if( 0 < playerPosArray[i] )
				{
					++possiblePosCount;
				}
			}

			return possiblePosCount;
		}

		#region SalaryInfo

		/// <summary>
		/// 선수 가치 계산 - 능력치
		/// </summary>
		/// <param name="playerInfo"></param>
		/// <returns></returns>
		public static int GetPlayerWorthAbil( T_stPlayerInfo playerInfo )
		{
			int playerWorthAbil;
			float avgAbil = 0.0f;
			
			// playerMinPrice is a floor here and is applied again by GetPlayerAnnualSalary.
			float playerMinPrice = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("playerMinPrice");
			float playerPayPower = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("playerPayPower");
			float playerPayConst = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("playerPayConst");
			
			avgAbil = playerInfo.m_stPlayerInfoBasic.m_fAvgAbility;
			// Worth grows as a power of the average ability: average 50, power 2 and constant 10
			// give 50^2 * 10 = 25000, truncated to int.
			playerWorthAbil = (int)( Math.Pow( avgAbil , playerPayPower ) * playerPayConst );

			// Values below the configured minimum are raised to it, so the ability worth never
			// drops below playerMinPrice after the int cast.
			if( playerWorthAbil < playerMinPrice )
			{
				playerWorthAbil = (int)playerMinPrice;
			}

			return playerWorthAbil;
		}

		/// <summary>
		/// 선수 가치 계산 - 포지션
		/// </summary>
		/// <param name="playerInfo"></param>
		/// <returns></returns>
		public static float GetPlayerWorthPos( T_stPlayerInfo playerInfo )
		{
			float playerWorthPos = 0;
			int possibleNum = 0;
			
			float contractDepositPosition_A = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositPosition_A");
			float contractDepositPosition_B = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositPosition_B");
			float contractDepositPosition_C = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositPosition_C");
			
			possibleNum = GetPlayerPossiblePosCount( playerInfo );

			// Precedence applies the division to the power only, giving A + count^B / C. Example:
			// A 1, B 2, C 100 and 3 positions give 1 + 9 / 100 = 1.09.
			playerWorthPos = contractDepositPosition_A + (float) Math.Pow( possibleNum , contractDepositPosition_B ) / contractDepositPosition_C;
			
			return playerWorthPos;
		}

		/// <summary>
		/// 선수 가치 -나이 (현재 시즌 기준 나이)
		/// </summary>
		/// <param name="playerInfo"></param>
		/// <returns></returns>
		public static float GetPlayerWorthAge( T_stPlayerInfo playerInfo , int currentSeason )
		{
			float playerWorthAge = 0f;
			byte playerAge = 0;
			// This overload uses the season-adjusted age; apart from that age, the overload below
			// computes the same way.
			float contractDepositAge_A = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_A");
			float contractDepositAge_B = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_B");
			float contractDepositAge_C = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_C");
			float contractDepositAge_D = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_D");
			float contractDepositAge_E = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_E");
			float renewContractStartAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractStartAge");
			float renewContractEndAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractEndAge");
			
			playerAge = GetPlayerAge( playerInfo , currentSeason );
			
			// Age is clamped into the renew-contract age range before the curve is applied, so
			// ages outside it get the edge value.
			if ( playerAge < renewContractStartAge)
			{
				playerAge = (byte)renewContractStartAge;
			}
			else if (playerAge > renewContractEndAge)
			{
				playerAge = (byte)renewContractEndAge;
			}

			// Curve is (A * age^B + C * age + D) * E on the clamped age; its result multiplies
			// straight into the price in GetPlayerPrice.
			playerWorthAge = ( contractDepositAge_A * (float)Math.Pow( playerAge , contractDepositAge_B ) +
				contractDepositAge_C * playerAge + contractDepositAge_D ) * contractDepositAge_E;
			
			return playerWorthAge;
		}

		/// <summary>
		/// 선수 가치 -나이
		/// </summary>
		/// <returns></returns>
		public static float GetPlayerWorthAge( T_stPlayerInfo playerInfo )
		{
			float playerWorthAge = 0f;
			byte playerAge = 0;
			float contractDepositAge_A = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_A");
			float contractDepositAge_B = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_B");
			float contractDepositAge_C = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_C");
			float contractDepositAge_D = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_D");
			float contractDepositAge_E = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_E");
			float renewContractStartAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractStartAge");
			float renewContractEndAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractEndAge");
			
			// Uses the stored age with no season adjustment; the clamping and curve below match
			// the season-based overload.
			playerAge = GetPlayerAge( playerInfo );
			
			if(playerAge < renewContractStartAge)
			{
				playerAge = (byte)renewContractStartAge;
			}
			else if(playerAge > renewContractEndAge)
			{
				playerAge = (byte)renewContractEndAge;
			}

			playerWorthAge = ( contractDepositAge_A * (float)Math.Pow( playerAge , contractDepositAge_B ) +
				contractDepositAge_C * playerAge + contractDepositAge_D ) * contractDepositAge_E;
			
			return playerWorthAge;
		}

		/// <summary>
		/// 선수 연봉 계산
		/// </summary>
		/// <param name="playerInfo"></param>
		/// <returns></returns>
		public static int GetPlayerAnnualSalary( T_stPlayerInfo playerInfo )
		{
			int annualSalary;

			int playerWorthAbil;
			float playerWorthPos;
			float contractDepositSat;
			
			float playerMinPrice = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("playerMinPrice");

			float contractDepositSatisfaction_A = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositSatisfaction_A");
			float contractDepositSatisfaction_B = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositSatisfaction_B");
			float contractDepositSatisfaction_C = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositSatisfaction_C");

			playerWorthAbil = GetPlayerWorthAbil( playerInfo );
			playerWorthPos = GetPlayerWorthPos( playerInfo );
			// Satisfaction factor is A + (B - satisfaction) / C, so with a positive C lower
			// satisfaction gives a larger factor. Example: A 1, B 100, C 1000 and satisfaction 80
			// give 1 + 20 / 1000 = 1.02.
			contractDepositSat = contractDepositSatisfaction_A + ( contractDepositSatisfaction_B - playerInfo.m_bySatisfaction ) / contractDepositSatisfaction_C;
			
			// Salary multiplies ability worth, position multiplier and satisfaction factor; age
			// does not enter the salary, unlike GetPlayerPrice.
			annualSalary = (int)( playerWorthAbil * playerWorthPos * contractDepositSat );
			
			// The floor is applied before the rounding down on return, so the result is the
			// floored amount cut to a multiple of 1000, for example 12345 becomes 12000.
			if( annualSalary < playerMinPrice )
			{
				annualSalary = (int)playerMinPrice;
			}

			return ( annualSalary / 1000 ) * 1000; // 1000 단위 절삭
		}

		/// <summary>
		/// 계약서 체결금 계산식
		/// </summary>
		/// <param name="playerInfo"></param>
		/// <param name="nContractSeason"></param>
		/// <param name="currentSeason"></param>
		/// <returns></returns>
		public static int GetPlayerContractDeposit( T_stPlayerInfo playerInfo , int nContractSeason , int currentSeason )
		{
			// Deposit for signing nContractSeason more seasons. The remaining seasons plus the new
			// ones set the total length. Age relative to the peak age and that length shape a
			// ratio, and the deposit is new seasons times annual salary times the ratio. Returns
			// -1 when the total exceeds renewContractMaxSeason.
			int ContractDeposit;
			
			byte age;
			int remainSeason = 0;
			int totalContractSeason = 0;
			float ratioD = 0f;
			float ratio = 1f;
			int annualSalary = 0;

			float renewContractStartAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractStartAge");
			float renewContractEndAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractEndAge");
			float peakAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractPeakAge");
			float renewContract_A = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContract_A");
			float renewContract_B = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContract_B");
			float renewContract_C = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContract_C");
			
			float renewContract_D1 = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContract_D1");
			float renewContract_D2 = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContract_D2");
			float renewContract_E = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContract_E");

			float maxContractSeason = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractMaxSeason");
			
			age = GetPlayerAge( playerInfo , currentSeason );

			// Seasons left on the current contract, with an expired contract counted as 0.
			// Example: a contract ending in season 7, current season 5 and 3 new seasons give a
			// total of 5.
			remainSeason = playerInfo.m_nContractEndSeason - currentSeason;

			if ( remainSeason < 0 )
			{
				remainSeason = 0;
			}

			totalContractSeason = remainSeason + nContractSeason;
			
			// Age is clamped to the renew-contract range before it is compared with the peak age
			// and used in the ratio.
			if ( renewContractStartAge > age )
			{
				age = (byte)renewContractStartAge;
			}
			else if ( renewContractEndAge < age )
			{
				age = (byte)renewContractEndAge;
			}
			
			// Players at or below the peak age use D1 and older players use D2; exactly the peak
			// age gets D1.
			if ( peakAge >= age )
			{
				ratioD = renewContract_D1;
			}
			else
			{
				ratioD = renewContract_D2;
			}
			
			// The salary is computed even when the length check below then returns -1.
			annualSalary = GetPlayerAnnualSalary( playerInfo );

			// A total of 0 or 1 season keeps ratio 1. Longer totals use A + total * B + (peak -
			// age) * ((total - C) * D + E), where peak - age is negative past the peak.
			if ( totalContractSeason > 1 )
			{
				ratio = renewContract_A + totalContractSeason * renewContract_B + (peakAge - age) * ((totalContractSeason - renewContract_C) * ratioD + renewContract_E);
			}

			// -1 marks a total that is too long; callers need to test for it before treating the
			// result as an amount.
			if( maxContractSeason < totalContractSeason )
			{
				return -1; //최대 계약 연수(계약하려는 연수에 고려해서) 넘어서면 다시 계산
			}

			// Only the newly added seasons multiply the salary, and the remaining seasons affect
			// the ratio alone. Example: 3 new seasons, salary 30000 and ratio 1.2 give 108000.
			ContractDeposit = (int)( nContractSeason * annualSalary * ratio );

			return ContractDeposit;
		}

		/// <summary>
		/// 현재가치 계산
		/// </summary>
		/// <param name="playerInfo"></param>
		/// <returns></returns>
		public static int GetPlayerPrice( T_stPlayerInfo playerInfo , int currentSeason )
		{
			int playerPrice = 0;

			int playerWorthAbil;
			float playerWorthPos;
			float playerWorthAge;

			// Price is ability worth times position multiplier times season-adjusted age worth.
			// There is no minimum floor here, only the rounding down to a multiple of 1000.
			playerWorthAbil = GetPlayerWorthAbil( playerInfo );
			playerWorthPos = GetPlayerWorthPos( playerInfo );
			playerWorthAge = GetPlayerWorthAge( playerInfo , currentSeason );
			playerPrice = (int)( playerWorthAbil * playerWorthPos * playerWorthAge );

			return ( playerPrice / 1000 ) * 1000; // 1000 단위 절삭
		}

		/// <summary>
		/// 현재가치 계산 - 계약데이터로하면 계약 연수가 0이면 계산해지는 문제가 있어서 다시 생성
		/// </summary>
		/// <param name="playerInfo"></param>
		/// <returns></returns>
		public static int GetPlayerPrice( T_stPlayerInfo playerInfo )
		{
			int playerPrice = 0;
			
			int playerWorthAbil;
			float playerWorthPos;
			float playerWorthAge;
			
			// Same as the season-based price but with the stored-age worth, so no season number is
			// needed.
			playerWorthAbil = GetPlayerWorthAbil( playerInfo );
			playerWorthPos = GetPlayerWorthPos( playerInfo );
			playerWorthAge = GetPlayerWorthAge( playerInfo );
			playerPrice = (int)( playerWorthAbil * playerWorthPos * playerWorthAge );
			
			return ( playerPrice / 1000 ) * 1000; // 1000 단위 절삭
		}

		#endregion

		#region Ability

        /// <summary>
        /// 실제 선수 나이에 맞춰서 설정
        /// </summary>
        /// <param name="playerInfo"></param>
        /// <param name="currentSeason"></param>
        public void SetPlayerAbilDecline( ref T_stPlayerInfo playerInfo , int currentSeason )
        {
            // Age is season-adjusted the same way as in the price calculations, including the
            // dormant-season freeze.
            byte playerAge = GetPlayerAge( playerInfo , currentSeason );

            // Players younger than their decline age are returned untouched.
            if (GetPlayerAge(playerInfo, currentSeason) < playerInfo.m_stPlayerInfoBasic.m_byDeclineAge)
            {
                return;
            }

            float decreaseNumber = 0;


            // The loss fraction grows by the decline rate for each year from the decline age,
            // counting that age itself: age 32, decline age 30 and rate 5 give 3 * 0.05 = 0.15.
            decreaseNumber = ((playerAge - playerInfo.m_stPlayerInfoBasic.m_byDeclineAge + 1) * (playerInfo.m_stPlayerInfoBasic.m_byDeclineRate / 100f));

            // Each of the 30 abilities below loses its own value times the fraction, truncated to
            // byte: 80 * 0.15 = 12, so 80 becomes 68. Every call applies the full fraction to the
            // current values again, so two calls compound the loss.
            playerInfo.m_stAbility.ab_att_Pass -= (byte) (playerInfo.m_stAbility.ab_att_Pass * decreaseNumber);
            playerInfo.m_stAbility.ab_att_Cross -= (byte) (playerInfo.m_stAbility.ab_att_Cross * decreaseNumber);
            playerInfo.m_stAbility.ab_att_Shoot -= (byte) (playerInfo.m_stAbility.ab_att_Shoot * decreaseNumber);
            playerInfo.m_stAbility.ab_att_OffTheBall -= (byte) (playerInfo.m_stAbility.ab_att_OffTheBall * decreaseNumber);
            playerInfo.m_stAbility.ab_att_Dribble -= (byte) (playerInfo.m_stAbility.ab_att_Dribble * decreaseNumber);
            playerInfo.m_stAbility.ab_att_Touch -= (byte) (playerInfo.m_stAbility.ab_att_Touch * decreaseNumber);
            
            playerInfo.m_stAbility.ab_def_Pressure -= (byte)(playerInfo.m_stAbility.ab_def_Pressure * decreaseNumber);
            playerInfo.m_stAbility.ab_def_Marking -= (byte)(playerInfo.m_stAbility.ab_def_Marking * decreaseNumber);
            playerInfo.m_stAbility.ab_def_Positioning -= (byte)(playerInfo.m_stAbility.ab_def_Positioning * decreaseNumber);
            playerInfo.m_stAbility.ab_def_Tackle -= (byte)(playerInfo.m_stAbility.ab_def_Tackle * decreaseNumber);
            playerInfo.m_stAbility.ab_def_Intercept -= (byte)(playerInfo.m_stAbility.ab_def_Intercept * decreaseNumber);
            playerInfo.m_stAbility.ab_def_Concentration -= (byte)(playerInfo.m_stAbility.ab_def_Concentration * decreaseNumber);
            
            playerInfo.m_stAbility.ab_phy_Speed -= (byte)(playerInfo.m_stAbility.ab_phy_Speed * decreaseNumber);
            playerInfo.m_stAbility.ab_phy_Accel -= (byte)(playerInfo.m_stAbility.ab_phy_Accel * decreaseNumber);
            playerInfo.m_stAbility.ab_phy_Agility -= (byte)(playerInfo.m_stAbility.ab_phy_Agility * decreaseNumber);
            playerInfo.m_stAbility.ab_phy_Balance -= (byte)(playerInfo.m_stAbility.ab_phy_Balance * decreaseNumber);
            playerInfo.m_stAbility.ab_phy_Stamina -= (byte)(playerInfo.m_stAbility.ab_phy_Stamina * decreaseNumber);
            playerInfo.m_stAbility.ab_phy_Jump -= (byte)(playerInfo.m_stAbility.ab_phy_Jump * decreaseNumber);
            
            playerInfo.m_stAbility.ab_men_Creativity -= (byte)(playerInfo.m_stAbility.ab_men_Creativity * decreaseNumber);
            playerInfo.m_stAbility.ab_men_Vision -= (byte)(playerInfo.m_stAbility.ab_men_Vision * decreaseNumber);
            playerInfo.m_stAbility.ab_men_Determination -= (byte)(playerInfo.m_stAbility.ab_men_Determination * decreaseNumber);
            playerInfo.m_stAbility.ab_men_Decision -= (byte)(playerInfo.m_stAbility.ab_men_Decision * decreaseNumber);
            playerInfo.m_stAbility.ab_men_Aggressive -= (byte)(playerInfo.m_stAbility.ab_men_Aggressive * decreaseNumber);
            playerInfo.m_stAbility.ab_men_Influence -= (byte)(playerInfo.m_stAbility.ab_men_Influence * decreaseNumber);
            
            playerInfo.m_stAbility.ab_gk_Reflex -= (byte)(playerInfo.m_stAbility.ab_gk_Reflex * decreaseNumber);
            playerInfo.m_stAbility.ab_gk_Command -= (byte)(playerInfo.m_stAbility.ab_gk_Command * decreaseNumber);
            playerInfo.m_stAbility.ab_gk_GoalKick -= (byte)(playerInfo.m_stAbility.ab_gk_GoalKick * decreaseNumber);
            playerInfo.m_stAbility.ab_gk_OneOnOne -= (byte)(playerInfo.m_stAbility.ab_gk_OneOnOne * decreaseNumber);
            playerInfo.m_stAbility.ab_gk_Handling -= (byte)(playerInfo.m_stAbility.ab_gk_Handling * decreaseNumber);
            playerInfo.m_stAbility.ab_gk_ArialAbility -= (byte)(playerInfo.m_stAbility.ab_gk_ArialAbility * decreaseNumber);
        }

		#endregion

		#region Grade

		/// <summary>
		/// 평균 능력치로 선수 grade 계산
		/// </summary>
		/// <param name="fAvgAbility"></param>
		/// <returns></returns>
		public static int GetPlayerGrade( float fAvgAbility )
		{
			int nGrade = 0;
			
			// Reads the player grade table rows through the base data singleton and takes the
			// first row whose range holds the average.
			dataCommon.dataLinkBase gradeBase = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_PlayerGrade);
			foreach( hdPlayerGrade grade in gradeBase.GetLinked() )
			{
				// Each range is open at the minimum and closed at the maximum, so an average
				// exactly equal to a row's m_nMinAvg does not match that row.
				if( fAvgAbility > grade.m_nMinAvg && fAvgAbility <= grade.m_nMaxAvg )
				{
					// The grade is the matching row's index; if no row matches, the grade stays 0.
					nGrade = grade.GetIndex();
					break;
				}
			}
			
			// Grades above 11 are returned as 11.
			if( nGrade > 11 )
			{
				return 11;
			}
			
			return nGrade;
		}

		#endregion
		
		#region utility

		/// <summary>
		/// 포지션 string 이 들어가있는 데이터 찾기
		/// </summary>
		/// <param name="stPosition"></param>
		/// <returns></returns>
		public static string GetStringPosition( T_stPlayerPosition stPosition )
		{
			// Appends each enabled position's label padded with spaces, in fixed order: GK and DC
			// give " GK  DC " with two spaces between labels, and no enabled position gives an
			// empty string.
			string strPosString = string.Empty;

			if( 0 != stPosition.m_POS_GK ) 		{ strPosString += " GK ";		}
			if( 0 != stPosition.m_POS_DL ) 		{ strPosString += " DL ";		}
			if( 0 != stPosition.m_POS_DC ) 		{ strPosString += " DC ";		}
			if( 0 != stPosition.m_POS_DR ) 		{ strPosString += " DR ";		}
			if( 0 != stPosition.m_POS_WBL ) 	{ strPosString += " WBL "; 		}
			if( 0 != stPosition.m_POS_DMC ) 	{ strPosString += " DMC "; 		}
			if( 0 != stPosition.m_POS_WBR ) 	{ strPosString += " WBR "; 		}
			if( 0 != stPosition.m_POS_ML ) 		{ strPosString += " ML "; 		}
			if( 0 != stPosition.m_POS_MC ) 		{ strPosString += " MC "; 		}
			if( 0 != stPosition.m_POS_MR ) 		{ strPosString += " MR "; 		}
			if( 0 != stPosition.m_POS_AML ) 	{ strPosString += " AML "; 		}
			if( 0 != stPosition.m_POS_AMC ) 	{ strPosString += " AMC "; 		}
			if( 0 != stPosition.m_POS_AMR ) 	{ strPosString += " AMR "; 		}
			if( 0 != stPosition.m_POS_WFL ) 	{ strPosString += " WFL "; 		}
			if( 0 != stPosition.m_POS_ST ) 		{ strPosString += " ST "; 		}
			if( 0 != stPosition.m_POS_WFR ) 	{ strPosString += " WFR "; 		}
			
			return strPosString;
		}

		/// <summary>
		/// 목표 레벨까지 필요한 총량
		/// </summary>
		/// <param name="iTargetLevel"></param>
		/// <param name="iGenius"></param>
		/// <returns></returns>
		public int GetNeededExp_ToReachLevelTotal( int iTargetLevel , int iGenius )
		{
			//레벨체크가 1보다 작은 값이 들어오면 최소 1로 산정하여 레벨 계산
			if(iTargetLevel <= 1)
				iTargetLevel = 1;
			
			//백만이 넘어가니까 double
			double dBaseTotalExp = (Math.Pow ( 1.885369 , iTargetLevel - 1 )  - 1.0 )  * 90 * 60;
			// Total is (1.885369^(level - 1) - 1) * 5400 scaled by 1.5 - genius / 100, so level 1
			// needs 0. Level 2 with genius 50 gives 0.885369 * 5400 * 1.0 = 4780 after the int
			// cast. Relative to genius 50, genius 0 needs 1.5 times as much and genius 100 half.
			return (int)(dBaseTotalExp * (1.5f - iGenius/100.0f ) ) ;	
		}
		
		/// <summary>
		/// 다음 레벨업까지 필요한 량
		/// </summary>
		/// <param name="iCurrentLevel"></param>
		/// <param name="iGenius"></param>
		/// <returns></returns>
		public int GetNeededExp_ForLevelup( int iCurrentLevel , int iGenius )
		{
			//레벨체크가 1보다 작은 값이 들어오면 최소 1로 산정하여 레벨 계산
			if(iCurrentLevel <= 1)
				iCurrentLevel = 1;
			
			// The need is the difference of two cumulative totals; level 1 with genius 50 needs
			// 4780 - 0 = 4780.
			return GetNeededExp_ToReachLevelTotal( iCurrentLevel + 1 , iGenius ) - GetNeededExp_ToReachLevelTotal( iCurrentLevel , iGenius );
		}
	
		#endregion

		/// <summary>
		/// 선수 만족도 계산
		/// </summary>
		/// <param name="playerInfo"></param>
		/// <returns></returns>
		public static byte GetPlayerSatisfaction( T_stPlayerInfo playerInfo , T_MINIDATETIME currentServerTime )
		{
			int satisfactionResult = 0;
			float satDecrement = 0;
			float satDecrementPerDay = 0;

			float satDecrement_A = 0;
			float satDecrement_B = 0;
			float satDecrement_C = 0;

			// Whole hours since the last satisfaction update; the per-day decrement is spread
			// evenly over 24 hours below.
			int diffHour = (int) T_MINIDATETIME.DateDiff("h", playerInfo.m_stSatisfactionLastUpdatetime, currentServerTime);

			satDecrementPerDay = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("satisfactionDecrementPerDay");
			satDecrement_A = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("satisfactionDecrement_A");
			satDecrement_B = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("satisfactionDecrement_B");
			satDecrement_C = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("satisfactionDecrement_C");

			// Decrement is perDay * (A - (B * adaptability + C)) / 24 * hours: perDay 2, A 3, B
			// 0.01, adaptability 50, C 0 and 48 hours give 2 * 2.5 / 24 * 48 = 10. With a positive
			// B, higher adaptability shrinks the loss, and if B * adaptability + C exceeds A the
			// value turns negative and satisfaction rises.
			satDecrement = satDecrementPerDay * ( satDecrement_A - ( satDecrement_B * playerInfo.m_stPlayerTalent.ab_tal_Adaptable + satDecrement_C ) )/ 24 * diffHour;

			// The fraction is dropped by the int cast, so 70 with a decrement of 10.9 becomes 60.
			satisfactionResult = playerInfo.m_bySatisfaction - (int) satDecrement;
			
			// Clamped to 0..100 before the byte cast.
			if( 100 < satisfactionResult )
			{
				satisfactionResult = 100;
			}
			else if( 0 > satisfactionResult )
			{
				satisfactionResult = 0;
			}
			
			return (byte) satisfactionResult;
		}
	}
}
