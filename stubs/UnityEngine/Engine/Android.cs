// Part of a plain stand-in for the Unity engine: Java objects of an Android device. The device is there
// and signed in to nothing: making a class or object works, a static object field (such as
// UnityPlayer.currentActivity) is an object of the device, and every call answers false, 0, null or an
// empty string; a call that would start something (a sign-in, a purchase) does nothing.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		private readonly string m_className;

		public AndroidJavaObject(string className, params object[] args)
		{
			m_className = className;
		}

		public void Call(string methodName, params object[] args)
		{
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			return typeof(ReturnType) == typeof(string) ? (ReturnType)(object)string.Empty : default(ReturnType);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			if (typeof(FieldType) == typeof(AndroidJavaObject))
				return (FieldType)(object)new AndroidJavaObject(m_className + "." + fieldName);
			return default(FieldType);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
