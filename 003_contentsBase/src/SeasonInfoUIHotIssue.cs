/*
 * Loads five season "hot issue" images from URLs and lays them out by how many loaded. ShowUI
 * raises SeasonInfoScript.IsAnimation, shows a loading object and hides every slot. It then starts
 * one download coroutine per slot, tracked by HotIssueItem flags. A polling coroutine checks every
 * second until all items are complete, then hides the loading object. From which downloads
 * succeeded, it picks a layout type, fades in the matching textures and resizes the top row by
 * scale. The flag is cleared when a fade-in tween reports its end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Per-slot download state: the target texture, its URL and two flags. Complete is set once the
/// request ends, and Success is set only if it ended without error.
/// </summary>
public class HotIssueItem
{
	public UITexture m_uiImageTexture;
	public bool m_bComplete;
	public bool m_bSuccess;
	public string m_strURL = string.Empty;

	public HotIssueItem(UITexture uiImageTexture, string strURL, bool bComplete = false, bool bSuccess = false)
	{
		m_uiImageTexture	= uiImageTexture;
		m_strURL			= strURL;
		m_bComplete			= bComplete;
		m_bSuccess 			= bSuccess;
	}
}

public class SeasonInfoUIHotIssue : SeasonInfoUIBase
{
	/// <summary>
	/// Layout choice. Top_One to Top_Three count the top images shown beside both bottom images,
	/// and Only_One is the first image alone at full size.
	/// </summary>
	public enum eHotIssueType
	{
		None		= 0,
		Top_One		= 1,
		Top_Two		= 2,
		Top_Three	= 3,
		Only_One	= 4,
	}

	/// <summary>
	/// Top row width, full height for the single-image layout, and the gap between top images.
	/// </summary>
	private const float m_con_fWidth		= 609f;
	private const float m_con_fHeight		= 445f;
	private const float m_con_fWidthSpace	= 9f;

	public TextureFromBundle Top_01_Textrue;
	public TextureFromBundle Top_02_Textrue;
	public TextureFromBundle Top_03_Textrue;
	public TextureFromBundle Bottom_01_Textrue;
	public TextureFromBundle Bottom_02_Textrue;

	public GameObject LoadingObject;

	/// <summary>
	/// Index order matches the slots: 0 to 2 are top images, 3 and 4 are bottom images.
	/// </summary>
	List<HotIssueItem> m_listHotIssueItem = new List<HotIssueItem>();

	public SeasonInfoUIHotIssue()
	{
	}

	public override void ShowUI()
	{
		base.ShowUI();

		SeasonInfoScript.IsAnimation = true;

		SetData();
	}

	/// <summary>
	/// Polls once a second by restarting itself until no item is incomplete. Failed downloads also
	/// count as complete, so this ends once every request has returned.
	/// </summary>
	IEnumerator coCheckComplete()
	{
		appLog.LogError("coCheckComplete");
		yield return new WaitForSeconds(1.0f);

		bool bFindNotComplete = false;
		foreach(HotIssueItem hotIssueItem in m_listHotIssueItem)
		{
			if(false == hotIssueItem.m_bComplete)
			{
				bFindNotComplete = true;
				break;
			}
		}

		if(false == bFindNotComplete)
		{
			ShowHotIssueImage();
			yield break;
		}

		StartCoroutine(coCheckComplete());
	}

	/// <summary>
	/// SetHotIssueImage fills the list before its first yield. The checker waits a second before
	/// reading it, so it never sees a half-built list.
	/// </summary>
	public void SetData()
	{
		LoadingObject.SetActive(true);

		Top_01_Textrue.gameObject.SetActive(false);
		Top_02_Textrue.gameObject.SetActive(false);
		Top_03_Textrue.gameObject.SetActive(false);
		Bottom_01_Textrue.gameObject.SetActive(false);
		Bottom_02_Textrue.gameObject.SetActive(false);

		StartCoroutine(SetHotIssueImage());
		StartCoroutine(coCheckComplete());
	}
	
	/// <summary>
	/// Requires SeasonInfoDataMgr.m_listHotIssue to hold at least five URLs; entry i feeds slot i.
	/// Clearing first keeps a repeated ShowUI from leaving stale items.
	/// </summary>
	IEnumerator SetHotIssueImage()
	{
		m_listHotIssueItem.Clear();

		m_listHotIssueItem.Add(new HotIssueItem(Top_01_Textrue.m_uiTexture,		SeasonInfoDataMgr.Instance.m_listHotIssue[0], false, false));
		m_listHotIssueItem.Add(new HotIssueItem(Top_02_Textrue.m_uiTexture,		SeasonInfoDataMgr.Instance.m_listHotIssue[1], false, false));
		m_listHotIssueItem.Add(new HotIssueItem(Top_03_Textrue.m_uiTexture,		SeasonInfoDataMgr.Instance.m_listHotIssue[2], false, false));
		m_listHotIssueItem.Add(new HotIssueItem(Bottom_01_Textrue.m_uiTexture,	SeasonInfoDataMgr.Instance.m_listHotIssue[3], false, false));
		m_listHotIssueItem.Add(new HotIssueItem(Bottom_02_Textrue.m_uiTexture,	SeasonInfoDataMgr.Instance.m_listHotIssue[4], false, false));

		foreach(HotIssueItem hotIssueItem in m_listHotIssueItem)
		{
			StartCoroutine(SetTextrueImage(hotIssueItem));
		}

		yield return null;
	}

	/// <summary>
	/// Waits for the download, then marks the item complete whether or not it succeeded.
	/// </summary>
	IEnumerator SetTextrueImage(HotIssueItem hotIssueItem)
	{
		yield return StartCoroutine(SetHotIssueTexture(hotIssueItem, hotIssueItem.m_strURL));
		
		hotIssueItem.m_bComplete = true;

		appLog.LogError(hotIssueItem.m_uiImageTexture.name + " : " + hotIssueItem.m_bSuccess);
	}
	
	/// <summary>
	/// Downloads the image with WWW and, on success, puts it on a new material for the slot's
	/// UITexture. On error the slot is hidden and Success stays false.
	/// </summary>
	public IEnumerator SetHotIssueTexture(HotIssueItem hotIssueItem, string strWWW)
	{
		appLog.Log("MainRobbyBannerItem - SetBannerTexture   : " + strWWW.ToString());
		
		WWW www = new WWW(strWWW);
		yield return www;
		
		UITexture texture = hotIssueItem.m_uiImageTexture;

		hotIssueItem.m_bSuccess = (www.error == null) ? true : false;

		if (www.error == null)
		{
			appLog.LogWarning("www.texture load succeed");
			
			texture.gameObject.SetActive(true);

			Texture2D texHotIssue = www.texture;
			if (texHotIssue != null)
			{
				UITexture uitHotIssue = texture;
				Material matHotIssue;
				// A new material is made, either from the shader or copied from the existing one.
				// This changes only this texture and not any material it shared.
				if (uitHotIssue.material == null)
				{
					matHotIssue = new Material(Shader.Find("Unlit/Transparent Colored") );
				}
				else
				{
					matHotIssue = new Material(uitHotIssue.material);
				}
				uitHotIssue.material = matHotIssue;
				
				matHotIssue.mainTexture	= texHotIssue;
				// With a top-left pivot at local x = 0, the width set later by
				// SetHotIssueImageScale extends rightward from a fixed left edge.
				texture.pivot		= UIWidget.Pivot.TopLeft;
				texture.transform.localPosition = new Vector3(0f, 0f, texture.transform.localPosition.z);
				// The texture stays disabled after loading so it is only drawn when
				// ShowHotIssuImage fades it in.
				texture.enabled		= false;
			}
			
			www.Dispose();
		}
		else
		{
			appLog.LogWarning("www.texture load failed");
			texture.gameObject.SetActive(false);

			texture.enabled		= false;
		}
	}

	void ShowHotIssueImage()
	{
		LoadingObject.SetActive(false);

		SetHotIssueType();
	}

	/// <summary>
	/// Enables the texture and fades it from 0 to 1 over 0.5 s. The tween calls OnAnimationEnd on
	/// this object when finished.
	/// </summary>
	void ShowHotIssuImage(UITexture texture)
	{
		texture.gameObject.SetActive(true);

		texture.enabled = true;
		TweenAlpha tweenAlpha				= texture.gameObject.AddComponent<TweenAlpha>();
		tweenAlpha.duration					= 0.5f;
		tweenAlpha.from						= 0f;
		tweenAlpha.to						= 1f;
		tweenAlpha.Reset();
		tweenAlpha.eventReceiver			= gameObject;
		tweenAlpha.callWhenFinished			= "OnAnimationEnd";
		tweenAlpha.enabled					= true;
	}

	void OnAnimationEnd()
	{
		SeasonInfoScript.IsAnimation = false;
	}

	/// <summary>
	/// Both bottom images must load before any top image is shown. Top images are then taken in
	/// order 0, 1, 2 and stop at the first failure. Without both bottoms, only image 0 can be shown
	/// (Only_One). If the bottoms load but image 0 fails, the type stays None and only the bottoms
	/// appear.
	/// </summary>
	void SetHotIssueType()
	{
		// Guard for fewer than five items; the list indexing below needs all five.
		if(m_listHotIssueItem.Count < 5)
		{
			SeasonInfoScript.IsAnimation = false;
			return;
		}

		eHotIssueType eType = eHotIssueType.None;

		if(true == m_listHotIssueItem[3].m_bSuccess && true == m_listHotIssueItem[4].m_bSuccess)
		{
			ShowHotIssuImage(m_listHotIssueItem[3].m_uiImageTexture);
			ShowHotIssuImage(m_listHotIssueItem[4].m_uiImageTexture);

			if(true == m_listHotIssueItem[0].m_bSuccess)
			{
				eType = eHotIssueType.Top_One;
				ShowHotIssuImage(m_listHotIssueItem[0].m_uiImageTexture);
				
				if(true == m_listHotIssueItem[1].m_bSuccess)
				{
					eType = eHotIssueType.Top_Two;
					ShowHotIssuImage(m_listHotIssueItem[1].m_uiImageTexture);
					
					if(true == m_listHotIssueItem[2].m_bSuccess)
					{
						eType = eHotIssueType.Top_Three;
						ShowHotIssuImage(m_listHotIssueItem[2].m_uiImageTexture);
					}
				}
			}
		}else if(true == m_listHotIssueItem[0].m_bSuccess)
		{
			eType = eHotIssueType.Only_One;
			ShowHotIssuImage(m_listHotIssueItem[0].m_uiImageTexture);
		}

		SetHotIssueImageScale(eType);
	}

	/// <summary>
	/// Widths: (609 - 9 - 9) / 3 = 197. Top_Two gives image 0 a width of 197 and places image 1 at
	/// 197 + 9 right of it with width 403, filling 609. Top_Three places three 197-wide images with
	/// two 9 gaps (3 × 197 + 18 = 609). None leaves scales unchanged.
	/// </summary>
	void SetHotIssueImageScale(eHotIssueType eType)
	{
		switch(eType)
		{
		case eHotIssueType.Top_One:
			m_listHotIssueItem[0].m_uiImageTexture.transform.localScale = 
				new Vector3(m_con_fWidth,
							m_listHotIssueItem[0].m_uiImageTexture.transform.localScale.y,
							m_listHotIssueItem[0].m_uiImageTexture.transform.localScale.z);
			break;
		case eHotIssueType.Top_Two:
			float fThirdWidth = (m_con_fWidth - m_con_fWidthSpace - m_con_fWidthSpace) / 3;
			m_listHotIssueItem[0].m_uiImageTexture.transform.localScale = 
				new Vector3(fThirdWidth,
				            m_listHotIssueItem[0].m_uiImageTexture.transform.localScale.y,
				            m_listHotIssueItem[0].m_uiImageTexture.transform.localScale.z);

			m_listHotIssueItem[1].m_uiImageTexture.transform.localPosition =
				new Vector3(m_listHotIssueItem[0].m_uiImageTexture.transform.localPosition.x + m_listHotIssueItem[0].m_uiImageTexture.transform.localScale.x + m_con_fWidthSpace,
							m_listHotIssueItem[1].m_uiImageTexture.transform.localPosition.y,
			            	m_listHotIssueItem[1].m_uiImageTexture.transform.localPosition.z);

			m_listHotIssueItem[1].m_uiImageTexture.transform.localScale =
				new Vector3((fThirdWidth * 2) + m_con_fWidthSpace, 
							m_listHotIssueItem[1].m_uiImageTexture.transform.localScale.y,
							m_listHotIssueItem[1].m_uiImageTexture.transform.localScale.z);
			break;
		case eHotIssueType.Top_Three:
			float fImageWidth = (m_con_fWidth - m_con_fWidthSpace - m_con_fWidthSpace) / 3;
			m_listHotIssueItem[0].m_uiImageTexture.transform.localScale = 
				new Vector3(fImageWidth,
				            m_listHotIssueItem[0].m_uiImageTexture.transform.localScale.y,
				            m_listHotIssueItem[0].m_uiImageTexture.transform.localScale.z);

			m_listHotIssueItem[1].m_uiImageTexture.transform.localPosition =
				new Vector3(m_listHotIssueItem[0].m_uiImageTexture.transform.localPosition.x + m_listHotIssueItem[0].m_uiImageTexture.transform.localScale.x + m_con_fWidthSpace,
				            m_listHotIssueItem[1].m_uiImageTexture.transform.localPosition.y,
				            m_listHotIssueItem[1].m_uiImageTexture.transform.localPosition.z);

			m_listHotIssueItem[1].m_uiImageTexture.transform.localScale =
				new Vector3(fImageWidth,
							m_listHotIssueItem[1].m_uiImageTexture.transform.localScale.y,
				            m_listHotIssueItem[1].m_uiImageTexture.transform.localScale.z);

			m_listHotIssueItem[2].m_uiImageTexture.transform.localPosition =
				new Vector3(m_listHotIssueItem[1].m_uiImageTexture.transform.localPosition.x + m_listHotIssueItem[1].m_uiImageTexture.transform.localScale.x + m_con_fWidthSpace,
							m_listHotIssueItem[2].m_uiImageTexture.transform.localPosition.y,
				            m_listHotIssueItem[2].m_uiImageTexture.transform.localPosition.z);

			m_listHotIssueItem[2].m_uiImageTexture.transform.localScale =
				new Vector3(fImageWidth,
							m_listHotIssueItem[2].m_uiImageTexture.transform.localScale.y,
				            m_listHotIssueItem[2].m_uiImageTexture.transform.localScale.z);
			break;
		// Only_One is the only case that also sets the height, to the full 445.
		case eHotIssueType.Only_One:
			m_listHotIssueItem[0].m_uiImageTexture.transform.localScale = 
				new Vector3(m_con_fWidth,
							m_con_fHeight, 
							m_listHotIssueItem[0].m_uiImageTexture.transform.localScale.z);
			break;
		}
	}
}
