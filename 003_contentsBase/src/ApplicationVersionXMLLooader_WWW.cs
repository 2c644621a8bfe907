using UnityEngine;
using System;
using System.Xml;
using appCommon;

public class ApplicationVersionXMLLooader_WWW {

	
	private const string	STR_TAGNAME_MAJOR_VERSION = "MajorVersion";
	private const string	STR_TAGNAME_MINOR_VERSION = "MinorVersion";
	private const string	STR_TAGNAME_PATCH_VERSION = "PatchVersion";
	
	
	private const string	STR_ATTRIBUTENAME_VALUE = "value";
	private const string	STR_ATTRIBUTENAME_URL = "url";
	
	
	private const string	STR_TAGNAME_ANDROID_MARKET = "ANDROID";
	private const string    STR_TAGNAME_IOS_MARKET = "IOS";
	
	private const string	STR_TAGNAME_HOMEPAGE = "HomePage";
	
	
	public int		m_iMajorVersion;
	
	public int		m_iMinorVersion;
	
	public int		m_iPatchVersion;
	
	public string	m_strMarketLink;
	
	
	public string ToString()
	{
		return( string.Format(
			"{0}.{1}.{2}" ,
			m_iMajorVersion ,
			m_iMinorVersion ,
			m_iPatchVersion
			) );
	}
	
	
	
	public static bool GetIntFromTag( XmlDocument docXml, string strTagName, string strAttrName, out int iValRet)
	{
		iValRet = -1;
		
		try {
		
			XmlNodeList nodeList = docXml.GetElementsByTagName(strTagName);
			
			if( nodeList.Count == 0 ) {
				appLog.Log(
					string.Format( "GetIntFromTag: tagName {0} not found" , strTagName )
					);
				return false;
			}
			
			try {
			
				XmlElement nodeVersion = (XmlElement) ( nodeList[0] );
				
				iValRet = Convert.ToInt32( nodeVersion.GetAttribute( strAttrName ) );
			
			} catch( System.Exception e ) {
			
				appLog.Log(
					string.Format( "GetIntFromTag: Fail to get value from Tag {0}, Attribute {1} : exception {2}" , strTagName , strAttrName , e )
					);
				iValRet = -1;
				return false;
			}
		
		} catch( System.Exception ex ) {
		
			appLog.Log(
				string.Format( "GetIntFromTag 1: Fail to get value from Tag {0}, Attribute {1} : exception {2}" , strTagName , strAttrName , ex )
				);
			iValRet = -1;
			return false;
		}
		
		return true;
	}
	
	
	public static bool GetStringFromTag( XmlDocument docXml, string strTagName, string strAttrName, out string strRet)
	{
		
		strRet = string.Empty;
		
		XmlNodeList nodeList = docXml.GetElementsByTagName(strTagName);
		
		if( nodeList.Count == 0 ) {
			appLog.Log(
				string.Format( "GetIntFromTag: tagName {0} not found" , strTagName )
				);
			return false;
		}
		
		try {
		
			XmlElement nodeVersion = (XmlElement) ( nodeList[0] );
			
			strRet = nodeVersion.GetAttribute( strAttrName );
		
		} catch( System.Exception e ) {
		
			appLog.Log(
				string.Format( "GetStringFromTag: Fail to get string from Tag {0}, Attribute {1} : exception {2}" , strTagName , strAttrName , e )
				);
			strRet = string.Empty;
			return false;
		}
		
		return true;
	}

	
	public bool LoadXMLFromWWW( WWW www )
	{
		XmlDocument docXml = AssetBundleXMLLoader_WWW.GetXMLDocumentFromWWW( www );
		
		if( docXml == null ) {
		
			appLog.Log(
				string.Format( "Failed to load applicationVersionXml from {0}" , www )
				);
			
			return false;
		}
		
		if( GetIntFromTag( docXml, STR_TAGNAME_MAJOR_VERSION, STR_ATTRIBUTENAME_VALUE, out m_iMajorVersion ) == false ) {
			return false;
		}
		
		if( GetIntFromTag( docXml, STR_TAGNAME_MINOR_VERSION, STR_ATTRIBUTENAME_VALUE, out m_iMinorVersion ) == false ) {
			return false;
		}
		
		if( GetIntFromTag( docXml, STR_TAGNAME_PATCH_VERSION, STR_ATTRIBUTENAME_VALUE, out m_iPatchVersion ) == false ) {
			return false;
		}
		
		string tagName = STR_TAGNAME_ANDROID_MARKET;
		
#if UNITY_IPHONE
		tagName = STR_TAGNAME_IOS_MARKET;
#endif
		
		string strMarketUrl = string.Empty;
		GetStringFromTag( docXml , tagName, STR_ATTRIBUTENAME_URL , out strMarketUrl );
		
		if(strMarketUrl.Length > 0) {
		
			appLog.Log(
				string.Format( "Market URL from XML : {0}" , strMarketUrl )
				);
			
			m_strMarketLink = strMarketUrl;
		}
		
		// homepage 정보도 같이 읽어 온다.
		
		string strHomepage = string.Empty;
		GetStringFromTag( docXml, STR_TAGNAME_HOMEPAGE, STR_ATTRIBUTENAME_URL, out strHomepage);
		if(strHomepage.Length > 0) {
			appLog.Log( string.Format( "Homepage URL from XML : {0}" , strHomepage) );
			utilCommon.utilSingleTon<theAppMain>.Instance.m_urlHomePage = strHomepage;
		}
		
		return true;
	}
	
	
	public static bool	IsIOSReviewVersion( ApplicationVersionXMLLooader_WWW local , ApplicationVersionXMLLooader_WWW web )
	{
		if( local.m_iMajorVersion > web.m_iMajorVersion ) {
			// 로컬이 높으면 심사버전.
			return true;
		}
		
		if( local.m_iMajorVersion < web.m_iMajorVersion ) {
			// 로컬이 낮으면 당연히 심사버전 아님.
			return false;
		}
		
		
		if( local.m_iMinorVersion > web.m_iMinorVersion ) {
			// 로컬이 높으면 심사버전.
			return true;
		}
		
		if( local.m_iMinorVersion < web.m_iMinorVersion ) {
			// 로컬이 낮으면 당연히 심사버전 아님.
			return false;
		}
		
		return false;
	}
	

	
	public static bool	IsUpgradePossible( ApplicationVersionXMLLooader_WWW local , ApplicationVersionXMLLooader_WWW web )
	{
		if(		local.m_iMajorVersion == web.m_iMajorVersion
			&&	local.m_iMinorVersion == web.m_iMinorVersion
			&&	local.m_iPatchVersion < web.m_iPatchVersion
			) {
			
			return true;
		}
		
		return false;
	}
	
	
	
	public static bool IsUpgradeNeeded( ApplicationVersionXMLLooader_WWW local , ApplicationVersionXMLLooader_WWW web )
	{
		if( local.m_iMajorVersion < web.m_iMajorVersion ) {
			return true;
		}
		
		if(		local.m_iMajorVersion == web.m_iMajorVersion
			&&	local.m_iMinorVersion < web.m_iMinorVersion
			) {
			return true;
		}
		
		return false;
	}
	
	
}
