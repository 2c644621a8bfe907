/*
 * Animates an airplane sprite from a fixed start point to a take-off point, then along a circular
 * arc toward a chosen continent button, growing and shrinking on the way, and then fades it out.
 * InitializeAirplanePath must run first: it builds one UtilCircle per continent index from
 * ScoutBtnControl's All button positions, and Update looks up the target arc by that index.
 * StartAnimation resets the sprite and arms the state machine. Update then advances it each frame
 * by the elapsed Time.time over each phase's duration. The receiver gets the GoMap message when
 * flying ends, or at once when the plane is clicked during take-off or flight.
 */
namespace appScout
{
	using UnityEngine;
	using System.Collections.Generic;
	using System;

	public class ScoutAirplaneAnimator : MonoBehaviour 
	{
		public float m_const_fDurationFlying = 1.0f;
		public float m_const_fDurationTakeoff = 0.1f;
		public float m_const_fDurationLanding = 0.5f;
		public float m_const_fTraceAlpha = 0.15f;
		public float m_const_fTraceAlphaOn = 0.4f;
		public Vector2 m_const_vecTakeOffTarget = new Vector2(479.0f, -526.0f);
		Vector3 m_const_vecScaleInitial = new Vector3(80.0f, 90.0f, 1.0f);
		public Vector2 m_const_vecLocInitial = new Vector2(480.0f, -577.5f);

		/// <summary>
		/// Holds one arc per continent index, in the order of the All button list;
		/// InitializeAirplanePath fills it.
		/// </summary>
		List<UtilCircle> m_listCircleTrace = new List<UtilCircle>();

		[HideInInspector]
		public eAnimState m_eAnimState;
		public UISprite m_sprAirplane;
		public UISprite m_sprTrace;
		public ScoutBtnControl m_scriptBtnControl;

		List<List<GameObject>> m_listSprTraceRoot = new List<List<GameObject>>();
		public GameObject m_objTraceRoot;
		public GameObject m_objTraceBasicItem;

		GameObject m_gobEventReceiver = null;
		string m_strEventMethod = "GoMap";
		float m_fAnimStartTime = 0.0f;
		E_ConinentType m_eTargetContinent;

		public void 
		InitializeAirplanePath()
		{
			// The collider stays off until StartAnimation, so clicks do nothing before a flight
			// starts.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			m_eAnimState = eAnimState.None;
			m_sprTrace.gameObject.SetActive (false);

			// Make tracing paths with circular arcs.
			List<S_ScoutBtn> listBtnInfo = m_scriptBtnControl.m_dicButtonInfo[E_ConinentType.All];
			// 이륙 지점에서 갈라지는 커브의 각도입니다.
			// 몇 도로 굽어질지 정합니다. 선호도로.
			float[] arrAngleList = new float[7] {
				45f, 15f, 45f, 45f, 45f, 15f, 15f
			};
			// Reads arrAngleList[i] and listBtnInfo[i] for every index below All, so both must
			// hold at least that many entries; MakeButtonInfo puts seven in the All list.
			for (int i = 0; i < (int)E_ConinentType.All; i++) {
				// Buttons to the right of x = 379 (take-off x minus 100) get a clockwise arc: x
				// 759 is clockwise and x 187 is not.
				bool bUp = listBtnInfo[i].vecPos.x > (m_const_vecTakeOffTarget.x - 100.0f);
				UtilCircle circle = new UtilCircle(m_const_vecTakeOffTarget,
					listBtnInfo[i].vecPos, arrAngleList[i], bUp);
				circle.BuildTraceLine();
				m_listCircleTrace.Add(circle);
			}
		}

		public void
		ShowAirplane()
		{
			m_sprAirplane.transform.localScale = m_const_vecScaleInitial;
			m_sprAirplane.transform.localPosition = m_const_vecLocInitial;
			m_sprAirplane.alpha = 1.0f;
			Quaternion q = new Quaternion ();
			q.eulerAngles = new Vector3 (0, 0, 0);
			m_sprAirplane.transform.rotation = q;
		}

