/*
 * Computes a player's age, stamina, satisfaction, market price, annual salary and contract deposit
 * from the player's stored data and tunable values that every formula reads through
 * `utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue`. The three worth factors feed
 * both valuations: the ability factor times the position factor times the age factor gives the
 * price, while the ability factor, the position factor and a satisfaction factor give the salary.
 * The salary is then scaled by a season weight to give the contract deposit. The age helpers,
 * which derive age from the season gap, feed the age factor and the deposit. The same file also
 * defines the level-experience curve, the age-based ability decline and several network structures
 * whose EncodeDecode writes or reads fields in a fixed order through one shared buffer.
 */
using System;
using netCommon;
using utilCommon;
using dataCommon;
using contentsBase;

namespace contentsBase
{
	public class PlayerFunction
	{
		/// <summary>
		/// Stored age is the age at season `m_nSerialSeason`, so each elapsed season adds one year;
		/// a dormant season above zero replaces the current season and freezes ageing there. With
		/// age 20, stored season 5 and current season 8 the result is 23; with dormant season 6 it
		/// is 21. The sum is cast to byte.
		/// </summary>
		public static byte GetPlayerAge(T_stPlayerInfo playerInfo, int currentSeason)
		{
			if (0 < playerInfo.m_stPlayerInfoBasic.m_serialSeasonDormant)
			{
				currentSeason = playerInfo.m_stPlayerInfoBasic.m_serialSeasonDormant;
			}
			
			return (byte)(playerInfo.m_stPlayerInfoBasic.m_byAge + (currentSeason - playerInfo.m_stPlayerInfoBasic.m_nSerialSeason));
		}
		
		/// <summary>
		/// Returns the stored age with no season adjustment; the season-free overloads of
		/// GetPlayerWorthAge and GetPlayerPrice use this.
		/// </summary>
		public static byte GetPlayerAge(T_stPlayerInfo playerInfo)
		{
			return playerInfo.m_stPlayerInfoBasic.m_byAge;
		}
		
		/// <summary>
		/// Same season-gap rule as the T_stPlayerInfo overload, applied to the big card structure.
		/// </summary>
		public static byte GetPlayerAge(T_stPlayerCardInfo_Big playerInfo, int currentSeason)
		{
			if (0 < playerInfo.m_stPlayerInfoBasic.m_serialSeasonDormant)
			{
				currentSeason = playerInfo.m_stPlayerInfoBasic.m_serialSeasonDormant;
			}
			
			return (byte)(playerInfo.m_stPlayerInfoBasic.m_byAge + (currentSeason - playerInfo.m_stPlayerInfoBasic.m_nSerialSeason));
		}

		/// <summary>
		/// Regenerates stamina from the minutes since the last stamina update at a per-hour config
		/// rate, then clamps the total to 0..100. With stamina 70, 90 minutes elapsed and a rate of
		/// 20 per hour, the result is 70 + 90 × 20/60 = 100.
		/// </summary>
		public static byte GetPlayerStamina(T_stPlayerInfo playerInfo, T_MINIDATETIME currentServerTime)
		{
			int staminaResult = 0;
			float staminaIncreasePerHour = 0.0f;
			int minDiff = (int)T_MINIDATETIME.DateDiff("n", playerInfo.m_stPlayerInfoBasic.m_stStaminaLastUpdateTime, currentServerTime);

			staminaIncreasePerHour = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("staminaIncreasePerHour");

			// The per-hour rate is divided by 60 so that it can be applied to the minute count
			// from DateDiff("n"); the int cast drops any fractional stamina.
			staminaResult = (int)(playerInfo.m_stPlayerInfoBasic.m_byStamina + (minDiff * (staminaIncreasePerHour / 60)));
			if (100 < staminaResult)
			{
				staminaResult = 100;
			}
			else if(0 > staminaResult)
			{
				staminaResult = 0;
			}
			
			return (byte)staminaResult;
		}

