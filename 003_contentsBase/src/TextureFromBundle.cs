using UnityEngine;
using appCommon;
using utilCommon;

/// <summary>
/// Runs in the editor as well, so the image also loads outside play mode.
/// </summary>
[ExecuteInEditMode]
public class TextureFromBundle : MonoBehaviour
{
	public string m_strTextureName = string.Empty;
	private string m_strTextureNameCompletelyReceived = string.Empty; // Completely received texture name 
	
	public UITexture m_uiTexture;
	public bool m_bAllowExansion;
	private bool m_bTextureLoadingTried;

	// For setting alpha or brightening texture view
	private float m_fTextureRequestTime;
	/// <summary>
	/// Start of the fade-in, set when the texture arrives; alpha rises from 0 to 1 over
	/// m_fBrighteningPeriod.
	/// </summary>
	private float m_fBrighteningStartTime;
	/// <summary>
	/// Fade length in seconds, e.g. 0.0625 s after arrival alpha is 0.5.
	/// </summary>
	private float m_fBrighteningPeriod = 0.125f;

	public float alpha
	{
		get
		{
			// Unlike the setter, this getter does not look up the UITexture, so it throws before
			// Awake if the field is unset.
			return m_uiTexture.alpha;
		}
		set
		{
			if(null == m_uiTexture)
			{
				m_uiTexture = gameObject.GetComponent<UITexture>(); 
			}
			
			if( null != m_uiTexture )
			{
				m_uiTexture.alpha = value;
			}
		}		
	}

	/// <summary>
	/// For compatible with UISprite tool usage. 
	/// </summary>
	public string spriteName
	{
		 get
		 {
			return m_strTextureName; 
		 }
		 set
		 {
			this.SetTextureRuntime(value);
		 }
	}
	
	void Awake () 
	{		
		m_bTextureLoadingTried = false;		
		m_strTextureNameCompletelyReceived = string.Empty;

		m_fTextureRequestTime = 0;

		m_uiTexture = gameObject.GetComponent<UITexture>(); 
		if(null == m_uiTexture)
		{
			m_uiTexture = gameObject.AddComponent<UITexture>(); 
		}
		
		// Kept hidden until OnTextureLoadingFinished enables it, so no stale or empty image shows
		// while loading.
		m_uiTexture.enabled = false;
	}
	
	// Use this for initialization
	void Start () 
	{
		if(false == m_bTextureLoadingTried)
		{
			InitializeTexture();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(false == m_bTextureLoadingTried)
		{
			InitializeTexture();
		}	
		else if(m_strTextureNameCompletelyReceived != string.Empty && m_uiTexture.alpha < 1)
		{	
			// This name skips the fade and shows at full alpha at once.
			if( m_strTextureNameCompletelyReceived != "player_big_imagine_ing")
			{
				float delta = Time.time - m_fBrighteningStartTime;
				float alpha = delta / m_fBrighteningPeriod;
				
				m_uiTexture.alpha = Mathf.Min(1, alpha); 			
			}
			else // 전설 상상 미리보기의 경우 
			{
				m_uiTexture.alpha = 1;
			}
		}
	}

	private void InitializeTexture()
	{
		if(m_strTextureName.Length > 0)
		{
			SetTexture();
		}
	}
	
	public void SetTexture()
	{
		// Inactive objects are skipped with m_bTextureLoadingTried left unchanged; OnEnable and
		// Update retry later.
		if( null != m_uiTexture && gameObject.activeInHierarchy )
		{
			m_bTextureLoadingTried = true;
			
			m_uiTexture.enabled = false;
			
			// 설정하고자 하는 이름과 달라졌을 수 있으므로, 비워준다
			m_strTextureNameCompletelyReceived = string.Empty;
			
			m_fTextureRequestTime = Time.time;

			utilSingleTon<AssetBundleManager>.Instance.SetTexture(m_strTextureName, gameObject, m_uiTexture); 
		}
	}
	
	public bool SetTextureRuntime(string strTextureName)
	{
		// Unknown names leave the current name and image unchanged.
		if( utilSingleTon<AssetBundleManager>.Instance.CheckTextureNameExists(strTextureName) == false)
		{
			// 존재하지 않는 이름.
			return false; 
		}
		
		m_strTextureName = strTextureName;
		
		// 워드랩에서 목록 순서 찾기를 위해서는 스프라이트명이 변경되어도 무시해야 하므로 이렇게 처리 
		// 이미 동일한 이름의 텍스쳐가 로딩되어 있다면 무시한다
		if( m_strTextureNameCompletelyReceived == strTextureName )
		{
			return true;
		}
	
		SetTexture();
		
		return true;
	}
	
	/// <summary>
	/// Called from AssetTextureCache.SetTextureWaiter once the texture is on the widget; alpha 0
	/// starts the fade in Update.
	/// </summary>
	public void OnTextureLoadingFinished(string strTextureName)
	{		
		m_strTextureNameCompletelyReceived = strTextureName;		
		
		m_uiTexture.enabled = true;
		m_fBrighteningStartTime = Time.time;
		m_uiTexture.alpha = 0;
	}
	
	public void OnTextureLoadingSuspnded()
	{
	}
	
	void OnEnable()
	{
		// Reloads after re-activation only if the last requested name never finished, e.g. when
		// the object was deactivated while loading.
		if( m_bTextureLoadingTried && m_strTextureName != m_strTextureNameCompletelyReceived)
		{
			SetTexture();
		}
	}
}
