/*
 * Singleton that maps texture names to bundle files through an XML loader, tracks whether patching
 * has loaded, not started or is running, and drives AssetBundleLoader components. SetTexture first
 * tries the texture cache, then resolves the bundle's full URI, attaches a hidden loader to the
 * GameObject and restarts its load coroutine. Patching runs as a coroutine on an
 * AssetBundlePatcher component, whose progress is exposed scaled to 100. RestartPatch returns the
 * status and cached data to their starting state so patching can run again.
 */
using System.Linq;
using LegacySystem;

using UnityEngine;
using appCommon;
using utilCommon;

namespace appCommon
{
public class AssetBundleManager : utilSingleTon<AssetBundleManager>
{
    public enum E_PATCH_STATUS { Not_Loaded, Loading, Loaded }
    public AssetBundleXMLLoader m_LoaderXml;

    string[] m_CachedArrayOfBundleNames;

    /// <summary>
    /// Bundle names are copied once from the XML dictionary keys and reused; the array stays null
    /// while the XML is not loaded, and only RestartPatch clears it.
    /// </summary>
    public string[] GetBundleNameArray()
    {
        CheckInitialize();
        
        if (null == m_CachedArrayOfBundleNames)
        {
            if (null != m_LoaderXml && null != m_LoaderXml.m_dicBundle)
            {
                m_CachedArrayOfBundleNames = m_LoaderXml.m_dicBundle.Keys.ToArray<string>();
            }
        }

        return m_CachedArrayOfBundleNames;
    }
    // 이름을 명확히 지어본다. Patch instance - 진짜 patch 할 패쳐
    //                         Patcher instance - Patcher class의 instance
    //                         AssetBundlePatcher - Patch instance 만들어 두는 component
    //                         AssetBundleLoader - texture GOB마다 갯수만큼 존재하는 컴포넌트
    public AssetBundlePatcher m_Patcher;

    public void SetNewPatcher(AssetBundlePatcher ap)
    {
        m_Patcher = ap;
    }

    float m_fLastProgress = 0;

    /// <summary>
    /// When no patcher is set, the last value read is returned, so progress does not drop back when
    /// the patcher reference is cleared.
    /// </summary>
    public float GetPatchProgress()
    {
        m_fLastProgress = ( null == m_Patcher) ? m_fLastProgress : m_Patcher.m_fProgress;
        return m_fLastProgress;
    }

    public int GetTotalCount()
    {
        return 100;
    }

    /// <summary>
    /// Progress 0.37 gives 37; the int cast truncates, so 0.999 gives 99.
    /// </summary>
    public int GetLoadedCount()
    {
        return (int)(GetTotalCount() * GetPatchProgress());
    }

    /// <summary>
    /// Returns null for an empty name, missing XML or an unknown texture name. With bFullPath the
    /// bundle file name is joined to the bundle folder and turned into a URI; that string is also
    /// the key loaders use to share the bundle.
    /// </summary>
    public string GetBundlePath(string strTextureName, bool bFullPath)
    {
        if (null == strTextureName || 0 == strTextureName.Length)
        {
            return null;
        }

        CheckInitialize();

        if (null == m_LoaderXml)
        {
            appLog.LogError(string.Format("GetBundlePath({0}) : Not Initialized!!! ", strTextureName));
            return null;
        }

        string strRet;
        if (false == m_LoaderXml.m_dicName.TryGetValue(strTextureName, out strRet))
        {
            appLog.LogError(string.Format("GetBundlePath({0}) : can't find bundle name", strTextureName));
            return null;
        }

        if (false == bFullPath) return strRet;

            string strFileFullName = System.IO.Path.Combine(AssetBundlePatcher.GetBundleDir(), strRet);
            strRet = AssetBundlePatcher.ConvertToURI(strFileFullName);
        return strRet;
    }

    public void Reset()
    {
        m_ePatchStatus = E_PATCH_STATUS.Not_Loaded;
    }

    /// <summary>
    /// Once Loaded this returns at once. Only the editor can initialize here by loading the XML
    /// directly; elsewhere the status is left unchanged and initialization has to come from
    /// patching.
    /// </summary>
    public void CheckInitialize()
    {
        if ( E_PATCH_STATUS.Loaded == m_ePatchStatus ) return;           // 중복방지
        appLog.Log("Initializing Asset Bundle manager");

            if (Application.isEditor)
            {
                AssetBundlePatcher.LoadXMLForEditor();
                m_ePatchStatus = E_PATCH_STATUS.Loaded;
            }
            else
            {
                appLog.LogError("AssetBundleManager.CheckInitialize can't be called uninitialized in mobile!!");
            }
    }

