/*
 * Rotates the big lobby banners. Update adds up frame time, and once fDuration has passed
 * ChangeBigImg fades the current banner out and the next one in, wrapping to the first.
 * ChangeSelectBigImg, reached through SendMessage from MainRobbyMainButton, jumps to a chosen
 * banner and stops the automatic rotation. The static m_sta_iNotFoundImage is set by
 * MainRobbyBannerItem when an image fails to load; Update checks it first and deletes that banner
 * from listBigImgs, listImgsRollingTime and RenewalMainRobby.m_listBanner.
 */
using UnityEngine;
using appMgr;
using System.Collections.Generic;
using utilCommon;

public class MainRobbyBigImg : MonoBehaviour 
{
	public	List<GameObject>	listBigImgs	= new List<GameObject>();		//빅배너 GameObject 리스트
	private	int					nBigImgIndex;								//빅배너 GameObject 현재 인덱스
	
	public	List<float>			listImgsRollingTime = new List<float>();	//빅배너 GameAbout 전환 시간 리스트
	public	float				fDuration			= 3f;					//빅배너 GameAbout 전환 시간
	private float 				fTime;										//빅배너 GameAbout 전환 시간 누적

	private	bool				IsPlaying = true;
	private	bool				isJustOneBanner;
	
	/// <summary>
	/// 1-based rank of a banner waiting to be deleted; 0 means none. Being static, it is shared by
	/// every instance.
	/// </summary>
	public static int m_sta_iNotFoundImage = 0;

	/// <summary>
	/// type arrives as a boxed enum value from SendMessage and is range-checked against
	/// listBigImgs. Choosing the banner already shown still stops rotation and resets the timer,
	/// but skips the fade.
	/// </summary>
	private void ChangeSelectBigImg(System.Object type)
	{
		appLog.Log( "ChangeSelectBigImg() :: " + System.Convert.ToInt32( type ) );
		if (System.Convert.ToInt32( type ) < 0 || System.Convert.ToInt32( type) >= listBigImgs.Count)
		{
			appLog.LogError ("에러임");
			return;
		}

		IsPlaying = false;
		fTime = 0f;
		
		if (nBigImgIndex == ( int )type)
			return;

		FadeInOut(listBigImgs[nBigImgIndex], false);

		if (0 <= listImgsRollingTime.Count)
			fDuration = 3f;
		else
			fDuration = listImgsRollingTime[nBigImgIndex];

		nBigImgIndex = ( int )type;
		
		FadeInOut(listBigImgs[nBigImgIndex], true);	
	}
	

	/// <summary>
	/// With exactly one rolling-time entry the shown banner is not faded out, the index still
	/// advances, and isJustOneBanner is set before the fade-in, which makes Update stop rotating.
	/// </summary>
	private void ChangeBigImg()	//빅배너 갤러리 배너 전환
	{
		isJustOneBanner = false;
		if(listImgsRollingTime.Count != 1)
		{
			FadeInOut(listBigImgs[nBigImgIndex], false);
		}

		// Example: with three banners at index 2, the index becomes 3, which is not below 3, so it
		// wraps to 0.
		nBigImgIndex++;
		if (nBigImgIndex >= listBigImgs.Count)
			nBigImgIndex = 0;
		
		if (0 >= listImgsRollingTime.Count)
			fDuration = 3f;
		else
		{
			if(listImgsRollingTime.Count == 1)
			{
				isJustOneBanner = true;
				return;
			}
			else
				fDuration = listImgsRollingTime[nBigImgIndex];

		}
		
		FadeInOut(listBigImgs[nBigImgIndex], true);		
	}

	
	/**************************************************************************************************
		전환 연출 Update 함수
	***************************************************************************************************/
	private void Update() 
	{
		//배너 이미지를 받지 못했을 경우 해당 배너 삭제
		if( m_sta_iNotFoundImage != 0)
		{
			// Deletion takes the whole frame instead of the timer; the value is cleared afterwards
			// so each deletion runs once.
			DeleteItem(m_sta_iNotFoundImage);
				
			m_sta_iNotFoundImage = 0;
			return;
		}

		if (IsPlaying == false || isJustOneBanner == true )
			return;
		
		// fTime counts seconds of frame time. With fDuration 3, the change happens on the first
		// frame at or past 3 s, and resetting to 0 drops any overshoot.
		fTime += Time.deltaTime;
		
		if (fDuration <= fTime)
		{
			fTime = 0;
			ChangeBigImg();
		}
	}

	/// <summary>
	/// The BoxCollider follows visibility, so only the banner being shown takes clicks. A
	/// TweenAlphaEx is added on first use; fade-out names EndTweenAlphaOff as the finish callback
	/// and fade-in clears it.
	/// </summary>
	void FadeInOut(GameObject gob, bool IsFadeIn)
	{
		gob.GetComponent<BoxCollider>().enabled = IsFadeIn;
		
		TweenAlphaEx comTweenAlpha = gob.GetComponent<TweenAlphaEx>();
		if (null == comTweenAlpha)
		{
			comTweenAlpha = gob.AddComponent<TweenAlphaEx>();
		}
		
		if (IsFadeIn)
		{
			comTweenAlpha.gameObject.SetActive( true );
			comTweenAlpha.IsStartAlphaZero = true;
			comTweenAlpha.from = 0.0f;
			comTweenAlpha.to = 1.0f;
			comTweenAlpha.delay = 0.0f;
			comTweenAlpha.duration = 1.0f;
			comTweenAlpha.Reset();
			comTweenAlpha.Play(true);
			comTweenAlpha.callWhenFinished = string.Empty;
		}
		else
		{
			comTweenAlpha.IsStartAlphaZero = false;
			comTweenAlpha.from = 1.0f;
			comTweenAlpha.to = 0.0f;
			comTweenAlpha.delay = 0.0f;
			comTweenAlpha.duration = 1.0f;
			comTweenAlpha.Reset();
			comTweenAlpha.Play(true);
			comTweenAlpha.callWhenFinished = "EndTweenAlphaOff";
		}
	}

	private void DeleteItem(int iBannerRank)
	{
		// Ranks are 1-based, so rank 2 removes index 1 from both lists; each list is only trimmed
		// if it is long enough.
		int index = iBannerRank - 1;
		if(listBigImgs.Count > index)
		{
			listBigImgs.RemoveAt (index);
		}

		if(listImgsRollingTime.Count > index)
		{
			listImgsRollingTime.RemoveAt (index);
		}

		// Only the first entry with that rank is removed; the break leaves the loop right after
		// Remove changes the list.
		foreach(appConfig.S_BannersInfo stBannerInfo in RenewalMainRobby.m_listBanner)
		{
			if(stBannerInfo.BannerRank == iBannerRank)
			{
				RenewalMainRobby.m_listBanner.Remove(stBannerInfo);
				break;
			}
		}

		ChangeBigImg ();
	}
}