		/// <summary>
		/// Counts how many of the 16 position ratings are non-zero; GetPlayerWorthPos uses this
		/// count as its input.
		/// </summary>
		public static int GetPlayerPossiblePosCount(T_stPlayerInfo playerInfo)
		{
			int possiblePosCount = 0;

			T_stPlayerPosition posInfo = playerInfo.m_stPosition;
			// Positions are listed in the same order that GetStringPosition prints them; the loop
			// bound of 16 depends on this array length.
			byte[] playerPos = new byte[16] { 	posInfo.m_POS_GK, posInfo.m_POS_DL, posInfo.m_POS_DC, posInfo.m_POS_DR, 
																posInfo.m_POS_WBL, posInfo.m_POS_DMC, posInfo.m_POS_WBR, posInfo.m_POS_ML, 
																posInfo.m_POS_MC, posInfo.m_POS_MR, posInfo.m_POS_AML, posInfo.m_POS_AMC, 
																posInfo.m_POS_AMR, posInfo.m_POS_WFL, posInfo.m_POS_ST, posInfo.m_POS_WFR };

			for (int i = 0; i < 16; ++i)
			{
				if (0 < playerPos[i])
				{
					possiblePosCount++;
				}
			}

			return possiblePosCount;
		}

		/// <summary>
		/// Ability worth is the average ability raised to `playerPayPower`, times `playerPayConst`,
		/// truncated to int and then floored at `playerMinPrice`. For example, average 50, power 2
		/// and constant 10 give 25000.
		/// </summary>
		public static int GetPlayerWorthAbil(T_stPlayerInfo playerInfo)
		{
			int playerWorthAbil;
			
			float avgAbility = 0.0f;
			float playerMinPrice = 0.0f;
			float playerPayPower = 0.0f;
			float playerPayConst = 0.0f;
			
			playerMinPrice = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("playerMinPrice");
			playerPayPower = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("playerPayPower");
			playerPayConst = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("playerPayConst");

			avgAbility = playerInfo.m_stPlayerInfoBasic.m_fAvgAbility;
			playerWorthAbil = (int)(Math.Pow(avgAbility, playerPayPower) * playerPayConst);
			
			if(playerWorthAbil < playerMinPrice)
			{
				playerWorthAbil = (int)playerMinPrice;
			}

			return playerWorthAbil;
		}

		/// <summary>
		/// Position worth is A + posCount^B / C, so players who can fill more positions are worth
		/// more when B and C are positive. For example, A 1, 4 positions, B 0.5 and C 10 give 1 +
		/// 2/10 = 1.2.
		/// </summary>
		public static float GetPlayerWorthPos(T_stPlayerInfo playerInfo)
		{
			float playerWorthPos = 0.0f;
			
			int posCount = 0;
			float A_Value = 0.0f;
			float B_Value = 0.0f;
			float C_Value = 0.0f;
			
			A_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositPosition_A");
			B_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositPosition_B");
			C_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositPosition_C");
			
			posCount = GetPlayerPossiblePosCount(playerInfo);
			playerWorthPos = A_Value + (float)Math.Pow((float)posCount, B_Value) / C_Value;

			return playerWorthPos;
		}
		
		/// <summary>
		/// Clamps the season-derived age into the renew-contract age range, then evaluates (A·age^B
		/// + C·age + D)·E. The clamp bounds are float config values cast to byte.
		/// </summary>
		public static float GetPlayerWorthAge(T_stPlayerInfo playerInfo, int currentSeason)
		{
			float playerWorthAge = 0.0f;
			
			byte playerAge = 0;
			float A_Value = 0.0f;
			float B_Value = 0.0f;
			float C_Value = 0.0f;
			float D_Value = 0.0f;
			float E_Value = 0.0f;

			float minAge = 0.0f;
			float maxAge = 0.0f;
			
			A_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_A");
			B_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_B");
			C_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_C");
			D_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_D");
			E_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_E");
			minAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractStartAge");
			maxAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractEndAge");
			
			// Uses the season-adjusted age, so the result depends on `currentSeason` and any
			// dormant season.
			playerAge = GetPlayerAge(playerInfo, currentSeason);

			if(playerAge < minAge)
			{
				playerAge = (byte)minAge;
			}
			else if(playerAge > maxAge)
			{
				playerAge = (byte)maxAge;
			}
			
			playerWorthAge = (A_Value * (float)Math.Pow(playerAge, B_Value) + (C_Value * playerAge) + D_Value) * E_Value;

			return playerWorthAge;
		}

