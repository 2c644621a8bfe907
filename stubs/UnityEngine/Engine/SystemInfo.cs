// Part of a plain stand-in for the Unity engine: facts about the device.
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public static class SystemInfo
	{
		private static string s_deviceUniqueIdentifier;

		// A hex id made from this machine's and user's names: the same on every run on one machine.
		public static string deviceUniqueIdentifier
		{
			get
			{
				if (s_deviceUniqueIdentifier == null)
				{
					byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
					s_deviceUniqueIdentifier = Convert.ToHexString(hash).ToLowerInvariant();
				}
				return s_deviceUniqueIdentifier;
			}
		}
	}
}