		public void
		ShowPath()
		{
		}

		public void
		HighlightPath(E_ConinentType eContinent)
		{
		}

		public void 
		HidePath()
		{
		}

		public void 
		StartAnimation(E_ConinentType eTargetContinent, GameObject gobEventReceiver)
		{
			m_eAnimState = eAnimState.Start;
			m_fAnimStartTime = Time.time;
			m_eTargetContinent = eTargetContinent;

			ShowAirplane();
			m_gobEventReceiver = gobEventReceiver;
			m_strEventMethod = "GoMap";
			gameObject.GetComponent<BoxCollider>().enabled = true;
		}

		public void 
		OnClick()
		{
			if ((m_eAnimState == eAnimState.Flying) ||
			    (m_eAnimState == eAnimState.Start))
			{
				// A click jumps straight to Landing and fires the event now, so the send at the
				// end of flying never happens for this flight.
				m_eAnimState = eAnimState.Landing;
				if ((null != m_gobEventReceiver) && 
				    (null != m_strEventMethod))
				{
					m_gobEventReceiver.SendMessage(m_strEventMethod, SendMessageOptions.DontRequireReceiver);
				}
				gameObject.GetComponent<BoxCollider>().enabled = false;
			}
		}

		void Update()
		{
			if ((eAnimState.End == (m_eAnimState)) ||
			    (eAnimState.None == (m_eAnimState)))
				return;

			UtilCircle circle = m_listCircleTrace[(int)m_eTargetContinent];

			// ANIMATION UPDATE.
			// Start.
			if (eAnimState.Start == (m_eAnimState) ||
			    eAnimState.TakeOff == (m_eAnimState))
			{
				// Start and TakeOff share the value 1, so this branch covers both. Position is a
				// straight lerp from the initial location to the take-off target, and rotation
				// blends from 0 to the arc's heading at factor 0.
				float fFactor = (Time.time - m_fAnimStartTime) / m_const_fDurationTakeoff;

				if (fFactor > 1.0f)
				{
					fFactor = 1.0f;
					m_eAnimState = eAnimState.Flying;
					m_fAnimStartTime = Time.time;
				}

				// Calculate position.
				Vector2 vecPos = m_const_vecLocInitial * (1.0f - fFactor) + 
					m_const_vecTakeOffTarget * fFactor;
				m_sprAirplane.transform.localPosition = new Vector3 (vecPos.x, vecPos.y, 
				                                                     m_sprAirplane.transform.localPosition.z);

				// Calculate rotation.
				Quaternion q = new Quaternion();
				q.eulerAngles = new Vector3 (0, 0, circle.GetObjectAngleDegree (0.0f) * fFactor);
				m_sprAirplane.transform.rotation = q;
			}

			// Flying.
			else if (eAnimState.Flying == (m_eAnimState))
			{
				float fFactor = (Time.time - m_fAnimStartTime) / m_const_fDurationFlying;
				if (fFactor > 1.0f)
				{
					fFactor = 1.0f;
					m_eAnimState = eAnimState.Landing;
				}
				// Calculate position.
				Vector2 vecPos = circle.GetLocation (fFactor);
				m_sprAirplane.transform.localPosition = new Vector3 (vecPos.x, vecPos.y, 
				                                                     m_sprAirplane.transform.localPosition.z);

				// Calculate rotation.
				Quaternion q = new Quaternion();
				q.eulerAngles = new Vector3 (0, 0, circle.GetObjectAngleDegree (fFactor));
				m_sprAirplane.transform.rotation = q;

				// Calculate scale.
				// We make it expand from 0.0 ~ 0.5 and return from 0.5 ~ 1.0
				float 
				fScaleFactor;
				// The scale factor rises from 0 to 1 over the first half, then runs from 1 to −1
				// over the second. The ease steps below map that to +0.5 at the midpoint, 0 at
				// 0.75 and −1 at the end. After the final multiply by 0.5 the sprite peaks at 1.25
				// times m_const_vecScaleInitial and ends at 0.5 times it; factor 0.25 gives 0.375
				// and a scale of 1.1875.
				if (fFactor < 0.5f)
				{
					fScaleFactor = fFactor / 0.5f;
				}
				else
				{
					fScaleFactor = 1.0f - (fFactor - 0.5f) / 0.5f;
					fScaleFactor = (fScaleFactor) * 2.0f - 1.0f;
				}

				if (fScaleFactor > 0.0f)
				{
					// Ease out
					fScaleFactor = 1.0f - fScaleFactor;
					fScaleFactor *= fScaleFactor;
					fScaleFactor = 1.0f - fScaleFactor;
					fScaleFactor *= 0.5f;
				}
				else
				{
					fScaleFactor = 1.0f - Mathf.Abs(fScaleFactor);
					fScaleFactor *= fScaleFactor;
					fScaleFactor = 1.0f - fScaleFactor;
					fScaleFactor = -fScaleFactor;
				}
				m_sprAirplane.transform.localScale = m_const_vecScaleInitial * (1.0f + fScaleFactor * 0.5f);

				// When flying finishes, execute callback.
				if (eAnimState.Landing == (m_eAnimState))
				{
					// Reached only in the frame where the factor passed 1 above; the collider is
					// disabled together with the send.
					if ((null != m_gobEventReceiver) && 
					    (null != m_strEventMethod))
					{
						m_gobEventReceiver.SendMessage(m_strEventMethod, SendMessageOptions.DontRequireReceiver);
						gameObject.GetComponent<BoxCollider>().enabled = false;
					}
				}
			}
			else if (eAnimState.Landing == (m_eAnimState))
			{
				// Fades alpha from 1 to 0 over m_const_fDurationLanding, measured from
				// m_fAnimStartTime, and sets End once the factor passes 1.
				float fFactor = (Time.time - m_fAnimStartTime) / m_const_fDurationLanding;
				if (fFactor > 1.0f)
				{
					fFactor = 1.0f;
					m_eAnimState = eAnimState.End;
					HidePath ();
				}

				m_sprAirplane.alpha = 1.0f - fFactor;
			}
			else
			{
				appLog.LogError("UNKNOWN STATE " + m_eAnimState.ToString());
				return;
			}
		}