		/// <summary>
		/// Same formula and clamp as the overload above, but on the stored age with no season
		/// adjustment.
		/// </summary>
		public static float GetPlayerWorthAge(T_stPlayerInfo playerInfo)
		{
			float playerWorthAge = 0.0f;
			
			byte playerAge = 0;
			float A_Value = 0.0f;
			float B_Value = 0.0f;
			float C_Value = 0.0f;
			float D_Value = 0.0f;
			float E_Value = 0.0f;
			
			float minAge = 0.0f;
			float maxAge = 0.0f;
			
			A_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_A");
			B_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_B");
			C_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_C");
			D_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_D");
			E_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositAge_E");
			minAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractStartAge");
			maxAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractEndAge");
			
			playerAge = GetPlayerAge(playerInfo);
			
			if(playerAge < minAge)
			{
				playerAge = (byte)minAge;
			}
			else if(playerAge > maxAge)
			{
				playerAge = (byte)maxAge;
			}
			
			playerWorthAge = (A_Value * (float)Math.Pow(playerAge, B_Value) + (C_Value * playerAge) + D_Value) * E_Value;
			
			return playerWorthAge;
		}
		
		/// <summary>
		/// Salary is ability worth × position worth × satisfaction worth; age plays no part. It is
		/// floored at `playerMinPrice` and rounded down to a whole thousand.
		/// </summary>
		public static int GetPlayerAnnualSalary(T_stPlayerInfo playerInfo)
		{
			int annualSalary;
			
			int playerWorthAbil = 0;
			float playerWorthPos = 0.0f;
			float playerWorthSatisfaction = 0.0f;
			
			float playerMinPrice = 0.0f;
			float A_Value = 0.0f;
			float B_Value = 0.0f;
			float C_Value = 0.0f;
			
			playerMinPrice = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("playerMinPrice");
			A_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositSatisfaction_A");
			B_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositSatisfaction_B");
			C_Value = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("contractDepositSatisfaction_C");
			
			playerWorthAbil = GetPlayerWorthAbil(playerInfo);
			playerWorthPos = GetPlayerWorthPos(playerInfo);
			// Satisfaction worth is A + (B − satisfaction) / C, so with a positive C a less
			// satisfied player asks for more.
			playerWorthSatisfaction = A_Value + (B_Value - playerInfo.m_bySatisfaction) / C_Value;
			annualSalary = (int)(playerWorthAbil * playerWorthPos * playerWorthSatisfaction);
			if(annualSalary < playerMinPrice)
			{
				annualSalary = (int)playerMinPrice;
			}

			// Integer division truncates toward zero, so 123456 becomes 123000.
			return (annualSalary / 1000) * 1000;
		}

