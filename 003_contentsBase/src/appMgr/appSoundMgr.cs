/*
 * Plays one background track and one-shot effect sounds through a single AudioSource found on the
 * system manager object, with volumes taken from the user's percent option gauges. SetBGM stores
 * the track type, fade flags and restart delay. Update, once the HMD is loaded, applies the
 * five-second fades and calls SetBGM with no arguments whenever playback stops, so the stored type
 * restarts after the delay with a freshly loaded clip. Effects map an enum to a resource name
 * through a dictionary built in the constructor, then play through NGUI at the match or effect
 * gauge.
 */
using UnityEngine;
using System.Collections.Generic;
using utilCommon;
using appMgr;

namespace appMgr
{
	public class appSoundMgr : utilSingleTon<appSoundMgr>
	{
		/// <summary>
		/// Length in seconds of both the fade-in at the start of a clip and the fade-out before its
		/// end.
		/// </summary>
		private const float m_con_fTotalFadeTime = 5.0f;
		private const float m_con_fMaxVolume = 1f;

		/// <summary>
		/// Seconds to wait before a stopped track restarts. m_fCurTime adds up Time.deltaTime
		/// toward it and is reset to zero when a clip actually starts.
		/// </summary>
		private float m_fDelay = 0f;
		private float m_fCurTime = 0f;

		private float m_fBG_Volume = 100;
		private float m_fEffect_Volume = 100;
		private float m_fMatch_Volume = 100;

		/// <summary>
		/// These persist between calls, so the argument-less SetBGM from Update restarts with the
		/// settings of the last explicit request.
		/// </summary>
		private E_SoundPlay m_eFadeIn;
		private E_SoundPlay m_eFadeOut;
		private E_BackGroudSoundType m_eBGMType;

		private AudioSource m_pAudioSource;

		private Dictionary<E_EffectSoundType, string> m_DicEffectType;

		// 생성자
		public appSoundMgr()
		{
			MakeEffectData();
		}

		// 이펙트 데이터 생성
		private void MakeEffectData()
		{
			// Add throws on a repeated key, so each enum value may appear once, though values can
			// share a clip, as HalfTime and Finish do.
			m_DicEffectType = new Dictionary<E_EffectSoundType, string>();
			m_DicEffectType.Add( E_EffectSoundType.Button, "effect_button" );						//버튼
			m_DicEffectType.Add( E_EffectSoundType.AlertAlarm, "effect_alert1" );					//목소리
			m_DicEffectType.Add( E_EffectSoundType.AlertWarning, "effect_alert2" );					//사이렌
			m_DicEffectType.Add( E_EffectSoundType.AlertPush, "effect_push" );						//에러
			m_DicEffectType.Add( E_EffectSoundType.KickOff, "effect_whistle_ones_short" );			//킥오프
			m_DicEffectType.Add( E_EffectSoundType.HalfTime, "effect_whistle_twice" );				//전후반종료
			m_DicEffectType.Add( E_EffectSoundType.Finish, "effect_whistle_twice" );				//전후반종료
			m_DicEffectType.Add( E_EffectSoundType.Foul, "effect_whistle_normal" );					//파울
			m_DicEffectType.Add( E_EffectSoundType.FreeKick, "effect_whistle_ones_short_deadball" );//프리킥
			m_DicEffectType.Add( E_EffectSoundType.PaneltyKick, "effect_whistle_ones_short_pk" );	//페널티킥
			m_DicEffectType.Add( E_EffectSoundType.BallHeavy, "effect_ball_heavy" );				//공 차다
			m_DicEffectType.Add( E_EffectSoundType.BallNormal, "effect_ball_nomal" );				//공 차다
			m_DicEffectType.Add( E_EffectSoundType.BallLight, "effect_ball_light" );				//공 차다
			m_DicEffectType.Add( E_EffectSoundType.BallPK, "effect_ball_PK" );						//공 차다
			m_DicEffectType.Add( E_EffectSoundType.BallDribble, "effect_ball_dribble" );			//공 차다
			m_DicEffectType.Add( E_EffectSoundType.BallPost, "effect_bar" );						//어후함
			m_DicEffectType.Add( E_EffectSoundType.Goal_01, "effect_goal_01" );						//골뉴
			m_DicEffectType.Add( E_EffectSoundType.Goal_02, "effect_goal_02" );						//골라잇
			m_DicEffectType.Add( E_EffectSoundType.Goal_03, "effect_goal_03" );						//골오예
			m_DicEffectType.Add( E_EffectSoundType.Goal_04, "effect_goal_04" );						//골오예
			m_DicEffectType.Add( E_EffectSoundType.Goal_05, "effect_goal_05" );						//골원더풀
			m_DicEffectType.Add( E_EffectSoundType.HomeAmbienceUp, "effect_spectator_home_goal_01" );//홈 골
			m_DicEffectType.Add( E_EffectSoundType.HomeAmbienceDown, "effect_spectator_home_nogoal_01" );						//홈 놓칠
			m_DicEffectType.Add( E_EffectSoundType.AwayAmbienceUp, "effect_spectator_away_goal_01" );							//어웨이 골
			m_DicEffectType.Add( E_EffectSoundType.AwayAmbienceDown, "effect_spectator_away_nogoal_01" );						//어웨이 놓칠
			m_DicEffectType.Add( E_EffectSoundType.Spectartor_01, "effect_spectator_shout_01" );						//함성
			m_DicEffectType.Add( E_EffectSoundType.Spectartor_02, "effect_spectator_shout_02" );						//함성
			m_DicEffectType.Add( E_EffectSoundType.Spectartor_03, "effect_spectator_shout_03" );						//함성
			m_DicEffectType.Add( E_EffectSoundType.Spectartor_04, "effect_spectator_shout_04" );						//함성
			m_DicEffectType.Add( E_EffectSoundType.Money, "effect_money_coinever" );					//돈 올라감
			m_DicEffectType.Add( E_EffectSoundType.LeagueUp, "effect_status_up" );						//리그 승격
			m_DicEffectType.Add( E_EffectSoundType.LeagueDown, "effect_status_down" );					//리그 강등
			m_DicEffectType.Add( E_EffectSoundType.LevelUp, "effect_level_up" );						//감독Lvl 승격
			m_DicEffectType.Add( E_EffectSoundType.Training, "effect_trannig" );						//훈련 강화
			m_DicEffectType.Add( E_EffectSoundType.GroupLottery, "effect_put" );						//조 추첨
			m_DicEffectType.Add( E_EffectSoundType.CardList, "effect_list" );							//카드 선택창
			m_DicEffectType.Add( E_EffectSoundType.CardOpen, "effect_card_open" );							//카드 오픈
			m_DicEffectType.Add( E_EffectSoundType.Scene, "effect_scene" );								//씬 이동
		}
		