		/// <summary>
		/// A circular arc between two points whose chord subtends fDegree at the centre; its angles
		/// are kept in radians within [-π, π].
		/// </summary>
		public class UtilCircle
		{
			private const double PI = 3.141592653589793;
			private const double DEG2RAD = 0.017453292519943295;
			private const double RAD2DEG = 57.295779513082323;

			public List<Vector3> m_listVecTrace = new List<Vector3>();
			Vector2 m_vecCenter;
			double m_fRadius;
			double m_fStartAngle;
			double m_fEndAngle;
			Vector2 m_vecStart;
			Vector2 m_vecEnd;
			bool m_bClockWise;

			/// <summary>
			/// The centre lies dist / tan(half angle) from the chord's midpoint, at right angles to
			/// the chord, on the side set by bClockWise. For example, from (0,0) to (100,0) at 90°
			/// clockwise gives a radius of about 70.7, a centre of (50,-50), a start angle of 135°
			/// and an end angle of 45°. A smaller fDegree gives a flatter arc, and fDegree 0 makes
			/// length and radius infinite.
			/// </summary>
			public UtilCircle(Vector2 vecFrom, Vector2 vecTo, float fDegree, bool bClockWise)
			{
				m_bClockWise = bClockWise;
				Vector2 center = (vecFrom + vecTo) / 2.0f;
				double dist = (vecTo - vecFrom).magnitude / 2.0f;
				double angle = GetAngle(vecTo - vecFrom) + ((bClockWise ? -90 : 90) * DEG2RAD);
				double halfAngle = ((fDegree / 2.0f) * DEG2RAD);
				double length = dist / System.Math.Tan(halfAngle);
				m_fRadius = dist / System.Math.Sin(halfAngle);

				m_vecCenter = center + new Vector2((float)(length * System.Math.Cos(angle)), (float)(length * System.Math.Sin(angle)));
				m_fStartAngle = GetAngle(vecFrom - m_vecCenter);
				m_fEndAngle = GetAngle(vecTo - m_vecCenter);
				m_vecStart = vecFrom;
				m_vecEnd = vecTo;
				Vector2 vecArcStartPoint = m_vecCenter + (new Vector2((float)(System.Math.Cos(m_fStartAngle)), (float)(System.Math.Sin(m_fStartAngle))) * (float)m_fRadius);
				Vector2 vecArcEndPoint = m_vecCenter + (new Vector2((float)(System.Math.Cos(m_fEndAngle)), (float)(System.Math.Sin(m_fEndAngle))) * (float)m_fRadius);
			}


