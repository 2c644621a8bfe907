/*
 * Sets up one row of the training type list. SetData stores the training type, sets the label and
 * icon through SetInfo, shows how many players TrainingMgr has joined to that type and passes the
 * type to the attached JoinList. SetInfo maps each of the five types to a localized string key and
 * builds the icon name from the type's numeric value.
 */
using UnityEngine;
using contentsBase;
using dataCommon;
using netCommon;
using utilCommon;
using appTraining;

namespace appTraining
{
	public class TrainingListItem : MonoBehaviour 
	{
		/// <summary>
		/// 트레이닝 종류 라벨
		/// </summary>
		public UILabel TrainingTypeLabel;
		/// <summary>
		/// 트레이닝 종류 스프라이트
		/// </summary>
		public UISprite TrainingTypeSprite;
		/// <summary>
		/// 트레이닝 참여 인원 라벨
		/// </summary>
		public UILabel TrainingPlayerCountLabel;
		/// <summary>
		/// 트레이닝 종류
		/// </summary>
		public ePlayerTrainigType m_eTrainingType;
		/// <summary>
		/// Must be assigned, since SetData calls it without a null check.
		/// </summary>
		public TrainingJoinList JoinList;
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}

		/// <summary>
		/// The count label shows the size of the list returned for this type.
		/// </summary>
		public void SetData( ePlayerTrainigType eTrainingType )
		{
			m_eTrainingType = eTrainingType;
			SetInfo();
			TrainingPlayerCountLabel.text = utilSingleTon<TrainingMgr>.Instance.GetTrainingJoinList( eTrainingType ).Count.ToString();

			JoinList.SetData( eTrainingType );
		}

		private void SetInfo()
		{
			hdTraining_Abil hdData = ( hdTraining_Abil )utilSingleTon<theManagerBaseData>.Instance.GetBaseData( TTYPE.eData_Training_Abil, ( ushort )m_eTrainingType );
			string strLabel = string.Empty;
			// Any type outside the five cases leaves the label as an empty string.
			switch( m_eTrainingType )
			{
			case ePlayerTrainigType.ePlayerTraining_Att:
				strLabel = "$KeyString:UI_PlayerInformation_ab_2";
				break;
			case ePlayerTrainigType.ePlayerTraining_Def:
				strLabel = "$KeyString:UI_PlayerInformation_ab_3";
				break;
			case ePlayerTrainigType.ePlayerTraining_Phy:
				strLabel = "$KeyString:UI_PlayerInformation_ab_4";
				break;
			case ePlayerTrainigType.ePlayerTraining_Men:
				strLabel = "$KeyString:UI_PlayerInformation_ab_5";
				break;
			case ePlayerTrainigType.ePlayerTraining_GK:
				strLabel = "$KeyString:UI_PlayerInformation_ab_6";
				break;
			default:
				break;
				
			}
			TrainingTypeLabel.text = strLabel;
			// The icon name is the two-digit type number: a value of 3 gives "icon_03".
			TrainingTypeSprite.spriteName = string.Format( "icon_{0:D2}", ( int )m_eTrainingType );
		}
	}
}
