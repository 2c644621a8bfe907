/*
 * Zooms the scout world map onto one continent, or back out to the full view, and then reveals the
 * matching region list. GoMap records the chosen continent in m_eMapType, tints the continent
 * sprites and starts a TweenScale; when the tween finishes it calls ShowList by name, which reads
 * m_eMapType to fill the list and to start the highlight or airplane animation. Start must fill
 * the continent offsets before GoMap is first called.
 */
using UnityEngine;
using System.Collections.Generic;



namespace appScout
{
	public class ScoutMapControl : MonoBehaviour
	{	


		/// <summary>
		/// Local map offsets for each continent, indexed by the E_ConinentType value.
		/// </summary>
		private List<Vector3> m_listConinent = new List<Vector3>();
		private const float m_fRate  = 2.0f;

	

		public GameObject		MapObejct;
		public ScoutBtnControl 	sbc;
		public GameObject       listLocal;
		public UISprite[]		m_ConientSprite;
		/// <summary>
		/// Last selected continent; GoMap uses it to stop the previous highlight, and ShowList uses
		/// it to pick the data to show.
		/// </summary>
		E_ConinentType 			m_eMapType;

		public ScoutAirplaneAnimator m_scriptAirplaneAnimator;
		// Use this for initialization
		void Start () 
		{
			MakeConinentPosition();		
		}

	


		private void MakeConinentPosition()
		{	

			m_listConinent.Add(new Vector3(1224, -255));
			m_listConinent.Add(new Vector3(917, -184));
			m_listConinent.Add(new Vector3(291, -556));
			m_listConinent.Add(new Vector3(70, -120));
			m_listConinent.Add(new Vector3(1391, -624));
			m_listConinent.Add(new Vector3(724, -410));
			m_listConinent.Add(new Vector3(741, -120));
			

			// The log only appears when there is exactly one offset per continent value below All.
			if( m_listConinent.Count == (int)E_ConinentType.All)
			    appLog.Log("MakeConinentPosition Complete");
		}

		public void GoMap(E_ConinentType eMapType )
		{		

			// Stops the blinking alpha tween of the previously selected continent before
			// switching.
			if( m_eMapType != E_ConinentType.All)
				m_ConientSprite[ (int)m_eMapType ].GetComponent<TweenAlpha>().enabled = false;

			m_eMapType = eMapType;
						
			if( eMapType != E_ConinentType.All)
			{				
				// Detaching the map, moving this object to the continent offset and reattaching
				// keeps the map in place while moving the pivot, so the scale tween zooms around
				// the chosen continent.
				MapObejct.transform.parent 			= this.transform.parent;					
				MapObejct.transform.localPosition 	= Vector3.zero;
				this.transform.localPosition		= m_listConinent[ (int)eMapType ];
				this.transform.localScale 			= Vector3.one;
				MapObejct.transform.parent 			= this.transform;								
			}
			else
			{
				listLocal.SetActive(false);
			}


			
			SetSpriteColor( eMapType );
			
			TweenScale ts 						= this.GetComponent<TweenScale>();
			// Selecting a continent zooms from 1× to 2×, and selecting All zooms back from 2× to
			// 1×.
			Vector3 vFrom 						= (eMapType != E_ConinentType.All) ? new Vector3(1.0f,1.0f,1.0f) : new Vector3(2.0f,2.0f,2.0f) ;
			Vector3 vTo 						= (eMapType != E_ConinentType.All) ? new Vector3(2.0f,2.0f,2.0f) : new Vector3(1.0f,1.0f,1.0f) ;
			ts.from 							= vFrom;			
			ts.to 								= vTo;
			// The tween calls ShowList on this object by name once it finishes, so the list
			// appears only after the zoom.
			ts.callWhenFinished 				= "ShowList";					
			ts.eventReceiver 					= this.gameObject;			
			// Reset rewinds the tween so that enabling it replays the zoom from the start.
			ts.Reset();			
			ts.enabled 							= true;					
		}


		private void ShowList()
		{			
			sbc.SetButton( m_eMapType );
			listLocal.GetComponent<ScoutListControl>().SetList(m_eMapType, sbc.m_dicButtonInfo[m_eMapType]);
			listLocal.GetComponent<TweenPosition>().Reset();			
			listLocal.GetComponent<TweenPosition>().enabled = true;

			listLocal.GetComponent<TweenAlpha>().Reset();			
			listLocal.GetComponent<TweenAlpha>().enabled = true;

			listLocal.GetComponent<ScoutListControl>().GroupObject.GetComponent<TweenAlpha>().Reset();
			listLocal.GetComponent<ScoutListControl>().GroupObject.GetComponent<TweenAlpha>().enabled	= true;

			// The list stays visible only for a single continent; the All view hides it.
			listLocal.SetActive( (m_eMapType == E_ConinentType.All) == false );
			if(m_eMapType != E_ConinentType.All)
			{				
				m_ConientSprite[ (int)m_eMapType ].GetComponent<TweenAlpha>().Reset();										
				m_ConientSprite[ (int)m_eMapType ].GetComponent<TweenAlpha>().enabled = true;				
			}
			else
			{
				// The full map view shows the airplane path instead of a continent highlight.
				m_scriptAirplaneAnimator.ShowPath();
			}
		}

		void SetSpriteColor( E_ConinentType eMapType )
		{		
			if( eMapType == E_ConinentType.All)
			{
				foreach(UISprite sprite in m_ConientSprite)
				{
					sprite.color =new Color(1.0f, 1.0f, 1.0f, 0.45f );										
				}
				return;
			}

			// Loops over every continent value below All, so m_ConientSprite needs at least that
			// many entries; the selected continent is fully opaque and the rest are dimmed to 0.45
			// alpha.
			for(int i = 0; i < (int)E_ConinentType.All; ++i)
			{
				m_ConientSprite[i].color = (i==(int)eMapType)? new Color(1.0f, 1.0f, 1.0f, 1.0f ) : new Color(1.0f, 1.0f, 1.0f, 0.45f );
			}

		}
	}
}
