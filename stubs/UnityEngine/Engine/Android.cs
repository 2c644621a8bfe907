// Part of a plain stand-in for the Unity engine: Java objects of an Android device. The device is there
// and signed in to nothing: making a class or object works, a static object field (such as
// UnityPlayer.currentActivity) is an object of the device, and every call answers false, 0, null or an
// empty string; a call that would start something (a sign-in, a purchase) does nothing, but for two
// pages of the device that answer the game, as UnitySendMessage does, on the next frame, on the object
// the host names (messageReceiver): the store's purchase page (pbBuyItem) takes no payment and comes
// back cancelled (cbActivityResult with the purchase's request code 1001 and the result code 0), and
// the terms page's agreement (onAgreeWebView) is answered cbAgreeComplete.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		private static readonly Queue<KeyValuePair<string, string>> s_messages = new Queue<KeyValuePair<string, string>>();

		private readonly string m_className;

		// The name of the object that the device's answers go to.
		public static string messageReceiver;

		public AndroidJavaObject(string className, params object[] args)
		{
			m_className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			if (methodName == "pbBuyItem")
			{
				Debug.Log("Android store: " + args[0] + " not paid");
				s_messages.Enqueue(new KeyValuePair<string, string>("cbActivityResult", "{\"requestCode\":1001,\"resultCode\":0}"));
			}
			else if (methodName == "onAgreeWebView")
				s_messages.Enqueue(new KeyValuePair<string, string>("cbAgreeComplete", string.Empty));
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

		// Run by the frame loop: the answers the device sent since the last frame reach the game.
		internal static void DeliverMessages()
		{
			while (s_messages.Count > 0)
			{
				KeyValuePair<string, string> message = s_messages.Dequeue();
				GameObject receiver = messageReceiver == null ? null : GameObject.Find(messageReceiver);
				if (receiver != null)
					receiver.SendMessage(message.Key, message.Value);
			}
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
