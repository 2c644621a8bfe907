using utilCommon;
using contentsBase;
using appMgr;

/// <summary>
/// Short ways to the client's managers, each the one shared instance of its singleton.
/// </summary>
public static class util
{
	public static appDataMgr GetDataMgr()
	{
		return utilSingleTon<appDataMgr>.Instance;
	}

	public static theManagerBaseData GetBaseData()
	{
		return utilSingleTon<theManagerBaseData>.Instance;
	}

	public static appUIMgr GetUIMgr()
	{
		return utilSingleTon<appUIMgr>.Instance;
	}

	public static appSoundMgr GetSoundMgr()
	{
		return utilSingleTon<appSoundMgr>.Instance;
	}
}
