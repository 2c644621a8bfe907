/*
 * Caches textures by name in front of AssetBundleManager loading and hands them to UITexture
 * targets. A caller asks LoadCache first. True means the texture was applied from memory, or the
 * target was queued behind a load already in progress. False means the entry is now marked
 * loading, and the caller must load the texture and then call SaveCache, or OnLoadingSuspended if
 * the load stops. m_dicTextureLastTrial records the name each UITexture most recently requested,
 * and every delivery path checks it, so a target that has since asked for another texture is
 * skipped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using utilCommon;
using System.Linq;

namespace appCommon
{
	public class AssetTextureCache : utilSingleTon<AssetTextureCache>
	{
		/// <summary>
		/// One cache entry per texture name. The entry outlives its texture, because eviction only
		/// nulls m_Texture, so a later LoadCache for that name takes the reload branch instead of
		/// creating a new entry.
		/// </summary>
		class CTextureResource : IComparable<CTextureResource>, IEquatable<CTextureResource>
		{
			public string  m_strTextureName;
			public Texture2D m_Texture;
			/// <summary>
			/// Time.time of the last store or cache hit. Eviction removes the entry with the
			/// smallest value first.
			/// </summary>
			public float m_fLastLoadTime;
			public int m_iTotalAccessCount; 
			/// <summary>
			/// True between a LoadCache miss and the matching SaveCache or OnLoadingSuspended.
			/// While it is set, new requests are queued in m_listWaiting instead of starting
			/// another load.
			/// </summary>
			public bool m_bLoading;
			
			public List<UITexture> m_listWaiting = new List<UITexture>();
			
			public CTextureResource()
			{
				m_Texture = null;
				m_fLastLoadTime = 0;
				m_iTotalAccessCount = 0;
				m_bLoading = false;
			}
			
			/// <summary>
			/// Null arguments leave the current name and texture as they are, so SetData() with no
			/// arguments only refreshes the timestamp and bumps the access count.
			/// </summary>
			public void SetData(string strTextureName = null, Texture2D tex = null)
			{
				if( null != strTextureName)
				{
					m_strTextureName = strTextureName; 
				}
				
				if( null != tex)
				{
					m_Texture = tex; 
				}
				
				m_fLastLoadTime = Time.time;
				m_iTotalAccessCount++;
			}
			
			/// <summary>
			/// Orders entries by last load time for PrintCacheInfo's sort. Entries with no texture
			/// are treated as loaded 1000 seconds in the future, so they sort after every loaded
			/// one.
			/// </summary>
			public int CompareTo(CTextureResource rhs)
			{
				float fTimeBase = Time.time + 1000;
				float a = m_Texture == null ? fTimeBase : m_fLastLoadTime; 
				float b = rhs.m_Texture == null ? fTimeBase : rhs.m_fLastLoadTime; 
				return (int)Mathf.Sign(a-b);
			}
			
			public bool Equals(CTextureResource rhs)
			{
				return CompareTo(rhs) == 0;
			}
			
			/// <summary>
			/// Size estimate of 8 per pixel. For example, a 512x512 texture counts 512*512*8 =
			/// 2,097,152, and an entry without a texture counts 0.
			/// </summary>
			public int GetMemorySize()
			{
				return m_Texture == null ? 0 : m_Texture.width * m_Texture.height * 8;
			}
		}

		/// <summary>
		/// Keyed by texture name. Entries are created only by LoadCache and never removed here, so
		/// SaveCache for a name that never went through LoadCache is rejected.
		/// </summary>
		private Dictionary<string, CTextureResource> m_dicCachedTexture = new Dictionary<string, CTextureResource>();
		// UITexture 최근 시도 텍스쳐 이름 캐시
		private Dictionary<UITexture, string> m_dicTextureLastTrial = new Dictionary<UITexture, string>();

		/// <summary>
		/// Cap compared against GetTotalCacheMemory after each save. With the size estimate, five
		/// 512x512 textures total exactly 10,485,760 and stay within it, and a sixth triggers
		/// eviction.
		/// </summary>
		private const int m_iMaxCacheMemory = 10485760;
		
		private bool m_bDetailLog = false;
		

		/// <summary>
		/// When false, LoadCache always reports a miss and SaveCache stores nothing.
		/// </summary>
		private bool m_bUseCacheSystem = true;
		
		public AssetTextureCache()
		{
		}
		
		/// <summary>
		/// Called when a load for strTextureName stops without a result. The entry stops loading,
		/// and the first active waiter that still wants this name restarts the load through
		/// AssetBundleManager.SetTexture, which marks the entry loading again.
		/// </summary>
		public void OnLoadingSuspended(string strTextureName)
		{
			if( null == strTextureName || strTextureName.Length == 0)
			{
				return;
			}
			
			CTextureResource cTextureResource;
			
			if( m_dicCachedTexture.TryGetValue(strTextureName, out cTextureResource) )
			{				
				if( m_bDetailLog )
				{
					appLog.Log(string.Format("[LoadCache][텍스쳐 로딩 Suspended] [{0}]], AccessCount {1}/Time {2}", 
					                              cTextureResource.m_strTextureName, 
					                              cTextureResource.m_iTotalAccessCount,
					                              cTextureResource.m_fLastLoadTime));
				}
				
				cTextureResource.m_bLoading = false; 
				
				// 현재 로딩 대기 중인 놈 찾아서 로딩 재시작
				List<UITexture> listInvalidWaiter = new List<UITexture>();
				for(int i = 0; i < cTextureResource.m_listWaiting.Count; i++)
				{
					UITexture obj = cTextureResource.m_listWaiting[i];
					if( null == obj)
					{
						if( m_bDetailLog )
						{
							appLog.Log(string.Format("대기자 목록[{0}] : =====> NULL", i));
						}
						continue; 
					}					
					string strLastTrial;					
					// A waiter whose latest request is for another name, or that has no request
					// recorded (for example because SetTextureWaiter already served it), is
					// collected here for removal.
					if( m_dicTextureLastTrial.TryGetValue(obj, out strLastTrial) == false || strLastTrial != strTextureName)										
					{
						listInvalidWaiter.Add( obj );
					}
					else 
					{
						// 찾았다면, 로딩을 시도한다. 
						// 이 때 다시 LoadCache 쪽에서 다시 로딩 잡으면서 로딩대기로 들어간다.
						if(obj.gameObject.activeInHierarchy)
						{
							// Only one waiter restarts the load. The return skips the cleanup
							// below, so all other waiters, including the collected ones, stay
							// queued for the eventual SaveCache.
							AssetBundleManager.Instance.SetTexture(cTextureResource.m_strTextureName, obj.gameObject, obj); 							
							cTextureResource.m_listWaiting.Remove(obj);
							
							cTextureResource.m_bLoading = true;
							
							if( m_bDetailLog )
							{
								appLog.Log(string.Format("[LoadCache][텍스쳐 재로딩 by suspension 처리완료] [{4}] [{0}] for [{3}], AccessCount {1}/Time {2}", 
								                       cTextureResource.m_strTextureName,
								                       cTextureResource.m_iTotalAccessCount, 
								                       cTextureResource.m_fLastLoadTime, 
								                       obj.gameObject.name,
								                       i));
							}
							return;
						}
					}
				}
				
				// 목록에서 변심했던 항목 제거  
				for(int i = 0; i < listInvalidWaiter.Count; i++)
				{
					if( m_bDetailLog )
					{
						appLog.Log(string.Format("[LoadCache][텍스쳐 로딩 Suspended] [{0}]] ==> 변심한 대기자 삭제 {1}", 
						                       cTextureResource.m_strTextureName, 
						                       listInvalidWaiter[i].gameObject.name));
					}
					
					// Reached only when no waiter could restart the load. Waiters that match but
					// are inactive remain queued while the entry stays not loading.
					cTextureResource.m_listWaiting.Remove(listInvalidWaiter[i]); 
				}
				
				if( m_bDetailLog )
				{
					appLog.Log(string.Format("[LoadCache][텍스쳐 로딩 Suspended] [{0}]] ==> 대기자 처리 실패", 
					                       cTextureResource.m_strTextureName)); 
				}
			}
		}
		
		// 텍스쳐 캐시 정보 출력
		public void PrintCacheInfo()
		{
			List<CTextureResource> listCachedResource = m_dicCachedTexture.Values.ToList();
			// The sort uses CompareTo, so entries with textures are listed oldest first and
			// texture-less entries come last.
			listCachedResource.Sort();
			
			appLog.Log(string.Format("TotalCacheMemory : {0}", GetTotalCacheMemory()));
			
			for(int i = 0; i < listCachedResource.Count; i++)
			{
				CTextureResource res = listCachedResource[i];				
				appLog.Log(string.Format("[{0}] Access Count {1}, Time {2}, Texture {3}, bLoading {4}, Waiter {5}", 
				                       res.m_strTextureName, 
				                       res.m_iTotalAccessCount, 
				                       res.m_fLastLoadTime, 
				                       res.m_Texture, 
				                       res.m_bLoading, 
				                       res.m_listWaiting.Count));
			}
		}
		
		private int GetTotalCacheMemory()
		{
			int iTotalMemory = 0;
			var it = m_dicCachedTexture.GetEnumerator();
			while(it.MoveNext())
			{
				CTextureResource res = it.Current.Value; 
				if( res == null || null == res.m_Texture)
				{
					continue; 
				}
				
				iTotalMemory += res.GetMemorySize();
			}
			
			return iTotalMemory; 
		}
		
		/// <summary>
		/// Applies tex to target only if target's latest request is still strTextureName, so a load
		/// that finishes for a name the target has since abandoned cannot overwrite a newer image.
		/// </summary>
		public void SetTextureWaiter(UITexture target, Texture2D tex, string strTextureName)
		{			
			string strLastTrial;
			
			// 마지막으로 시도한 리소스와 틀리다면 중복 로딩해 있으면, UI 배치 불일치 문제 발생 가능성 있음. 
			if( m_dicTextureLastTrial.TryGetValue(target, out strLastTrial) == false ||  strLastTrial != strTextureName)
			{
				if( m_bDetailLog )
				{
					appLog.Log(string.Format("[SetTextureWaiter] {0} : strLastTrial : {1}", 
					                       strTextureName,	
					                       strLastTrial)); 
				}
				return;
			}
			
			// Each delivery builds a new material for the target.
			target.material = new Material(Shader.Find("Unlit/Transparent Colored")); 
			target.material.name = string.Format("Mat_gob[{0}]_tex[{1}]", target.gameObject.name, tex.name); 
			
			target.mainTexture = tex;
			
			TextureFromBundle textureFromBundle = target.gameObject.GetComponent<TextureFromBundle>();
			if(null != textureFromBundle)
			{
				// TextureFromBundle turns the UITexture back on and starts its fade from alpha 0.
				textureFromBundle.OnTextureLoadingFinished(strTextureName);
			}
			
			// 텍스쳐 처리 완료, 캐시 삭제
			if(m_dicTextureLastTrial.ContainsKey(target))
			{
				// Clearing the recorded request means any later delivery of the same name to this
				// target is ignored until the target asks again.
				m_dicTextureLastTrial.Remove(target);
			}
		}
		
		public bool LoadCache(string strTextureName, UITexture target)
		{
			if( m_bUseCacheSystem == false )
			{
				return false; 
			}
			
			// Recorded before any branch, so every later delivery for this target is checked
			// against this request, replacing any earlier name it was waiting for.
			m_dicTextureLastTrial[target] = strTextureName; 
			
			CTextureResource res;
			
			if(m_dicCachedTexture.ContainsKey(strTextureName))
			{				
				res = m_dicCachedTexture[strTextureName]; 
				// Another request already started this load. Queue the target and report true so
				// the caller does not start a second load.
				if(res.m_bLoading)
				{
					var iIndex = res.m_listWaiting.Count; 
					res.m_listWaiting.Add(target);
					
					if( m_bDetailLog )
					{					
						appLog.Log(string.Format("[LoadCache][텍스쳐 로딩 대기] [{4}] : [{0}] for [{3}], AccessCount {1}/Time {2}", 
						                              strTextureName,
						                              res.m_iTotalAccessCount, 
						                              res.m_fLastLoadTime, 
						                              target.gameObject.name,
						                              iIndex));					
					}
					
					return true; 
				}
				
				// A cached texture is applied immediately, and SetData() refreshes the timestamp
				// so this entry moves away from eviction.
				if( res.m_Texture != null)
				{
					res.SetData();
					// 현재 대기자에서 텍스쳐 설정 
					SetTextureWaiter(target, res.m_Texture, strTextureName);
					
					if( m_bDetailLog )
					{					
						appLog.Log(string.Format("[LoadCache][텍스쳐 캐시 존재함] [{0}] for [{3}], AccessCount {1}/Time {2}", 
						                              strTextureName,
						                              res.m_iTotalAccessCount, 
						                              res.m_fLastLoadTime, 
						                              target.gameObject.name));					
					}
					
					return true; // 캐쉬 데이터 사용, 로딩 필요없음
				}
				
				if( m_bDetailLog )
				{					
					appLog.Log(string.Format("[LoadCache][텍스쳐 삭제되어 재로딩] [{0}] for [{3}], AccessCount {1}/Time {2}", 
					                              strTextureName,
					                              res.m_iTotalAccessCount, 
					                              res.m_fLastLoadTime, 
					                              target.gameObject.name));					
				}
				
				// The entry exists but its texture was evicted. Mark it loading and fall through
				// to return false so the caller reloads it.
				res.m_bLoading = true; 
			}
			else // 이름이 추가되지 않은 경우 
			{
				// First request for this name. The entry starts with no texture and with loading
				// set, to be filled by SaveCache.
				res = new CTextureResource(); 
				res.m_bLoading = true; 
				res.m_strTextureName = strTextureName; 
				
				m_dicCachedTexture[strTextureName] = res;
				
				if( m_bDetailLog )
				{				
					appLog.Log(string.Format("[LoadCache][텍스쳐 최초 로딩] [{0}] for [{3}], AccessCount {1}/Time {2}", 
					                              strTextureName,
					                              res.m_iTotalAccessCount, 
					                              res.m_fLastLoadTime, 
					                              target.gameObject.name));				
				}
			}
			
			// False tells the caller to load the texture itself and later report it through
			// SaveCache.
			return false; 
		}
		
		/// <summary>
		/// Stores a loaded texture and hands it to each queued target whose latest request still
		/// matches. Then it empties the queue and evicts until the total is within
		/// m_iMaxCacheMemory.
		/// </summary>
		public void SaveCache(string strTextureName, Texture2D tex)
		{
			if( m_bUseCacheSystem == false )
			{
				return;
			}
			
			CTextureResource res;
			
			if(m_dicCachedTexture.ContainsKey(strTextureName))
			{
				res = m_dicCachedTexture[strTextureName];			
			}
			else // 로딩이 끝났는데도 Dictionary에 이름이 업는 경우 
			{
				// The entry is created by LoadCache, so a save without one is logged and the
				// texture is not kept.
				appLog.LogError(string.Format("[텍스쳐 캐시] 에러!! [{0}] 로딩 되었는데 dictionary에 없다", strTextureName));
				return; 
			}
				
			res.SetData(strTextureName, tex);
			
			if( m_bDetailLog )
			{
				appLog.Log(string.Format("[SaveCache][텍스쳐 캐시 저장] [{0},] AccessCount {1}/Time {2}, Size {3}KB, Total Size {4}KB",
				                       res.m_strTextureName, 
				                       res.m_iTotalAccessCount,
				                       res.m_fLastLoadTime, 
				                       res.GetMemorySize()/1024,
				                       GetTotalCacheMemory()/1024));
			}
			
			// Cleared before serving waiters, so requests arriving from now on hit the cached
			// texture instead of queueing.
			res.m_bLoading = false; 
			
			// 현재 로딩 대기 중인 놈 찾아서 이미지 지정 
			for(int i = 0; i < res.m_listWaiting.Count; i++)
			{
				UITexture target = res.m_listWaiting[i];
				
				if( null == target)
				{
					if( m_bDetailLog )
					{					
						appLog.Log(string.Format("[SaveCache][텍스쳐 캐시 로딩 대기완료] [{0}] ===> NULL", 
						                       i)); 
					}
					continue; 	
				}
				
				string strLastTrial;
				
				// 마지막으로 시도한 리소스가 아닌 경우, 
				if( m_dicTextureLastTrial.TryGetValue(target, out strLastTrial) == false || strLastTrial != strTextureName)
				{
					continue;
				}
				
				// Each served waiter refreshes the timestamp and adds one to the access count.
				SetTextureWaiter(target, res.m_Texture, strTextureName); 
				
				// 접근 시간 갱신
				res.SetData(null, null);
				
				
				if( m_bDetailLog )
				{				
					appLog.Log(string.Format("[SaveCache][텍스쳐 캐시 로딩 대기완료] [{6}] [{0}] for [{5}], AccessCount {1}/Time {2}, Size {3}KB, Total Size {4}KB",
					                              i,
					                              res.m_strTextureName, 
					                              res.m_iTotalAccessCount,
					                              res.m_fLastLoadTime, 
					                              res.GetMemorySize()/1024,
					                              GetTotalCacheMemory()/1024,
					                              target.gameObject.name));				
				}
			}
			
			// Skipped waiters are dropped too, since their latest request is for another name.
			res.m_listWaiting.Clear(); 
			
			int iMemorySize = GetTotalCacheMemory(); 
			
			// 메모리 사용량이 초과 했다면...
			if( iMemorySize > m_iMaxCacheMemory )
			{
				if( m_bDetailLog )
				{				
					appLog.Log(string.Format("[SaveCache][텍스쳐 캐시] 메모리 용량 초과 : {0} > {1}", iMemorySize, m_iMaxCacheMemory));
				}
			}
			
			// 메모리 사용량이 다시 정상화 될 때까지
			int iRetry = 0;
			int iMaxRetry = 5; 
			// At most five evictions per save, each removing one texture. For example, six 512x512
			// textures (12,582,912) drop one to reach 10,485,760 and stop. If the total is still
			// over after five evictions, the excess remains until the next save.
			for(; iMemorySize > m_iMaxCacheMemory && iRetry++ < iMaxRetry; iMemorySize = GetTotalCacheMemory())
			{
				RemoveOldCache();
			}
		}
		
		/// <summary>
		/// Drops the texture of the entry with the oldest timestamp among those still holding one,
		/// but keeps the entry itself. The texture just saved has the newest stamp, so older ones
		/// go first.
		/// </summary>
		private void RemoveOldCache()
		{
			List<CTextureResource> listCachedResource = m_dicCachedTexture.Values.ToList();
			listCachedResource.RemoveAll(r => r.m_Texture == null);
			if( listCachedResource.Count <= 0)
				return; 
				
			// 오래전에 로딩한 놈이 앞으로 간다 
			listCachedResource.Sort(delegate (CTextureResource obj_a, CTextureResource obj_b)
			                        {
				return obj_a.m_fLastLoadTime.CompareTo(obj_b.m_fLastLoadTime);  
			}); 
			
			CTextureResource res = listCachedResource[0];
			int iMemSize = res.GetMemorySize(); 
			
			res.m_Texture = null;
			
			if( m_bDetailLog )
			{				
				appLog.Log(string.Format("[RemoveOldCache][텍스쳐 캐시 제거] [{0}], AccessCount {1}/Time {2}, Size {3}KB, Total Size {4}KB ",
				                              res.m_strTextureName, 
				                              res.m_iTotalAccessCount,
				                              res.m_fLastLoadTime, 
				                              iMemSize/1024,
				                              GetTotalCacheMemory()/1024));			
			}
		}
	}
}
