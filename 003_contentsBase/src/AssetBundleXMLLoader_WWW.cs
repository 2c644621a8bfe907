/*
 * Parses XML from a finished WWW download and feeds it to the loader's bundle list and resource
 * list parsers.
 */
using UnityEngine;
using System;
using System.Xml;
using System.IO;


public class AssetBundleXMLLoader_WWW : AssetBundleXMLLoader {

	
	/// <summary>
	/// Any failure, including unparsable response text, is logged and gives null.
	/// </summary>
	public static XmlDocument GetXMLDocumentFromWWW(WWW www)
	{
		try {
		
			XmlDocument docXml = new XmlDocument() ;
			
			XmlTextReader reader = new XmlTextReader( new StringReader( www.text ) ) ;
			
			reader.XmlResolver = null ;
			
			docXml.Load( reader ) ;
			
			return docXml;
		
		} catch( System.Exception e ) {
		
			appLog.LogError( e ) ;
			
			return null;
		}
	}

	
	public bool LoadXml_ResourceList( WWW www )
	{
		return LoadResourceList( GetXMLDocumentFromWWW( www ) );
	}
	
	
	/// <summary>
	/// In full-information mode the resource list is parsed from the same response text, so both
	/// lists must be in one document.
	/// </summary>
	public bool LoadXMLFromWWW( WWW www, AssetBundleXMLLoader.E_LoadType eLoadType )
	{
		if( LoadBundleList( GetXMLDocumentFromWWW( www ), eLoadType ) == false ) {
			return false;
		}
		
		
		if ( eLoadType == AssetBundleXMLLoader.E_LoadType.ForExportTool_Full_Information ) {
			return LoadXml_ResourceList( www );
		}
		
		
		return true;
	}
}
