/*
 * Loads Unity Resources assets and keeps a cache keyed by path, so they can be fetched and
 * unloaded later. Assets are addressed as strPath, a slash, then strName. LoadResourceAsset loads
 * and caches one asset, GetResource either loads directly each time or reads the cache depending
 * on the load type, and UnLoadResourceAsset releases the asset and drops its entry. Only the local
 * resource type does any loading; web requests just log an error. A map-type GetResource only
 * finds a name and path that LoadResourceAsset has already cached.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;

using UnityEngine;
using utilCommon;


// LocalResource Manager
namespace appMgr
{
	//! 2013.11.28
    //! 리소스 파일 데이터 구조
	
    //! Manager
    public class appResMgr : utilSingleTon<appResMgr>
    {
        #region Basic
        
		/// <summary>
		/// Direct loads bypass the cache; Map reads only what LoadResourceAsset has cached.
		/// </summary>
		public enum eResourceLoadType
        {
            eResourceLoadType_Direct = 0,											//! 직접 로드
            eResourceLoadType_Map = 1
        }

        public enum eResourceType
        {
            //! Local 
            eResourceType_Local = 0,												//! Local Resource

            //! Web
            eResourceType_Web = 1                                                   //! Web Resource
        }

		#endregion == Basic
		//[----------------------]
		
		#region Public
        

        #region Get
        public UnityEngine.Object GetResource(string strName, string strPath, eResourceType eType, eResourceLoadType eLoadType)
        {
            UnityEngine.Object retObj = null;

            //! Local Resource & WEB_MAP Check
            if (eResourceType.eResourceType_Local == eType && eResourceLoadType.eResourceLoadType_Direct == eLoadType)
            {
                // Loads anew on every call. The result is not cached, so UnLoadResourceAsset will
                // not find it.
                retObj = UnityEngine.Resources.Load(GetAssetLocalPath(strName, strPath));
                if (retObj == null)
                {
                    appLog.LogWarning("GetResource(): cannot find resource file : " + GetAssetLocalPath(strName, strPath));
                    return null;
                }
            }

            //! Local Resource + Register in MAP
            else if (eResourceType.eResourceType_Local == eType && eResourceLoadType.eResourceLoadType_Map == eLoadType)
            {
                // Cache lookup only; nothing is loaded on a miss.
                retObj = GetAsset(GetAssetLocalPath(strName, strPath));
				if (retObj == null)
				{
                    appLog.LogError("GetResource(): before get resource form Map you need to load first !!! ");
					return null;
				}
            }

            //! WEB Resource + Direct
            else if (eResourceType.eResourceType_Web == eType && eResourceLoadType.eResourceLoadType_Direct == eLoadType)
            {
                // Web combinations are not served here: they log and return null.
                appLog.LogError("GET WEB_DIRECT");
                return null;
            }

            //! WEB Resource + Register in Map
            else if (eResourceType.eResourceType_Web == eType && eResourceLoadType.eResourceLoadType_Map == eLoadType)
            {
                appLog.LogError("GET WEB_MAP");
                return null;
            }

            else
            {
                appLog.LogError("GetResource(): need to check [eType],[eDetailType]");
                return null;
            }

            return retObj;
        }

        /// <summary>
        /// Returns null for an unknown key, which GetResource reports as not yet loaded.
        /// </summary>
        UnityEngine.Object GetAsset(string strNewPath)
        {
            AssetRef ref_;
            if (m_dictAssetRefs.TryGetValue(strNewPath, out ref_))
            {
                return ref_.asset;
            }
            return null;
        }
        #endregion


        #region Load
        
        public void LoadResourceAsset(string strName, string strPath, eResourceType eType)
        {
            appLog.Log("appResMgr::LoadResourceAsset");
            UnityEngine.Object retObj = null;
            string strNewPath = string.Empty;

            // For any non-local type the path stays empty and an error is logged.
            if (eResourceType.eResourceType_Local == eType)
            {
                strNewPath = GetAssetLocalPath(strName, strPath);
            }
            else
            {
                appLog.LogError("LOAD WEB ASSET");
            }

            // Only a successful load is cached; a missing asset only produces an error log.
            retObj = UnityEngine.Resources.Load(strNewPath);
            if (retObj != null)
            {
                // 단말 메모리 한계에 대한 테스트 -> 이 부분에서 메모리 크래시가 발생함 -> GC와 단말 사이의 문제
                AddAssetToDict(strNewPath, retObj);
            }
            else
            {
                if (eType == eResourceType.eResourceType_Local)
                {
                    appLog.LogError("LoadResourceAsset(): cannot find resource file : " + strNewPath);
                }
                else
                {
                    appLog.LogError("cannot find assetBundle file : " + strNewPath);
                }
            }
        }

        void AddAssetToDict(string strKeyName, UnityEngine.Object asset)
        {
            // A duplicate load keeps the first cached asset and only logs, so loading the same
            // path again never replaces it.
            if (m_dictAssetRefs.ContainsKey(strKeyName) == false)
            {
                AssetRef new_ref = new AssetRef(strKeyName);
                new_ref.asset = asset;
                m_dictAssetRefs.Add(strKeyName, new_ref);
                return;
            }
            appLog.Log("already loaded asset : " + strKeyName);
        }
        #endregion


        //! UnLoad
		public void UnLoadResourceAsset(string strName, string strPath, eResourceType eType)
		{
			appLog.Log("appResMgr::UnLoadResourceAsset");
			string strNewPath = string.Empty;

			if (eResourceType.eResourceType_Local == eType)
			{
				strNewPath = GetAssetLocalPath(strName, strPath);
			}
            else
            {
                appLog.LogError("UNLOAD WEB ASSET_1");
            }


			AssetRef ref_ = null;
			// Unknown paths are ignored. A known local asset is freed with Resources.UnloadAsset
			// and its entry removed, so a later map GetResource for it returns null until it is
			// loaded again.
			if (m_dictAssetRefs.TryGetValue(strNewPath, out ref_))
			{
                // 닐로드
                if (eResourceType.eResourceType_Local == eType)
                {
                    Resources.UnloadAsset(ref_.asset);
                }
                else
                {
                    appLog.LogError("UNLOAD WEB ASSET_2");
                }
                ref_.asset = null;

                m_dictAssetRefs.Remove(strNewPath);

                appLog.Log("UnloadAsset: " + strNewPath);
			}
		}

		#endregion		== Public
		//[----------------------]
		
		#region Inner

		#endregion		== Inner
        //[----------------------]

        private static Dictionary<string, AssetRef> m_dictAssetRefs = new Dictionary<string, AssetRef>();

        /// <summary>
        /// Joins path and name with a slash; for example, path prefabs and name pnl_Loading give
        /// prefabs/pnl_Loading. The result is both the Resources.Load path and the cache key.
        /// </summary>
        private string GetAssetLocalPath(string strName, string strPath)
        {
            return string.Concat(strPath, "/", strName);
        }

        /// <summary>
        /// Cache entry that pairs the key path with the loaded object; asset is nulled on unload
        /// before the entry is removed.
        /// </summary>
        class AssetRef
        {
            public AssetRef(string strPath) { path = strPath; }
            public UnityEngine.Object asset;
            public string path;
        }
    }
}
