/*
 * Two utilLogMethod implementations. logTextBox forwards each message to appLog.Log, and
 * logMethodNetwork formats each entry as a form-encoded POST body tagged with a sender name and a
 * target URL.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Text;
using utilCommon;

namespace appCommon
{
	public class logTextBox : utilLogMethod
	{
		public logTextBox(utilLogMethod method) : base(method)
		{
		}
		
		public override void Initialize()
		{
			// Nothing to initialize
		}
		
		public override void UnInitialize()
		{
			// Nothing to uninitialize
		}
		
		/// <summary>
		/// The log type is not passed on, so every message goes to appLog.Log the same way.
		/// </summary>
		public override void Write(eLogType type, string msg)
		{
			appLog.Log(msg);
		}
	}
	
	public class logMethodNetwork : utilLogMethod
	{
		/// <summary>
		/// 로그를 쏘는 분. 웹서버에서 어디서 로그를 보냈는지 구분하는데 사용  
		/// </summary>
		string m_strWho = string.Empty;
		string m_strLogURL = string.Empty;
		
		public logMethodNetwork(utilLogMethod method, string strLogURL, string strWho) : base(method)
		{
			m_strWho = strWho;
			m_strLogURL = strLogURL;
		}
		
		public override void Initialize()
		{
		}
		
		public override void UnInitialize()
		{
		}
		
		/// <summary>
		/// The body is who=...&amp;type=...&amp;msg=... encoded as UTF-8, and Content-Length is the
		/// byte count of that encoding, not the character count.
		/// </summary>
		public override void Write(eLogType type, string strMsg)
		{
            StringBuilder sb = new StringBuilder();
			sb.Append("who="+m_strWho);
			sb.Append("&type="+type.ToString());
			sb.Append("&msg="+strMsg);
			
			System.Text.Encoding StringEncoder = System.Text.Encoding.UTF8;
			byte[] post_data = StringEncoder.GetBytes(sb.ToString()); 
			
			Hashtable headers = new Hashtable(); 
			headers.Add("Content-Type", "application/x-www-form-urlencoded");
			headers.Add("Content-Length", post_data.Length);
		}
	}
}