		/// <summary>
		/// Returns the deposit for extending a contract by `nContractSeason` seasons, or −1 when
		/// the total contract length would exceed `renewContractMaxSeason`. The seasons left on the
		/// current contract, floored at 0, are added to the new seasons. The weight is 1 for a
		/// total of one season or less, and otherwise comes from the renew-contract indices and the
		/// player's distance from the peak age.
		/// </summary>
		public static int GetPlayerContractDeposit(T_stPlayerInfo playerInfo, int nContractSeason, int currentSeason)
		{
			int contractDeposit;
			
			byte currentAge = 0;
			int remainSeason = 0;
			int totalContractSeason = 0;
			float A_SeasonWeight = 0.0f;
			float B_SeasonWeight = 1.0f;

			float minAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractStartAge");
			float maxAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractEndAge");
			float peakAge = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractPeakAge");
			
			float indexA = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContract_A");
			float indexB = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContract_B");
			float indexC = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContract_C");
			float indexD1 = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContract_D1");
			float indexD2 = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContract_D2");
			float indexE = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContract_E");

			float indexMaxSeason = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("renewContractMaxSeason");


			currentAge = GetPlayerAge(playerInfo, currentSeason);
			// For example, a contract ending in season 10 at current season 8 leaves 2 seasons;
			// adding 3 new seasons gives a total of 5. A contract already ended counts as 0.
			remainSeason = playerInfo.m_nContractEndSeason - currentSeason;
			if(remainSeason < 0)
			{
				remainSeason = 0;
			}

			totalContractSeason = remainSeason + nContractSeason;
			
			if(minAge > currentAge)
			{
				currentAge = (byte)minAge;
			}
			else if(maxAge < currentAge)
			{
				currentAge = (byte)maxAge;
			}
			
			// Players at or below the peak age use index D1 and older players use D2; the age was
			// clamped just above, so the peak comparison works within the renew age range.
			if(peakAge >= currentAge)
			{
				A_SeasonWeight = indexD1;
			}
			else
			{
				A_SeasonWeight = indexD2;
			}
			
			int annualSalary = 0;
			annualSalary = GetPlayerAnnualSalary(playerInfo);
			
			if(totalContractSeason > 1)
			{
				// (peakAge − currentAge) is negative past the peak, so the age term changes sign
				// once a player is older than the peak.
				B_SeasonWeight = indexA + totalContractSeason * indexB + (peakAge - currentAge) * ((totalContractSeason - indexC) * A_SeasonWeight + indexE);
			}

			// The −1 sentinel is returned before any deposit is computed; callers must test for it
			// before treating the value as money.
			if(indexMaxSeason < totalContractSeason)
			{
				//이적 거부;
				return -1;
			}
			
			// Only the newly added seasons are charged; the weight, however, was derived from the
			// total, including the remaining seasons.
			contractDeposit = (int)(nContractSeason * annualSalary * B_SeasonWeight);

			return contractDeposit;
		}

		/// <summary>
		/// Price is ability worth × position worth × season-adjusted age worth, truncated and
		/// rounded down to a whole thousand.
		/// </summary>
		public static int GetPlayerPrice(T_stPlayerInfo playerInfo, int currentSeason)
		{
			int playerPrice = 0;

			int playerWorthAbil = GetPlayerWorthAbil(playerInfo);
			float playerWorthPos = GetPlayerWorthPos(playerInfo);
			float playerWorthAge = GetPlayerWorthAge(playerInfo, currentSeason);

			playerPrice = (int)(playerWorthAbil * playerWorthPos * playerWorthAge);
			
			return (playerPrice / 1000) * 1000;
		}

		/// <summary>
		/// Same as the overload above, except that the age worth uses the stored age rather than
		/// the season-derived age.
		/// </summary>
		public static int GetPlayerPrice(T_stPlayerInfo playerInfo)
		{
			int playerPrice = 0;
			
			int playerWorthAbil = GetPlayerWorthAbil(playerInfo);
			float playerWorthPos = GetPlayerWorthPos(playerInfo);
			float playerWorthAge = GetPlayerWorthAge(playerInfo);
			
			playerPrice = (int)(playerWorthAbil * playerWorthPos * playerWorthAge);
			
			return (playerPrice / 1000) * 1000;
		}