		// 배경 사운드 세팅
		public void SetBGM( E_BackGroudSoundType eType = E_BackGroudSoundType.None, E_SoundPlay ePlay = E_SoundPlay.ON, E_SoundPlay eFadeIn = E_SoundPlay.ON, E_SoundPlay eFadeOut = E_SoundPlay.ON, float fDelay = 0.0f )
		{
			// A type of None means keep the stored settings, which is how Update re-enters here.
			// Any other type overwrites the type, fade flags and delay.
			if( null == GetAudioSource() )
			{
				return;
			}

			// 같은 BGM 일 경우 리턴.
			if( eType == m_eBGMType && GetAudioSource().isPlaying )
			{
				// A request for the track already playing does not reload or restart it.
				return;
			}

			// 변경.
			if( E_BackGroudSoundType.None != eType )
			{
				m_eBGMType = eType;

				m_eFadeIn = eFadeIn;
				m_eFadeOut = eFadeOut;

				m_fDelay = fDelay;
			}

			// For Normal and Match the clip is chosen at random on each call, so each restart can
			// play a different track.
			AudioClip pAudioClip = GetBGM( m_eBGMType );
			if( null == pAudioClip )
			{
				appLog.LogError("ac null!!");
				return;
			}

			// A stopped source whose time is not zero was halted mid-clip rather than finished, so
			// the periodic restart leaves it alone. A finished clip has rewound to zero and
			// passes.
			if( 0 != GetAudioSource().time && E_BackGroudSoundType.None == eType )
			{
				return;
			}

			// The delay is spread over calls: each Update adds one frame's deltaTime and returns,
			// e.g. a delay of 2 at 60 fps takes about 120 calls.
			if( E_BackGroudSoundType.None == eType && 0.0f < m_fDelay && m_fCurTime < m_fDelay )
			{
				m_fCurTime += Time.deltaTime;
				return;
			}
			m_fCurTime = 0f;

			GetAudioSource().clip = pAudioClip;
			GetAudioSource().mute = false;

			// Gauges are percentages, so 75 becomes 0.75. Normal uses the BGM gauge and every
			// other type the match gauge.
			float fGauge = ( m_eBGMType == E_BackGroudSoundType.Normal ) ? appDataMgr.Instance.m_stOption.iOption_Sound_BGM_Gauge * 0.01f : appDataMgr.Instance.m_stOption.iOption_Sound_Match_Gauge * 0.01f;

			GetAudioSource().volume = (int)m_eFadeIn == (int)E_SoundPlay.OFF ? 0.0f : fGauge;
			GetAudioSource().Play ();
		}

