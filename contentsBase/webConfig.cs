/*
 * Holds startup configuration read from XML: CDN document names, the chosen nation and language,
 * and one front login server with its child sessions. prevConfig drives the process. Initialize
 * reads the two document names under /DOC/CDN. SetNationInfo must be called before
 * SelectFrontLoginSever, which collects the fronts listed for the nation's alpha-3 code, picks one
 * at random and loads that front's child sessions. Each step reports failure by returning false.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security;
using System.Xml;
using System.Xml.Serialization;
using utilCommon;

namespace contentsBase
{
#region nationInfo
	public class nationInfo
	{
		public UInt16 m_usNationNumber = 0;
		public string m_strAlpha2 = "";
		public string m_strAlpha3 = "";
	}

	#endregion

#region lanaguageInfo
	public class lanaguageInfo
	{
		public string m_str639_1 = "";
	}

	#endregion
#region childSession
	public class childSession
	{
		public UInt16 m_usSessionId = 0;
		public string m_strSessionName = "";
		public UInt16 m_usPort = 0;
		public string m_strAddress = "";
	}
	#endregion 
#region frontLoginServer
	public class frontLoginServer
	{
		public UInt16 m_usFrontId = 0;
		public string m_strFrontName = "";
		public UInt16 m_usPort = 0;
		public string m_strAddress = "";

		public List<childSession> m_listChildSession = new List<childSession>();
		
	}
	#endregion

#region prevConfig
	public class prevConfig
	{
		public string m_strFrontServerXml = "";
		public string m_strPatchVersionXml ="";
		public  frontLoginServer	m_selectedFront = null;
		public nationInfo m_nationInfo = null;
		public lanaguageInfo m_lanaguageInfo = null;
		

		public bool Initialize(XmlDocument xmlDoc)
		{
			if (xmlDoc == null)
				return false;
			XmlNode webTargetNode = xmlDoc.SelectSingleNode("/DOC/CDN");
			if (webTargetNode == null)
				return false;
			
			// Both names come from the first webXml child element. XmlElement.GetAttribute returns
			// an empty string for an absent attribute, so a missing name still yields true.
			m_strFrontServerXml = webTargetNode["webXml"].GetAttribute("xmlFrontServer");
			m_strPatchVersionXml = webTargetNode["webXml"].GetAttribute("xmlPatchVersion");

			return true;
		}
			
		public bool SetNationInfo(nationInfo info)
		{
			if (info == null)
				return false;

			m_nationInfo = info;
				
			return true;
		}
		public bool SetLanguageInfo(lanaguageInfo info)
		{
			if (info == null)
				return false;
				
			m_lanaguageInfo = info;
				
			return true;
		}

		public bool SelectFrontLoginSever(XmlDocument xmlDoc)
		{
			if (m_nationInfo == null || xmlDoc == null)
				return false;

			List<frontLoginServer> listFrontServer = new List<frontLoginServer>();

			XmlNodeList nodeList = xmlDoc.SelectNodes("/DOC/FrontLoginServer/ChildNation");
			if (nodeList == null)
				return false;
			//국가에 맡는 front String list 받기 
			foreach (XmlNode node in nodeList)
			{
				string nationInitial = node.Attributes["nationInital"].Value;

				// Each ChildNation node names one nation. The match is an exact, case-sensitive
				// comparison with m_strAlpha3, and a match adds the parent node's name, id,
				// address and port as a candidate.
				if (nationInitial == m_nationInfo.m_strAlpha3)
				{
					XmlNode frontInfo = node.ParentNode;
					if (frontInfo == null)
						return false;

					frontLoginServer serverInfo = new frontLoginServer();
					if (serverInfo == null)
						return false;
					serverInfo.m_strFrontName = frontInfo.Attributes["name"].Value;
					// Convert.ToUInt16 throws on text that is not a number in 0..65535, for
					// example "70000", instead of returning false.
					serverInfo.m_usFrontId = Convert.ToUInt16(frontInfo.Attributes["id"].Value);
					serverInfo.m_strAddress = frontInfo.Attributes["address"].Value;
					serverInfo.m_usPort = Convert.ToUInt16(frontInfo.Attributes["port"].Value);
					listFrontServer.Add(serverInfo);
				}
			}
			if (listFrontServer.Count == 0)
				return false;
			//임의로 서버 하나 선택하기 
			Random rand = new Random();
			
			// Random.Next excludes its upper bound: with three candidates the index is 0, 1 or 2,
			// each equally likely.
			int index = rand.Next(0, listFrontServer.Count);
			m_selectedFront = listFrontServer[index];
			if (m_selectedFront == null)
				return false;
			//mSelectedFront에 childSession리스트 생성 목록을 Xml에서 가져오기
			string strchildSession = "//FrontLoginServer[@id='" + m_selectedFront.m_usFrontId + "']/ChildSession";
			// The query is built from the chosen id; for example, id 5 gives
			// //FrontLoginServer[@id='5']/ChildSession. The leading // searches the whole
			// document, so every front element with that id contributes sessions.
			XmlNodeList childSessionList = xmlDoc.SelectNodes(strchildSession);
			if (childSessionList == null)
				return false;

			foreach (XmlNode child in childSessionList)
			{
				childSession childSessionInfo = new childSession();
				if (childSessionInfo == null)
					return false;
				
				childSessionInfo.m_strSessionName = child.Attributes["name"].Value;
				childSessionInfo.m_usSessionId = Convert.ToUInt16(child.Attributes["id"].Value);
				childSessionInfo.m_strAddress = child.Attributes["address"].Value;
				childSessionInfo.m_usPort = Convert.ToUInt16(child.Attributes["port"].Value);

				m_selectedFront.m_listChildSession.Add(childSessionInfo);
			}

			// m_selectedFront is already assigned at this point, so a front with no sessions
			// returns false yet stays selected.
			if (m_selectedFront.m_listChildSession.Count == 0)
				return false;
			return true;
		}

	}
#endregion
}