        /// <summary>
        /// Instance method that modifies the player's abilities in place through the ref parameter.
        /// It returns early when the season-adjusted age is below the decline age. Otherwise every
        /// ability in the attacking, defending, physical, mental and goalkeeping groups loses the
        /// same fraction of its current value.
        /// </summary>
        public void SetPlayerAbilDecline(ref T_stPlayerInfo playerInfo, int currentSeason)
        {
            byte age = GetPlayerAge(playerInfo, currentSeason);

            if (GetPlayerAge(playerInfo, currentSeason) < playerInfo.m_stPlayerInfoBasic.m_byDeclineAge)
            {
                return;
            }

            float decreaseNumber = 0.0f;

            // The fraction grows by one step per year past the decline age, starting at one step
            // at the decline age itself. For age 32, decline age 30 and rate 5, it is 3 × 0.05 =
            // 0.15, so an ability of 80 loses 12 and becomes 68.
            decreaseNumber = (age - playerInfo.m_stPlayerInfoBasic.m_byDeclineAge + 1) * (playerInfo.m_stPlayerInfoBasic.m_byDeclineRate / 100.0f);

            // Each loss is cast to byte before it is subtracted, so fractional losses are dropped
            // per ability.
            playerInfo.m_stAbility.ab_att_Pass -= (byte)(playerInfo.m_stAbility.ab_att_Pass * decreaseNumber);
            playerInfo.m_stAbility.ab_att_Cross -= (byte)(playerInfo.m_stAbility.ab_att_Cross * decreaseNumber);
            playerInfo.m_stAbility.ab_att_Shoot -= (byte)(playerInfo.m_stAbility.ab_att_Shoot * decreaseNumber);
            playerInfo.m_stAbility.ab_att_OffTheBall -= (byte)(playerInfo.m_stAbility.ab_att_OffTheBall * decreaseNumber);
            playerInfo.m_stAbility.ab_att_Dribble -= (byte)(playerInfo.m_stAbility.ab_att_Dribble * decreaseNumber);
            playerInfo.m_stAbility.ab_att_Touch -= (byte)(playerInfo.m_stAbility.ab_att_Touch * decreaseNumber);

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

		/// <summary>
		/// Walks the player-grade table and returns the index of the first row whose range (min,
		/// max] contains the average; the lower bound is exclusive and the upper bound inclusive.
		/// The result is capped at 10, and it is 0 when no row matches.
		/// </summary>
		public static int GetPlayerGrade(float fAvgAbility)
		{
			int gradeResult = 0;

			dataCommon.dataLinkBase linkbase = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_PlayerGrade);
			foreach (hdPlayerGrade node in linkbase.GetLinked())
			{
				if (fAvgAbility > node.m_nMinAvg && fAvgAbility <= node.m_nMaxAvg)
				{

					gradeResult = (int)node.GetIndex();
					break;
				}
			}
			if (gradeResult > 10)
			{
				gradeResult = 10;
			}

			return gradeResult;
		}

		/// <summary>
		/// Builds a display string from every position whose rating is non-zero, in the same order
		/// as GetPlayerPossiblePosCount. Each name is padded with a space on both sides, so
		/// adjacent names are separated by two spaces; a player with no positions gets an empty
		/// string.
		/// </summary>
		public static string GetStringPosition(T_stPlayerPosition stPosition)
		{
			string strPos = "";
			if(stPosition.m_POS_GK != 0)
			{
				strPos += " GK ";
			}
			if(stPosition.m_POS_DL != 0)
			{
				strPos += " DL ";
			}
			if(stPosition.m_POS_DC != 0)
			{
				strPos += " DC ";
			}
			if(stPosition.m_POS_DR != 0)
			{
				strPos += " DR ";
			}
			if(stPosition.m_POS_WBL != 0)
			{
				strPos += " WBL ";
			}
			if(stPosition.m_POS_DMC != 0)
			{
				strPos += " DMC ";
			}
			if(stPosition.m_POS_WBR != 0)
			{
				strPos += " WBR ";
			}
			if(stPosition.m_POS_ML != 0)
			{
				strPos += " ML ";
			}
			if(stPosition.m_POS_MC != 0)
			{
				strPos += " MC ";
			}
			if(stPosition.m_POS_MR != 0)
			{
				strPos += " MR ";
			}
			if(stPosition.m_POS_AML != 0)
			{
				strPos += " AML ";
			}
			if(stPosition.m_POS_AMC != 0)
			{
				strPos += " AMC ";
			}
			if(stPosition.m_POS_AMR != 0)
			{
				strPos += " AMR ";
			}
			if(stPosition.m_POS_WFL != 0)
			{
				strPos += " WFL ";
			}
			if(stPosition.m_POS_ST != 0)
			{
				strPos += " ST ";
			}
			if(stPosition.m_POS_WFR != 0)
			{
				strPos += " WFR ";
			}

			
			return strPos;
		}