		public void SetBGMVolume()
		{
			float fGauge = ( m_eBGMType == E_BackGroudSoundType.Normal ) ? appDataMgr.Instance.m_stOption.iOption_Sound_BGM_Gauge * 0.01f : appDataMgr.Instance.m_stOption.iOption_Sound_Match_Gauge * 0.01f;

			SetBGMVolume( fGauge );
		}

		// 볼륨 조절
		public void SetBGMVolume( float fVolumeGauge )
		{
			if( null == GetAudioSource() )
			{
				return;
			}

			// While the clip is inside a fade window, the next Update overwrites this value.
			GetAudioSource().volume = fVolumeGauge;
		}

		// 효과음 볼륨 조절
		public void SetEffectVolume( float fVolumeGauge )
		{
			// Plays the button sound at the given volume as an audible sample. Nothing is stored.
			// SetMatchVolume does the same with the kickoff whistle.
			OnEffect( E_EffectSoundType.Button, fVolumeGauge );
		}

		// 경기음 볼륨 조절
		public void SetMatchVolume( float fVolumeGauge )
		{
			OnEffect( E_EffectSoundType.KickOff, fVolumeGauge );
		}

		// 오디오 소스 가져오기
		public AudioSource GetAudioSource()
		{
			if( null != m_pAudioSource )
			{
				return m_pAudioSource;
			}
				
			// When the object is missing, nothing is cached and the lookup repeats on the next
			// call.
			if( null != GameObject.Find( appConfig.GetSystemManagerName() ) )
			{
				m_pAudioSource = GameObject.Find( appConfig.GetSystemManagerName() ).GetComponent<AudioSource>();
			}

			return m_pAudioSource;
		}

		// 배경음 가져오기
		public AudioClip GetBGM( E_BackGroudSoundType eType )
		{
			// The post-increment test fails for counts 0 to 5 and succeeds at 6, so GetBGMResource
			// is tried seven times before null is returned.
			int iRepeatCount = 0;
			Object pObject = null;

			while( null == pObject )
			{
				pObject = GetBGMResource( eType );

				// UnityEngine.Object converts to bool as "exists", so this holds once a resource
				// has loaded.
				if( false != pObject )
				{
					return (AudioClip)pObject;
				}
				if( 5 < iRepeatCount++ )
				{
					return null;
				}
			}

			return (AudioClip)pObject;
		}

