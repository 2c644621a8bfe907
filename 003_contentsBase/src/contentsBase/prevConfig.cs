/*
 * Holds settings read before connecting. Initialize takes two attribute strings from a config XML.
 * SelectFrontLoginSever picks a front login server for the set nation from a server XML and loads
 * its session list. SetNationInfo must run first, since selection returns false without a nation.
 * Selection collects each FrontLoginServer with a ChildNation whose nationInital equals the
 * nation's m_strAlpha3, picks one at random, then fills its sessions from its ChildSession nodes.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace contentsBase
{
    /// <summary>
    /// 국가 정보
    /// </summary>
    public class nationInfo
	{
		/// <summary>
		/// Only m_strAlpha3 is compared during front-server selection; the number and the
		/// two-letter code are not read here.
		/// </summary>
		public ushort	m_usNationNumber;
		public string	m_strAlpha2 = string.Empty;
		public string	m_strAlpha3 = string.Empty;
	}

	/// <summary>
	/// 언어 정보
	/// </summary>
	public class lanaguageInfo
	{
		public string	m_str639_1 = string.Empty;
	}

	/// <summary>
	/// 클라이언트 목록 서버 리스트 정보
	/// </summary>
	public class childSession
	{
		/// <summary>
		/// 세션 ID
		/// </summary>
		public ushort m_usSessionId;

		/// <summary>
		/// 포트
		/// </summary>
		public ushort m_usPort;

		/// <summary>
		/// 세션 이름
		/// </summary>
		public string m_strSessionName = string.Empty;
		
		/// <summary>
		/// 주소
		/// </summary>
		public string m_strAddress = string.Empty;
	}

	/// <summary>
	/// 클라이언트 목록 서버
	/// </summary>
	public class frontLoginServer
	{
		/// <summary>
		/// 프론트 ID
		/// </summary>
		public ushort	m_usFrontId;

		/// <summary>
		/// 포트
		/// </summary>
		public ushort	m_usPort;
		
		/// <summary>
		/// 세션 이름
		/// </summary>
		public string	m_strFrontName = string.Empty;
		
		/// <summary>
		/// 주소
		/// </summary>
		public string	m_strAddress = string.Empty;
		
		/// <summary>
		/// 세션 리스트
		/// </summary>
		public List<childSession> m_listChildSession = new List<childSession>();
	}

	/// <summary>
	/// 접속 전에 읽어 오는 정보
	/// </summary>
	public class prevConfig
	{
		/// <summary>
		/// Set only by SelectFrontLoginSever, and left pointing at the chosen server even when that
		/// call then returns false for lack of sessions.
		/// </summary>
		public frontLoginServer						m_selectedFront = null;		// 선택 된 목록 서버 정보
		public nationInfo							m_nationInfo = null;		// 접속 단말 국가 정보
		public lanaguageInfo						m_lanaguageInfo = null;		// 접속 단말 언어 정보

		/// <summary>
		/// Both strings are filled by Initialize from the webXml element under /DOC/CDN.
		/// </summary>
		public string								m_strFrontServerXml = string.Empty;
		public string								m_strPatchVersionXml = string.Empty;

		public bool Initialize( XmlDocument xmlDoc )
		{
			// A null document or a missing /DOC/CDN node returns false and leaves the strings
			// unchanged.
			if( null == xmlDoc )		return false;
			
			XmlNode node = xmlDoc.SelectSingleNode("/DOC/CDN");
			if( null == node )		return false;

			m_strFrontServerXml = node["webXml"].GetAttribute("xmlFrontServer");
			m_strPatchVersionXml = node["webXml"].GetAttribute("xmlPatchVersion");

			return true;
		}
		
		/// <summary>
		/// 국가 정보 설정
		/// </summary>
		/// <param name="info"></param>
		public bool SetNationInfo( nationInfo info )
		{
			if( null == info )	return false;
			
			m_nationInfo = info;
			
			return true;
		}

		/// <summary>
		/// 언어 정보 설정
		/// </summary>
		/// <param name="info"></param>
		public bool SetLanguageInfo( lanaguageInfo info )
		{
			if( null == info )	return false;
			
			m_lanaguageInfo = info;
			
			return true;
		}
		
		public bool SelectFrontLoginSever( XmlDocument xmlDoc )
		{
			if( null == m_nationInfo || null == xmlDoc )
			{
				return false;
			}
			
			List<frontLoginServer> listFrontServer = new List<frontLoginServer>();
			XmlNodeList nodeList = null;

			nodeList = xmlDoc.SelectNodes("/DOC/FrontLoginServer/ChildNation");
			if( null == nodeList )	return false;
			
			foreach( XmlNode node in nodeList )
			{
				// A missing nationInital attribute here, or a missing attribute or non-numeric id
				// or port below, ends the call with an exception rather than false.
				string strNationInital = node.Attributes["nationInital"].Value;
				
				// The match is an exact, case-sensitive string comparison. A server under several
				// matching ChildNation nodes is added once per match, which raises its chance of
				// being picked.
				if( strNationInital == m_nationInfo.m_strAlpha3 )
				{
					XmlNode parentNode = node.ParentNode;
					if( null == parentNode )
					{
						return false;
					}
					
					frontLoginServer serverInfo = new frontLoginServer();
					if( null == serverInfo )
					{
						return false;
					}
					
					serverInfo.m_strFrontName	= parentNode.Attributes["name"].Value;
					serverInfo.m_usFrontId		= Convert.ToUInt16( parentNode.Attributes["id"].Value );
					serverInfo.m_strAddress		= parentNode.Attributes["address"].Value;
					serverInfo.m_usPort			= Convert.ToUInt16( parentNode.Attributes["port"].Value );
					
					listFrontServer.Add( serverInfo );
				}
			}
			
			if( 0 == listFrontServer.Count )
			{
				return false;
			}

			System.Random rand = new System.Random();
			// Next(0, count) returns 0 to count - 1, so each collected entry is equally likely.
			int nSelectCount = rand.Next( 0 , listFrontServer.Count );
			
			m_selectedFront = listFrontServer[nSelectCount];
			if( null == m_selectedFront )
			{
				return false;
			}
			
			// Finds the chosen server's ChildSession children by its numeric id turned back into
			// text.
			string strPath = "//FrontLoginServer[@id='" + m_selectedFront.m_usFrontId + "']/ChildSession";
			nodeList = xmlDoc.SelectNodes( strPath );
			if( null == nodeList )	return false;
			
			foreach( XmlNode node in nodeList )
			{
				childSession childSessionInfo = new childSession();
				if( null == childSessionInfo )
				{
					return false;
				}
				
				childSessionInfo.m_strSessionName = node.Attributes["name"].Value;
				childSessionInfo.m_usSessionId    = Convert.ToUInt16( node.Attributes["id"].Value );
				childSessionInfo.m_strAddress     = node.Attributes["address"].Value;
				childSessionInfo.m_usPort         = Convert.ToUInt16( node.Attributes["port"].Value );
				
				// Sessions go onto the server object created in this call, so repeated calls do
				// not pile entries onto an earlier selection.
				m_selectedFront.m_listChildSession.Add( childSessionInfo );
			}
			
			// A chosen server with no sessions makes the call fail.
			if( 0 == m_selectedFront.m_listChildSession.Count )
			{
				return false;
			}
			
			return true;
		}
	}
}