		/// <summary>
		/// Cumulative experience needed to reach a level is (1.885369^(level−1) − 1) × 5400, scaled
		/// by (1.5 − genius/100), so a higher genius value lowers the requirement. Levels at or
		/// below 1 need 0. At level 2 with genius 50 this is 0.885369 × 5400 × 1.0 ≈ 4780.99, which
		/// truncates to 4780.
		/// </summary>
		public int GetNeededExp_ToReachLevelTotal(int iTargetLevel, int iGenius)
		{
			if (iTargetLevel <= 1) iTargetLevel = 1;

			double baseNeededExp = Math.Pow(1.885369, (iTargetLevel - 1)) - 1;
			baseNeededExp = baseNeededExp * 90 * 60;

			int iResult = (int)(baseNeededExp * (1.5f - ((float)iGenius) / 100.0f));

			return iResult;
		}


		/// <summary>
		/// Experience for the next single level is the difference between the cumulative totals of
		/// adjacent levels. From level 1 with genius 50 this is 4780 − 0 = 4780.
		/// </summary>
		public int GetNeededExp_ForLevelup(int iCurrentLevel, int iGenius)
		{
			if (iCurrentLevel <= 1) iCurrentLevel = 1;

			return GetNeededExp_ToReachLevelTotal(iCurrentLevel + 1, iGenius) - GetNeededExp_ToReachLevelTotal(iCurrentLevel, iGenius);
		}


        /// <summary>
        /// Decays satisfaction by the hours since the last satisfaction update. The daily decrement
        /// is scaled by (A − (B·adaptable + C)) and spread over 24 hours. The loss is truncated,
        /// subtracted from stored satisfaction, and the result is clamped to 0..100.
        /// </summary>
        public static byte GetPlayerSatisfaction(T_stPlayerInfo playerInfo, T_MINIDATETIME currentServerTime)
        {
            int satisfactionResult = 0;
            float decSatisfaction = 0.0f;

            int hourDiff = (int)T_MINIDATETIME.DateDiff("h", playerInfo.m_stSatisfactionLastUpdatetime, currentServerTime);

            float satisfactionDecrementPerDay = 0.0f;
            float decSatisfactionA = 0.0f;
            float decSatisfactionB = 0.0f;
            float decSatisfactionC = 0.0f;

            satisfactionDecrementPerDay = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("satisfactionDecrementPerDay");
            decSatisfactionA = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("satisfactionDecrement_A");
            decSatisfactionB = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("satisfactionDecrement_B");
            decSatisfactionC = utilCommon.utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("satisfactionDecrement_C");

			// With a positive B, a higher adaptable talent reduces the loss. For example, per-day
			// 2, A 10, B 0.1, adaptable 50 and C 0 over 48 hours give 2 × 5 / 24 × 48 = 20, so a
			// satisfaction of 70 becomes 50. A negative product raises satisfaction instead, up to
			// the clamp.
			decSatisfaction = satisfactionDecrementPerDay * ((decSatisfactionA) - ((decSatisfactionB) * playerInfo.m_stPlayerTalent.ab_tal_Adaptable + (decSatisfactionC))) / 24.0f * hourDiff;

            satisfactionResult = playerInfo.m_bySatisfaction - (int)decSatisfaction;
            if (100 < satisfactionResult)
            {
                satisfactionResult = 100;
            }
            else if (0 > satisfactionResult)
            {
                satisfactionResult = 0;
            }

            return (byte)satisfactionResult;
        }
	}

    /// <summary>
    /// 감독 정보.
    /// </summary>
    public class T_stMainInfo : netCustomBase
    {
        public const string m_constStructName = "T_stMainInfo";
        