		// 배경음 리소스 가져오기
		private Object GetBGMResource( E_BackGroudSoundType eType )
		{
			Object pObject = null;

			switch( eType )
			{
			case E_BackGroudSoundType.Normal:
				// Integer Random.Range excludes the upper bound, so this picks bgm_normal_0 to
				// bgm_normal_2.
				int iNormalIndex = Random.Range(0, 3);
				pObject = utilSingleTon<appResMgr>.Instance.GetResource( string.Format( "bgm_normal_{0}", iNormalIndex ), "Sound/BGM", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
				break;

			case E_BackGroudSoundType.MatchEntree:
				pObject = utilSingleTon<appResMgr>.Instance.GetResource( "bgm_live_start", "Sound/BGM", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
				break;

			case E_BackGroudSoundType.Match:
				// Gives 1 to 4, formatted as effect_spectator_shout_01 to _04 from the effect
				// folder. These are the crowd clips the effect dictionary also lists.
				int iMatchIndex = Random.Range(0, 4) + 1;
				pObject = utilSingleTon<appResMgr>.Instance.GetResource( string.Format( "effect_spectator_shout_{0:D2}", iMatchIndex ), "Sound/Effect", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
				break;
			default:
				// None and other unlisted types yield null, so GetBGM uses up all its attempts.
				return null;
			}

			return pObject;
		}

		public void Update()
		{
			if( false == utilSingleTon<appCommon.theAppMain>.Instance.m_bHMDLoaded )
			{
				return;
			}
			
			if( null == GetAudioSource() )
			{
				return;
			}
			
			// Fades run before the restart check, so a clip started by SetBGM in this call is
			// first faded on the next call.
			OnEffectFade();

			if( false == GetAudioSource().isPlaying )
			{
				// Restarts the stored type once playback stops, subject to the delay and the
				// mid-clip check in SetBGM.
				SetBGM();
			}
		}

		private void OnEffectFade()
		{
			// 사운드의 Clip이 Null 이어도 리턴.
			if( null == GetAudioSource().clip )
			{
				return;
			}

			// Fade-out runs second, so where both windows overlap (clips under ten seconds) its
			// volume wins. For clips under five seconds it covers the whole clip.
			OnFadeIn();
			OnFadeOut();
		}

		// 페이드 인.
		private void OnFadeIn()
		{
			if( E_SoundPlay.OFF == m_eFadeIn )
			{
				return;
			}
			if( GetAudioSource().time > m_con_fTotalFadeTime )
			{
				// 리턴.
				return;
			}

			if( GetAudioSource().time >= m_con_fTotalFadeTime )
			{
				GetAudioSource().time = m_con_fTotalFadeTime;
			}

			// Ramps from 0 to 1 over the first five seconds: at 2 seconds with a BGM gauge of 80
			// the volume is 0.8 × 0.4 = 0.32.
			float fGauge = GetAudioSource().time / m_con_fTotalFadeTime;

			// 페이드 인!
			float fAdaptGauge = ( m_eBGMType == E_BackGroudSoundType.Normal ) ? appDataMgr.Instance.m_stOption.iOption_Sound_BGM_Gauge * 0.01f : appDataMgr.Instance.m_stOption.iOption_Sound_Match_Gauge * 0.01f;

			GetAudioSource().volume = fAdaptGauge * fGauge;
		}

		// 페이드 아웃
		private void OnFadeOut()
		{
			if( E_SoundPlay.OFF == m_eFadeOut )
			{
				return;
			}
			if( GetAudioSource().time < GetAudioSource().clip.length - m_con_fTotalFadeTime )
			{
				// 리턴.
				return;
			}
			// Ramps from 1 to 0 over the last five seconds: a 60-second clip at 57 seconds gives 3
			// / 5 = 0.6, and a gauge of 80 gives 0.48.
			float fGauge = ( GetAudioSource().clip.length - GetAudioSource().time ) / m_con_fTotalFadeTime;

			// 페이드 아웃!
			float fAdaptGauge = ( m_eBGMType == E_BackGroudSoundType.Normal ) ? appDataMgr.Instance.m_stOption.iOption_Sound_BGM_Gauge * 0.01f : appDataMgr.Instance.m_stOption.iOption_Sound_Match_Gauge * 0.01f;

			GetAudioSource().volume = fAdaptGauge * fGauge;
		}

		// 효과음 가져오기
		public AudioClip GetEffect( E_EffectSoundType eEffectType )
		{
			// 타입을 이용 -> 이펙트 문자열 가져옴
			string strEffect = null;
			// An unmapped type leaves strEffect null, which is logged and returns null.
			m_DicEffectType.TryGetValue( eEffectType, out strEffect );

			if( null == strEffect )
			{
				appLog.LogError("strEffect is null");
				return null;
			}

			return (AudioClip)utilSingleTon<appResMgr>.Instance.GetResource( strEffect, "Sound/Effect", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
		}

		public void OnEffect( E_EffectSoundType eEffectType, float fVolume = -1 )
		{
			// 경기 중인지 체크
			bool bMatch = CheckMatchEffect( eEffectType );

			// 경기 중이면.
			int iEffectVolume = bMatch ? appDataMgr.Instance.m_stOption.iOption_Sound_Match_Gauge : appDataMgr.Instance.m_stOption.iOption_Sound_Effect_Gauge;

			// -1 means use the option gauge. Any other value, including 0, is passed through as
			// the volume.
			NGUITools.PlaySound( GetEffect( eEffectType ), fVolume != -1 ? fVolume : iEffectVolume * 0.01f );
		}

		// 경기 중인 효과음타입인지 체크
		private bool CheckMatchEffect(E_EffectSoundType eEffectType)
		{
			// Enum values whose integer is 4 to 28 inclusive count as match sounds, so this
			// depends on the enum's declaration order.
			int iEffectType = (int)eEffectType;

			if (4 <= iEffectType && iEffectType <= 28)
			{
				return true;
			}

			return false;
		}
	}
}
