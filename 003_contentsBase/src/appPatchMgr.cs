/*
 * Exposes PatchManager's OnPatch and CheckPatchFile as static calls that forward to its singleton
 * and return its results unchanged.
 */
using UnityEngine;
using utilCommon;
using appMgr;


public class appPatchMgr : MonoBehaviour
{
    public static bool OnPatch()
    {
     	return utilSingleTon<PatchManager>.Instance.OnPatch();
    }

    public static int CheckPatchFile()
    {
        return utilSingleTon<PatchManager>.Instance.CheckPatchFile();
    }
}