        public static System.Object Allocator()
        {
            return new T_stMainInfo();
        }

        /// <summary>
        /// 바이너리 entcode decode 함수
        /// </summary>
        /// <param name="eType">Encode or Decode</param>
        /// <param name="sendBuffer">데이타 버퍼</param>
        public override void EncodeDecode(eEncodeDecode eType, ref utilCommon.utilEncodeDecodeBuffer sendBuffer)
        {
            // The same call sequence serves both encoding and decoding, so the field order must
            // stay identical on both ends of the link.
            sendBuffer.EncodeDecode<T_stTeamInfoBasic>(eType, ref m_stMyTeam);
            sendBuffer.EncodeDecode<utilCommon.packetVector>(eType, ref m_vecLevelUp);
            sendBuffer.EncodeDecode<utilCommon.packetVector>(eType, ref m_vecSeason);
        }


        public T_stTeamInfoBasic m_stMyTeam = new T_stTeamInfoBasic();
        /// <summary>
        /// Each packetVector is built with the name of its element type; the season vector names
        /// "T_stSeasonInfo", which is the `m_constStructName` of the class below.
        /// </summary>
        public utilCommon.packetVector m_vecLevelUp = new utilCommon.packetVector("BYTE");
        public utilCommon.packetVector m_vecSeason = new utilCommon.packetVector("T_stSeasonInfo");
    }



    /// <summary>
    /// 시즌 정보.
    /// </summary>
    public class T_stSeasonInfo : netCustomBase
    {
        public const string m_constStructName = "T_stSeasonInfo";

        public static System.Object Allocator()
        {
            return new T_stSeasonInfo();
        }

        /// <summary>
        /// 바이너리 entcode decode 함수
        /// </summary>
        /// <param name="eType">Encode or Decode</param>
        /// <param name="sendBuffer">데이타 버퍼</param>
        public override void EncodeDecode(eEncodeDecode eType, ref utilCommon.utilEncodeDecodeBuffer sendBuffer)
        {
            // Seven fields in fixed order; inserting or reordering any of them shifts every later
            // field for the peer.
            sendBuffer.EncodeDecode<int>(eType, ref m_serialSeason);
            sendBuffer.EncodeDecode<eStatusSeason>(eType, ref m_eStatusSeason);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref m_timeCreated);
            sendBuffer.EncodeDecode<ushort>(eType, ref m_usStatusNewSeason);
            sendBuffer.EncodeDecode<ushort>(eType, ref m_usStatusEndSeason);
            sendBuffer.EncodeDecode<int>(eType, ref m_nYear);
            sendBuffer.EncodeDecode<ushort>(eType, ref m_usSeqInYear);
        }

        public int m_serialSeason;

        public eStatusSeason m_eStatusSeason;

        public T_MINIDATETIME m_timeCreated = new T_MINIDATETIME();

        public ushort m_usStatusNewSeason;
        public ushort m_usStatusEndSeason;