			/// <summary>
			/// Wraps the angle into [-π, π] with at most 100 turns each way, so inputs beyond about
			/// ±100 turns stay partly unwrapped.
			/// </summary>
			double NormalizeAngle(double fAngle)
			{
				for (int i = 0; (fAngle < -1.0f * PI) && (i < 100); fAngle += PI * 2, ++i);
				for (int i = 0; (fAngle > PI) && (i < 100); fAngle -= PI * 2, ++i);
				return fAngle;
			}

			double GetAngle(Vector2 vec)
			{
				double fAngle = Math.Atan2(vec.y, vec.x);
				return NormalizeAngle(fAngle);
			}
					
			/// <summary>
			/// Interpolates along the wrapped signed difference, that is, the shorter way round; in
			/// the example above, factor 0.5 gives 90°.
			/// </summary>
			public float GetCurrentAngleRadian(float fFactor)
			{
				return (float)(m_fStartAngle + (NormalizeAngle(m_fEndAngle - m_fStartAngle) * fFactor));
			}

			public Vector2 GetLocation(float fFactor)
			{
				float fAngle = GetCurrentAngleRadian(fFactor);
				return m_vecCenter + new Vector2 (
					(float)((m_fRadius) * Mathf.Cos (fAngle)),
					(float)((m_fRadius) * Mathf.Sin (fAngle))
				);
			}
			
			/// <summary>
			/// Adds 180° for clockwise arcs before wrapping, then converts to degrees; 90° on a
			/// clockwise arc returns -90°.
			/// </summary>
			public float GetObjectAngleDegree(float fFactor)
			{
				float fAngle = GetCurrentAngleRadian (fFactor) + (float)(m_bClockWise ? PI : 0);
				fAngle = (float)NormalizeAngle(fAngle);
				return (float)(fAngle * RAD2DEG);
			}

			/// <summary>
			/// Samples 80 factors from 0 to 79/80, so the exact end point is never taken. A point
			/// is kept only when it lies more than 12 units from the last kept one, and the first
			/// is compared with the start point. Each kept point stores its heading in degrees in
			/// z.
			/// </summary>
			public void BuildTraceLine()
			{
				int iDivision = 80;
				Vector2 vecPrev = m_vecStart;
				float fPrevDistThreshold = 12.0f;

				for (int i = 0; i < iDivision; ++i)
				{
					float fFactor = (float)i / iDivision;
					Vector2 vecPos = GetLocation(fFactor);

					// Skip points that are too close to the previous one.
					if ((vecPos - vecPrev).magnitude > fPrevDistThreshold)
					{
						Vector3 vecTracePos = vecPos;
						vecTracePos.z = GetObjectAngleDegree(fFactor);
						vecPrev = vecTracePos;
						m_listVecTrace.Add(vecTracePos);
					}
				}
			}
		}

		// Update state.
		public enum eAnimState
		{
			None = 0,
			Start = 1,
			/// <summary>
			/// Has the same value as Start, so the two names are one state.
			/// </summary>
			TakeOff = 1,
			Flying = 2,
			Landing = 3,
			End = 4
		}
	}
}
