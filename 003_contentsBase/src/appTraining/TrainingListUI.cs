using UnityEngine;
using utilCommon;
using contentsBase;
using dataCommon;
using netCommon;
using appTraining;


namespace appTraining
{
	/// <summary>
	/// Screen listing the trainable types, each row built from a template item.
	/// </summary>
	public class TrainingListUI : MonoBehaviour 
	{
		public GameObject TrainingListBasicItem;
		public GameObject TrainingListGroup;

		public TrainingableList AbleList;

		/// <summary>
		/// 트레이닝 셋팅 오브젝트
		/// </summary>
		public GameObject TrainingSettingObject;
		public GameObject[] SettingButton;



		// Use this for initialization
		void Start () 
		{
			TrainingSettingPage( false );
		}
		
		// Update is called once per frame
		void Update () {
		
		}

		/// <summary>
		/// 트레이닝 셋팅 화면 컨트롤
		/// </summary>
		/// <param name="bShow"></param>
		public void TrainingSettingPage( bool bShow )
		{
			TrainingSettingObject.SetActive( bShow );
		}

		public void SetData()
		{
			// Refreshes the trainable list with its own current category before the rows are
			// rebuilt.
			AbleList.SetData( AbleList.m_eCateType );

			// 리스트 초기화
			foreach( Transform child in TrainingListGroup.transform )
			{
				// Destroyed objects go away at the end of the frame, so old rows still count as
				// children while the new ones are added.
				DestroyObject( child.gameObject );
			}

			// Builds five rows for enum values 1 to 5, so a new training type needs this bound and
			// the cast below changed together.
			for( int i = 0; i < 5; ++i )
			{
				GameObject go = NGUITools.AddChild( TrainingListGroup, TrainingListBasicItem );
				// Rows step down 125 units from -78: row 0 at -78, row 1 at -203, row 4 at -578.
				go.transform.localPosition = new Vector3( 0, -78 - 125 * i, -1 );
				go.layer = TrainingListBasicItem.layer;

				go.name = string.Format( "ListItem_{0:D2}", i+1 );
				go.GetComponent<TrainingListItem>().SetData( ( ePlayerTrainigType )( i+1) );

				go.SetActive( true );
			}

		}

		/// <summary>
		///  드롭 이벤트
		/// </summary>
		/// <param name="go"></param>
		void OnDrop( GameObject go )
		{
			appLog.LogError( "TrainingListUI : " + go );
		}
	}
}
