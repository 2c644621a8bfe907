/*
 * Loads asset bundles on demand for texture-bearing GameObjects and shares each opened bundle
 * across every loader through static dictionaries keyed by bundle path. LoadBundle_ForSetTexture
 * runs LoadBundleCore, which either reuses an open bundle, waits for another loader already
 * downloading the same path, or downloads it itself, and returns the bundle through a list. The
 * texture is then pulled from the bundle into the texture cache, and the reference taken during
 * loading is released in a later LateUpdate. Per-path waiting and loading counters, together with
 * each instance's current path and status, let a disabled or restarted loader undo exactly the one
 * count it added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LegacySystem;
using UnityEngine;
using appCommon;
using utilCommon;

using System.Text;

/// <summary>
/// The component also runs in the editor, which is why loading checks Application.isPlaying before
/// yielding on downloads.
/// </summary>
[ExecuteInEditMode]
public class AssetBundleLoader : MonoBehaviour
{
    /// <summary>
    /// Throttle for LoadBundleCore: a new request proceeds only when at most this many paths are
    /// downloading and at most this many bundles are open; with 3 paths downloading, every new
    /// request waits a frame and checks again.
    /// </summary>
    static int               m_iMaxCountOpenBundle = 2;
    static bool              m_bDetailedLog = true;

    /// <summary>
    /// These four dictionaries are static, so every loader instance sees the same open bundles,
    /// reference counts and per-path counts of loaders that are waiting or downloading.
    /// </summary>
    static Dictionary<string, AssetBundle> m_dicAssetBundle = new Dictionary<string, AssetBundle>();
    static Dictionary<string, int>         m_dicReferenceCount = new Dictionary<string, int>();
    static Dictionary<string, int>         m_dicWaitingYieldCount = new Dictionary<string, int>();
    static Dictionary<string, int>         m_dicLoadingYieldCount = new Dictionary<string, int>();

    /// <summary>
    /// Records the path and kind of yield on this instance as well as bumping the shared counter,
    /// so DecreaseYieldCount can later undo the same counter; an instance tracks only one pending
    /// yield at a time.
    /// </summary>
    private void IncreaseYieldCount(string strPath, bool isLoading = false)
    {
        m_strTryingPath = strPath;

        if (isLoading)
        {
            m_eStatus = E_YieldStatus.LoadYielding;

            if (m_dicLoadingYieldCount.ContainsKey(strPath)) m_dicLoadingYieldCount[strPath]++;
            else m_dicLoadingYieldCount[strPath] = 1;
        }
        else 
        {
            m_eStatus = E_YieldStatus.WaitYielding;

            if (m_dicWaitingYieldCount.ContainsKey(strPath)) m_dicWaitingYieldCount[strPath]++;
            else m_dicWaitingYieldCount[strPath] = 1;
        }
    }

    /// <summary>
    /// Decrements only the counter matching the recorded status and resets the status to None, so a
    /// second call returns false; this keeps OnDisable and StopAllCoroutineIfAny from decrementing
    /// the same yield twice.
    /// </summary>
    private bool DecreaseYieldCount(string strPath)
    {
        bool bRet = false;

        if (m_eStatus == E_YieldStatus.LoadYielding) 
        { 
            if (m_dicLoadingYieldCount.ContainsKey(strPath))
            {
                --m_dicLoadingYieldCount[strPath];
                bRet = true;
                m_eStatus = E_YieldStatus.None;
            }
        }
        else if (m_eStatus == E_YieldStatus.WaitYielding) 
        {
            if (m_dicWaitingYieldCount.ContainsKey(strPath))
            {
                --m_dicWaitingYieldCount[strPath];
                bRet = true;
                m_eStatus = E_YieldStatus.None;
            }
        }

        return bRet;
    }

    private int GetLoadingYieldCount(string strPath)
    {
        if (m_dicLoadingYieldCount.ContainsKey(strPath)) return m_dicLoadingYieldCount[strPath];
        else return 0;
    }

    /// <summary>
    /// Counts paths with a positive loading count, not the sum of counts: {a:2, b:0, c:1} gives 2.
    /// </summary>
    private int GetTotalYieldCount()
    {
        if (m_dicLoadingYieldCount.Count == 0) return 0;

        int iSum = 0;
        foreach(var item in m_dicLoadingYieldCount) {
            if (item.Value > 0) iSum++;
        }

        return iSum;
    }

    private int GetWaitingYieldCount(string strPath)
    {
        if (m_dicWaitingYieldCount.ContainsKey(strPath)) return m_dicWaitingYieldCount[strPath];
        else return 0;
    }

    private int GetYieldCount(string strPath)
    {
        return GetLoadingYieldCount(strPath) + GetWaitingYieldCount(strPath);
    }

    /// <summary>
    /// Each successful lookup adds one reference, so every caller that receives a bundle owns a
    /// reference it must later release through RemoveAndUnloadReference.
    /// </summary>
    AssetBundle GetReference(string strPath)
    {
        AssetBundle bundle;

        if (true == m_dicAssetBundle.TryGetValue(strPath, out bundle))
        {
            m_dicReferenceCount[strPath]++;

            return bundle;
        }

        return null;
    }

    /// <summary>
    /// A path already present is replaced and its count reset to 1; that single reference belongs
    /// to the caller that just extracted the bundle.
    /// </summary>
    void AddReference(string strPath, AssetBundle bundle)
    {
        AssetBundle oldBundle;

        if (true == m_dicAssetBundle.TryGetValue(strPath, out oldBundle))
        {
            appLog.LogError("exsiting key possible ? ");
            appLog.LogError(strPath);
            m_dicAssetBundle.Remove(strPath);
        }

        m_dicAssetBundle[strPath] = bundle;
        m_dicReferenceCount[strPath] = 1;
    }

    /// <summary>
    /// The bundle is unloaded with false, so objects already loaded from it stay usable; the count
    /// entry is left at zero and is reset by the next AddReference.
    /// </summary>
    void RemoveAndUnloadReference(string strPath)
    {
        AssetBundle bundle;
        int iCount = -1;

        if (true == m_dicAssetBundle.TryGetValue(strPath, out bundle))
        {
            iCount = --m_dicReferenceCount[strPath];

            // 아직 참조하는 놈이 남아있다면 Unload 하면 안 된다.
            if (iCount <= 0)
            {
                m_dicAssetBundle.Remove(strPath);            // 언로드하는데 Remove 안 하면 해당 gob 재사용 불가능 상태로 변한다.
                bundle.Unload(false);
                if (m_bDetailedLog) appLog.Log(string.Format("[{0}] Removing Bundle {1}", gameObject.name, strPath));
            }
        }
    }

    /// <summary>
    /// DisabledOnYielding makes OnDestroy return without unloading anything.
    /// </summary>
    enum E_YieldStatus { None, WaitYielding, LoadYielding, DisabledOnYielding}

    /// <summary>
    /// Because the dictionaries are static, destroying any one loader unloads and forgets every
    /// open bundle and clears all counters for every other loader too.
    /// </summary>
    public void OnDestroy()
    {
        if (E_YieldStatus.DisabledOnYielding == m_eStatus)  // 이미 언로드 했기 때문에 여기로 진입하면 안 된다!!
            return;

        foreach(var item in m_dicAssetBundle)
        {
            AssetBundle bundle = item.Value;
            bundle.Unload(false);
        }

        m_dicAssetBundle.Clear();
        m_dicReferenceCount.Clear();
        m_dicWaitingYieldCount.Clear();
        m_dicLoadingYieldCount.Clear();
    }

    /// <summary>
    /// The texture name is cleared after a successful load, so the cache is only told of suspension
    /// for a load still in progress. Dropping the count matters to other objects: a loader waiting
    /// on this path keeps waiting only while its loading count is positive, so it then turns into a
    /// downloader itself.
    /// </summary>
    public void OnDisable() 
    {
        utilSingleTon<AssetTextureCache>.Instance.OnLoadingSuspended(m_strTryingTextureName);
        m_strTryingTextureName = null;

        if (DecreaseYieldCount(m_strTryingPath))
        {
            if (m_bDetailedLog) appLog.Log(string.Format("[{0}] Disabled. Waiter {1}, Downloader {2}", gameObject.name, GetWaitingYieldCount(m_strTryingPath), GetLoadingYieldCount(m_strTryingPath)));

            base.StopAllCoroutines();

            TextureFromBundle tfb = gameObject.GetComponent<TextureFromBundle>();
            if (null != tfb)
            {
                tfb.OnTextureLoadingSuspnded();
            }
        }
    }

    /// <summary>
    /// Coroutines cannot return values, so any bundle obtained is appended to listBundle, carrying
    /// one reference that the caller must release; an empty list means failure.
    /// </summary>
    private IEnumerator LoadBundleCore(string strPath, int iVersion, List<AssetBundle> listBundle, bool bAllowYieldReturn)
    {
        // 접속 폭주 대비, 다운로딩 or 로딩 중인 개수가 한계 이하일 때만 새로운 요청을 진행
        while(GetTotalYieldCount() > m_iMaxCountOpenBundle || m_dicAssetBundle.Count > m_iMaxCountOpenBundle)
            yield return null;
        
        AssetBundle bundle = null;

        // Another loader is already downloading this path, so this one registers as a waiter and
        // polls each frame. The loop ends when the bundle appears or when no loader is downloading
        // any more, for example because the downloader failed or was disabled; a null bundle then
        // falls through to download here.
        if (0 < GetLoadingYieldCount(strPath))             // 기다림에 진입. 이미 다운로드가 한 번 이루어지고 있다.
        {
            IncreaseYieldCount(strPath);
            if (m_bDetailedLog) appLog.Log(string.Format("www load : wait for bundle Start!! Frame Time {1}, GOB [{0}], Waiter {2}, {3}", gameObject.name, Time.time, GetWaitingYieldCount(strPath),  strPath));

            do
            {
                yield return null;
                bundle = GetReference(strPath);
            } while (bundle == null && 0 < GetLoadingYieldCount(strPath));

            DecreaseYieldCount(strPath);

            if (m_bDetailedLog)
            {
                if (null == bundle) appLog.Log(string.Format("www load : waiter Changed into DOWNLOADER!! Frame Time {1}, GOB [{0}], Waiter {2}, {3}", gameObject.name, Time.time, GetWaitingYieldCount(strPath), strPath));
                else appLog.Log(string.Format("www load : wait for bundle END!! Frame Time {1}, GOB [{0}], Waiter {2}, {3}", gameObject.name, Time.time, GetWaitingYieldCount(strPath), strPath));
            }
        }
        else
        {
            bundle = GetReference(strPath);
        }

        if (null != bundle)     // 잘 구한 경우                            
        {
            listBundle.Add(bundle);
        }
        else
        {
            // The download branch counts this loader as a downloader for the path so later
            // requests for it wait instead of downloading again.
            IncreaseYieldCount(strPath, true);
            if (m_bDetailedLog) appLog.Log(string.Format("www load : DOWNLOAD Start!! Frame Time {1}, GOB [{0}], Downloader {2}, total yield bundle {3}, total open bundle {4}, {5}", gameObject.name, Time.time, GetLoadingYieldCount(strPath), GetTotalYieldCount(), m_dicAssetBundle.Count, strPath));

            float fStartTime = Time.realtimeSinceStartup;

            WWW www = new WWW(strPath);

            float fEndTime = Time.realtimeSinceStartup;
            // When not yielded, as in edit mode or with bAllowYieldReturn false, the error and
            // asset bundle are read straight after creating the request.
            if (Application.isPlaying && bAllowYieldReturn)
            {
                yield return www;
            }

            DecreaseYieldCount(strPath);
            if (m_bDetailedLog) appLog.Log(string.Format("www load : DOWNLOAD Finished!! Frame Time {1}, GOB [{0}], Downloader {2}, {3}", gameObject.name, Time.time, GetLoadingYieldCount(strPath), strPath));

            // On failure the loader logs, writes the message to a text file in the persistent data
            // folder and ends with listBundle empty.
            if (null != www.error)
            {
                string strError = string.Format("LoadBundle: Failed to Download {0}, version {1} ==> {2}", strPath, iVersion, www.error);
                appLog.Log(strError);

                string strDirectory = Application.persistentDataPath +  "\\BundleError.txt";
                string strError2 = string.Format("LoadBundle: Failed to Download {0}, version {1} ==> {2}", strPath, iVersion, www.error);
                LegacySystem.IO.File.WriteAllBytes(strDirectory, System.Text.Encoding.UTF8.GetBytes(strError2));

                yield break;
            }


            /* 다운로딩 사이에 다른 곳에서 reference 가 생겼는지 여기서 판단한다 */
            bundle = GetReference(strPath);
            if (null != bundle)
            {
                if (m_bDetailedLog)
                    appLog.Log(string.Format("[{2}] LoadBundle: used reference after download {0}, version {1}", strPath, iVersion, gameObject.name));

                listBundle.Add(bundle);
            }
            else
            {
                fStartTime = Time.realtimeSinceStartup;

                // Extraction is timed separately; the elapsed time appears only in the detailed
                // log.
                bundle = www.assetBundle;

                fEndTime = Time.realtimeSinceStartup;

                if (null != bundle)
                {
                    listBundle.Add(bundle);
                    AddReference(strPath, bundle);
                }

                if (m_bDetailedLog) appLog.Log(string.Format("Extracting gameObject[{0}] elapsed {1}, path {2}", this.gameObject.name, (fEndTime - fStartTime).ToString(), strPath));
            }

            www.Dispose();
        }
    }

    string m_strTryingPath = string.Empty;
    string m_strTryingTextureName;
    E_YieldStatus m_eStatus;

    /// <summary>
    /// Tries the new path first, for re-entering with the same bundle, then the previously tried
    /// path, for a change of bundle; since a successful decrement resets the status, at most one
    /// counter is lowered before all coroutines stop.
    /// </summary>
    public void StopAllCoroutineIfAny(string strPath)
    {
        if (DecreaseYieldCount(strPath))
        {
            if (m_bDetailedLog)
                appLog.Log(string.Format("[{0}] reEntering SetTexture (status {1}) ==> stopping previous coroutine for {2}", gameObject.name, m_eStatus, strPath));
        }
        else if (DecreaseYieldCount(m_strTryingPath))
        {
            if (m_bDetailedLog)
                appLog.Log(string.Format("[{0}] changing path : from [{2}] to [{3}]", gameObject.name, m_eStatus, m_strTryingPath, strPath));
        }

        base.StopAllCoroutines();
    }

    public delegate void CB_FOR_PATCH(GameObject gob, int iParam, bool bAllowYieldReturn);
    public delegate void CB_FOR_TEXTURENAMES(List<string> listString);


    /// <summary>
    /// A different texture name means the earlier one will no longer be delivered, so the cache is
    /// told it was suspended before the new name is recorded.
    /// </summary>
    public IEnumerator LoadBundle_ForSetTexture(string strPath, int iVersion, string strTextureName, UITexture uiTexture, bool bAllowYieldReturn)
    {
        if (null != m_strTryingTextureName && 0 < m_strTryingTextureName.Length && strTextureName != m_strTryingTextureName)
            utilSingleTon<AssetTextureCache>.Instance.OnLoadingSuspended(m_strTryingTextureName);

        m_strTryingTextureName = strTextureName;

        if (m_bDetailedLog) appLog.Log(string.Format("[{0}] SET TEXTURE, Coroutine Started. Name {1}, Path {2}", gameObject.name, strTextureName, strPath));

        List<AssetBundle> listBundle = new List<AssetBundle>();

        // Only in play mode is LoadBundleCore awaited; in edit mode it is started without waiting,
        // so listBundle holds a bundle here only if LoadBundleCore got one before its first yield.
        if (Application.isPlaying)
        {
            yield return base.StartCoroutine(LoadBundleCore(strPath, iVersion, listBundle, (Application.isPlaying && bAllowYieldReturn)));
        }
        else
        {
            base.StartCoroutine(LoadBundleCore(strPath, iVersion, listBundle, (Application.isPlaying && bAllowYieldReturn)));
        }

            if (m_bDetailedLog) appLog.Log(string.Format("[{0}] SET TEXTURE, Coroutine Finished. Name {1}, Path {2}", gameObject.name, strTextureName, strPath));

        if (listBundle.Count < 1)
        {
            appLog.Log(string.Format("LoadBundle_ForSetTexture : failed to download bundle {0} {1}", strPath, iVersion));
            yield break;
        }

        try
        {
                UnityEngine.Object obj = listBundle[0].Load(strTextureName);

                if (null == obj)
                {
                    appLog.LogError(string.Format("LoadBundle_ForSetTexture : gameObject[{2}] TextureName {0} does not exist in bundle {1}", strTextureName, strPath, this.gameObject.name));
                }
                else
                {
                    Texture2D texture = obj as Texture2D;

                    utilSingleTon<AssetTextureCache>.Instance.SaveCache(strTextureName, texture);
                    utilSingleTon<AssetTextureCache>.Instance.SetTextureWaiter(uiTexture, texture, strTextureName);
                }

                // The reference taken by LoadBundleCore is released later in LateUpdate rather
                // than here, and clearing the texture name stops OnDisable from reporting this
                // finished load as suspended.
                m_strPath_DelayedUnreference = strPath;
                m_strTryingTextureName = null;

        }
        catch(Exception e)
        {
            appLog.LogError("ex : " + e);
        }
    }

    string m_strPath_DelayedUnreference;

    /// <summary>
    /// Release is postponed while any loader is still waiting on or downloading this path, since
    /// waiters poll the shared dictionary and would otherwise find no bundle and start downloading
    /// it again.
    /// </summary>
    void LateUpdate()
    {
        if (null != m_strPath_DelayedUnreference)
        {
            if ( 0 < GetYieldCount(m_strPath_DelayedUnreference))
                return;

            RemoveAndUnloadReference(m_strPath_DelayedUnreference);
            m_strPath_DelayedUnreference = null;
        }
    }
}