    public bool m_bCalledFromEditorWindow_ShowProgressBar = false;

    public E_PATCH_STATUS m_ePatchStatus;

    /// <summary>
    /// Patching starts only from Not_Loaded and only on an active object, since a coroutine cannot
    /// be started on an inactive one; the status becomes Loading before the patcher coroutine
    /// starts.
    /// </summary>
    public bool StartPatch(GameObject gob)
    {
        if (!gob.activeInHierarchy)
        {
            appLog.LogError(string.Format("꺼져 있는 오브젝트 {0} 에서 StartPatch 시도", gob.name));
            return false;
        }

        if (E_PATCH_STATUS.Loading == m_ePatchStatus)
        {
            appLog.LogError(string.Format("ERROR : 패쳐 동시 진입 by {0}", gob.name));
            return false;
        }

        if (E_PATCH_STATUS.Loaded == m_ePatchStatus)
        {
            appLog.Log(string.Format("패치 끝났는데 또 하려고함 by {0}", gob.name));
            return false;
        }

        m_ePatchStatus = E_PATCH_STATUS.Loading;

        m_Patcher = gob.GetComponent<AssetBundlePatcher>();
        if (null == m_Patcher)
        {
            m_Patcher = gob.AddComponent<AssetBundlePatcher>();
        }

        m_Patcher.StartCoroutine(m_Patcher.Patch());
        return true;
    }

    /// <summary>
    /// One loader per GameObject is reused or added, and hidden in the inspector.
    /// </summary>
    protected AssetBundleLoader GetTheLoader(GameObject gob)
    {
        AssetBundleLoader loader      = gob.GetComponent<AssetBundleLoader>();
        if (null == loader)
        {
            loader = gob.AddComponent<AssetBundleLoader>();
        }

        loader.hideFlags = HideFlags.HideInInspector;

        return loader;
    }

    public string[] GetTextureNameArray(string strBundleName)
    {
        CheckInitialize();

        AssetBundleXMLLoader.S_PatchFile file;
        if (true == m_LoaderXml.m_dicBundle.TryGetValue(strBundleName, out file))
        {
            return file.m_strListResource.ToArray();
        }

        return null;
    }

    /// <summary>
    /// Unlike the other lookups this does not call CheckInitialize, and returns false while the XML
    /// is not loaded.
    /// </summary>
    public bool CheckTextureNameExists(string strTextureName)
    {
        if (null == m_LoaderXml || null == m_LoaderXml.m_dicName)
            return false;

        return m_LoaderXml.m_dicName.ContainsKey(strTextureName);
    }

    /// <summary>
    /// A cached texture is applied without touching bundles, even on an inactive object. Stopping
    /// the loader's previous coroutine first rolls back its yield counter, so a repeated or changed
    /// request does not leave a stale waiter or downloader count.
    /// </summary>
    public void SetTexture(string strTextureName, GameObject gob, UITexture uiTexture)
    {
        if (utilSingleTon<AssetTextureCache>.Instance.LoadCache(strTextureName, uiTexture))
            return;

        if (!gob.activeInHierarchy)
            return;

        CheckInitialize();

        AssetBundleLoader al = GetTheLoader(gob);
            
        string strFullPath = GetBundlePath(strTextureName, true);

        if (null == strFullPath || 0 >= strFullPath.Length)
        {
            appLog.LogError(string.Format("AssetBundleManager: Gob {0} Texture Name {1} Not Found!!", gob.name, strTextureName));
            return;
        }

        al.StopAllCoroutineIfAny(strFullPath);

        al.StartCoroutine(al.LoadBundle_ForSetTexture(strFullPath, 0, strTextureName, uiTexture, true));
    }

    /// <summary>
    /// Beyond its own state, this clears flags and login data held by other singletons and resets
    /// the patcher's static state, so the next StartPatch begins from Not_Loaded with no XML.
    /// </summary>
    public void RestartPatch()
    {
        Debug.LogError("재시작악!!!!!!!");

        Reset();
        m_bCalledFromEditorWindow_ShowProgressBar = false;
        m_fLastProgress = 0;

        m_LoaderXml = null;
        m_CachedArrayOfBundleNames = null;

        m_Patcher = null;

        utilSingleTon<theAppMain>.Instance.m_bHMDLoadFailed = false;
        utilSingleTon<appMgr.appDataMgr>.Instance.m_bRestartPatch = true;
        AssetBundlePatcher.Reset();
        utilSingleTon<appMgr.appDataMgr>.Instance.ClearData();
        utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData = null;
    }
}
}
