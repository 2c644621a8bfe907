/*
 * Holds the settings of one lobby banner and shows its image. SetData stores the rolling time,
 * type, rank, link type and link and image URLs. SetBannerTexture downloads an image and swaps the
 * banner from its fallback sprite to a texture. OnClick_Banner routes a tap by the stored link
 * type and URL. A failed download reports the banner's rank through the static
 * MainRobbyBigImg.m_sta_iNotFoundImage, which MainRobbyBigImg checks in Update to drop that
 * banner.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using appMgr;
using utilCommon;


public class MainRobbyBannerItem : MonoBehaviour
{
	public UISprite m_sprBannerPhoto;		//배너 사진 ( URL 로 받아온 배너 이미지를 보여줍니다. )
	public UITexture m_uitBannerPhoto;			//배너 사진 ( URL 로 받아온 배너 이미지를 보여줍니다. )
	
	private int iBannerType = 1;
	private float fRollingTime;
	/// <summary>
	/// 1-based rank; on a failed download it is handed to MainRobbyBigImg, whose DeleteItem removes
	/// list index rank - 1.
	/// </summary>
	private int iBannerRank;

	private int		iLinkType;
	private string	strLinkURL = string.Empty;
	private string	strImgURL = string.Empty;
	
	
	private string	strStartDate = string.Empty;
	private string	strEndDate = string.Empty;
		
	/// <summary>
	/// Only stores the values; it does not start the image download, which is a separate call to
	/// SetBannerTexture.
	/// </summary>
	public void SetData(float RollingTime = 0 , int BannerType = 1, int BannerRank = 1 , int LinkType = (int)UIDefineInfo.eImageLinkType.IMG_LINK_IN_GANE , string LinkURL = "", string ImgURL = "")
	{
		appLog.Log( "MainRobbyBannerItem - SetData  ImgURL : "+ImgURL.ToString( ) );
		
		fRollingTime = RollingTime;
		iBannerType = BannerType;
		iBannerRank = BannerRank;
		iLinkType = LinkType;
		strLinkURL = LinkURL;
		strImgURL = ImgURL;
	}
	
	
	/// <summary>
	/// A Unity coroutine: yielding the WWW suspends it until the request finishes, so it has to be
	/// started with StartCoroutine.
	/// </summary>
	public IEnumerator SetBannerTexture( string strWWW)
	{
		appLog.Log( "MainRobbyBannerItem - SetBannerTexture   : "+strWWW.ToString( ) );
		WWW www	= new WWW( strWWW );

		yield return www;

		if( www.error == null )
		{
			appLog.LogWarning( "www.texture load succeed" );
			m_uitBannerPhoto.gameObject.SetActive( true );
			m_sprBannerPhoto.gameObject.SetActive( false );
			
			Texture2D texBanner = www.texture;
			if( null != texBanner )
			{
						
						// A new Material is built on each load, copied from the widget's current
						// material or made from the Unlit/Transparent Colored shader, so assigning
						// mainTexture only affects this widget's copy.
						var uitBanner = m_uitBannerPhoto;

						Material matBanner;

						if (uitBanner.material == null)
						{
							matBanner = new Material(Shader.Find("Unlit/Transparent Colored"));
						}
						else
						{
							matBanner = new Material(uitBanner.material);
						}

						uitBanner.material = matBanner;

						matBanner.mainTexture = texBanner;
						// With a top-left pivot and local x and y at 0, the texture's top-left
						// corner sits on the parent's origin; z is kept.
						m_uitBannerPhoto.pivot = UIWidget.Pivot.TopLeft;
						m_uitBannerPhoto.transform.localPosition = new Vector3(0, 0, m_uitBannerPhoto.transform.localPosition.z);
			}
			www.Dispose( );
		}
		else
		{
			appLog.LogWarning( "www.texture load failed" );

			// Rank 1 becomes index 0 in MainRobbyBigImg.DeleteItem; a rank of 0 is treated there
			// as nothing to delete.
			MainRobbyBigImg.m_sta_iNotFoundImage = iBannerRank;

			m_uitBannerPhoto.gameObject.SetActive( false );
			m_sprBannerPhoto.gameObject.SetActive( true );
		}
	}
	
	
	public void OnClick_Banner()
	{
		// iLinkType is cast to the enum; a value that matches no case does nothing.
		switch((UIDefineInfo.eImageLinkType)(iLinkType))
		{
		case UIDefineInfo.eImageLinkType.IMG_LINK_PACKAGE://패키지 구매 페이지로 가기
			{
				// Opens the store page for the device OS; any other OS type opens nothing.
				contentsBase.eOSType osType = appConfig.GetDeviceOSType();
				if (osType == contentsBase.eOSType.eOSType_Android)
				{
					string	strLink = "https://play.google.com/store/apps/details?id=YOUR_ANDROID_PACKAGE_ID";
					utilSingleTon<appMgr.appSceneMgr>.Instance.OnTypeGoWebbrowser( strLink );
				}
				else if (osType == contentsBase.eOSType.eOSType_IOS)
				{
					string	strLink = "https://itunes.apple.com/app/idYOUR_APP_STORE_ID";
					utilSingleTon<appMgr.appSceneMgr>.Instance.OnTypeGoWebbrowser( strLink );
				}
			}
			break;
		case UIDefineInfo.eImageLinkType.IMG_LINK_OUT_GANE://밖으로 URL 나가기
			{
				utilSingleTon<appMgr.appSceneMgr>.Instance.OnTypeGoWebbrowser( strLinkURL );
			}
			break;
		case UIDefineInfo.eImageLinkType.IMG_LINK_WEBVIEW://웹뷰 
			{
				utilSingleTon<appMgr.appSceneMgr>.Instance.OnTypeGoWebView( );
			}
			break;
		case UIDefineInfo.eImageLinkType.IMG_LINK_IN_GANE://배너 번호에 따른 인게임 페이지 보여주기 
			{
				// For in-game links the URL field carries a page number as text, e.g. "3" becomes
				// page type 3; Convert.ToInt32 throws FormatException on non-numeric text.
				int iPageType = System.Convert.ToInt32( strLinkURL );
				utilSingleTon<appMgr.appSceneMgr>.Instance.OnBannerInGame( ( E_InGamePageByFenvirio )iPageType );
			}
			break;
		}
	}
}