        public int m_nYear; // ui 표시는 보통 이쪽을 사용.
        public ushort m_usSeqInYear; // ui 표시는 보통 이쪽을 사용.
    }



    /// <summary>
    /// Notify에 쓰이는 Post에 대한 정보
    /// </summary>
    public class T_stNotifyPost : netCustomBase
    {
        public const string m_constStructName = "T_stNotifyPost";

        public static System.Object Allocator()
        {
            return new T_stNotifyPost();
        }

        /// <summary>
        /// 바이너리 entcode decode 함수
        /// </summary>
        /// <param name="eType">Encode or Decode</param>
        /// <param name="sendBuffer">데이타 버퍼</param>
        public override void EncodeDecode(eEncodeDecode eType, ref utilCommon.utilEncodeDecodeBuffer sendBuffer)
        {
            // The reward type is written before the reason; both are enum values passed through
            // the shared buffer.
            sendBuffer.EncodeDecode<eRewardType>(eType, ref m_eRewardType);
            sendBuffer.EncodeDecode<eRewardReason>(eType, ref m_eRewardReason);
        }


        public eRewardType m_eRewardType;          // 변동된 사항

        public eRewardReason m_eRewardReason;      // 어떠한 이유로 변경되었는가
    }



        /// <summary>
    /// Notify에 쓰이는 데이터 설명하는 구조체
    /// </summary>
    public class T_stNotifyAuction : netCustomBase
    {
        public const string m_constStructName = "T_stNotifyAuction";

        public static System.Object Allocator()
        {
            return new T_stNotifyAuction();
        }

        /// <summary>
        /// 바이너리 entcode decode 함수
        /// </summary>
        /// <param name="eType">Encode or Decode</param>
        /// <param name="sendBuffer">데이타 버퍼</param>
        public override void EncodeDecode(eEncodeDecode eType, ref utilCommon.utilEncodeDecodeBuffer sendBuffer)
        {
            // Auction type first, then the begin and end times.
            sendBuffer.EncodeDecode<eAuctionType>(eType, ref m_eAuctionType);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref m_dateBegin);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref m_dateEnd);
        }

        public eAuctionType m_eAuctionType;          // 경매 입찰 타입

        public T_MINIDATETIME m_dateBegin = new T_MINIDATETIME();       // 경매 입찰이 시작된 시간

        public T_MINIDATETIME m_dateEnd = new T_MINIDATETIME();         // 경매 종료 시간
    }



    /// <summary>
    /// Notify에 사용되는 Boolean 데이터 구조체
    /// </summary>
    public class T_stNotifyBoolean : netCustomBase
    {
        public const string m_constStructName = "T_stNotifyBoolean";

        public static System.Object Allocator()
        {
            return new T_stNotifyBoolean();
        }


        public override void EncodeDecode(eEncodeDecode eType, ref utilCommon.utilEncodeDecodeBuffer sendBuffer)
        {
            // The notify type is followed by a byte flag, not a bool, so the wire width stays one
            // byte.
            sendBuffer.EncodeDecode<eNotifiyType>(eType, ref m_eNotifiyType);
            sendBuffer.EncodeDecode<byte>(eType, ref m_isTrue);
        }

        public eNotifiyType m_eNotifiyType;

        public byte m_isTrue = 0;                                    // True or False
    }



    /// <summary>
    /// Notify 정보
    /// </summary>
    public class T_stNotifyMain : netCustomBase
    {
        public const string m_constStructName = "T_stNotifyMain";

        public static System.Object Allocator()
        {
            return new T_stNotifyMain();
        }

        /// <summary>
        /// 바이너리 entcode decode 함수
        /// </summary>
        /// <param name="eType">Encode or Decode</param>
        /// <param name="sendBuffer">데이타 버퍼</param>
        public override void EncodeDecode(eEncodeDecode eType, ref utilCommon.utilEncodeDecodeBuffer sendBuffer)
        {
            // The three notification vectors come first, followed by the two byte flags, all in
            // this fixed order.
            sendBuffer.EncodeDecode<utilCommon.packetVector>(eType, ref m_vecNotifyPost);
            sendBuffer.EncodeDecode<utilCommon.packetVector>(eType, ref m_vecNotifyBoolean);
            sendBuffer.EncodeDecode<utilCommon.packetVector>(eType, ref m_vecNotifyAuction);
            sendBuffer.EncodeDecode<byte>(eType, ref m_byIsFailureBid);
            sendBuffer.EncodeDecode<byte>(eType, ref m_byMatchedCountOnToday);
        }

        public utilCommon.packetVector m_vecNotifyPost = new utilCommon.packetVector("T_stNotifyPost");

        public utilCommon.packetVector m_vecNotifyBoolean = new utilCommon.packetVector("T_stNotifyBoolean");

        public utilCommon.packetVector m_vecNotifyAuction = new utilCommon.packetVector("T_stNotifyAuction");

        public byte m_byIsFailureBid = 0;

        public byte m_byMatchedCountOnToday = 0;

    }

}
