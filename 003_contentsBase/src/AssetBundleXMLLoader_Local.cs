/*
 * Loads the bundle list, and in full-information mode the resource list, from XML files in a local
 * directory, passing the parsed documents to LoadBundleList and LoadResourceList of
 * AssetBundleXMLLoader. LoadXMLFromDirectory must run first, since it sets the directory that
 * LoadXml_ResourceList reads from.
 */
using UnityEngine;
using System.Xml;
using System.IO;
using LegacySystem;


public class AssetBundleXMLLoader_Local : AssetBundleXMLLoader {

	
	/// <summary>
	/// Set by LoadXMLFromDirectory once the directory is found to exist.
	/// </summary>
	private string m_strDirName;

	
	
	/// <summary>
	/// Returns null for a missing or empty file. With XmlResolver null, external entities and DTDs
	/// are not fetched. Parse errors are not caught here.
	/// </summary>
	public static XmlDocument GetXMLDocumentFromFilename(string strFileName)
		
	{
		if( LegacySystem.IO.File.Exists( strFileName ) == false ) {
		
			appLog.Log(
				string.Format( "GetXMLDocumentFromFilename : XML File missing {0}" , strFileName )
				);
			
			return null;
		}
		
		
		Stream file = LegacySystem.IO.File.Open(strFileName);
		
		if( file == null ||	file.Length <= 0 ) {
		
			appLog.LogError(
				string.Format( "GetXMLDocumentFromFilename : unable to open file {0}" , strFileName )
				);
			
			return null;
		}
		
		
		XmlDocument docXml = new XmlDocument();
		
		docXml.XmlResolver = null;
		
		docXml.Load( file ) ;
		
		file.Close();
		
		return docXml;
	}
	

	
	public bool LoadXml_ResourceList()
	{
		string pathToXmlFile = System.IO.Path.Combine( m_strDirName , STR_FILENAME_RESOURCELIST_XML );
		
		XmlDocument docXml = GetXMLDocumentFromFilename( pathToXmlFile );
		

		return LoadResourceList( docXml );
	}
	
	
	/// <summary>
	/// Without strOptionalFileName the version-check file name is used; the resource list always
	/// uses its fixed name in the same directory.
	/// </summary>
	public bool LoadXMLFromDirectory(string strDirName, AssetBundleXMLLoader.E_LoadType eLoadType, string strOptionalFileName = null)
	{
		string fileName = ( strOptionalFileName == null ? STR_FILENAME_VERSIONCHECK_XML : strOptionalFileName );
		
		if( LegacySystem.IO.Directory.Exists( strDirName ) == false ) {
		
			appLog.Log(
				string.Format( "LoadXMLFromDirectory : 디렉토리 {0} 없음." , strDirName )
				);
			
			return false;
		}
		
		m_strDirName = strDirName;
		
		
		string pathToXmlFile = System.IO.Path.Combine( strDirName , fileName );
		
		XmlDocument docXml = GetXMLDocumentFromFilename( pathToXmlFile );
		
		
		if( docXml == null ) {
			
			appLog.Log(
				string.Format( "LoadXMLFromDirectory: xml {0} not exists in dir {1}" , fileName , strDirName )
				);
			
			return false;
		}
		
		
		if( LoadBundleList( docXml, eLoadType ) == false ) {
			
			appLog.Log(
				"LoadXMLFromDirectory: LoadBundleList 실패"
				);
			
			return false;
		}
		
		
		if ( eLoadType == AssetBundleXMLLoader.E_LoadType.ForExportTool_Full_Information ) {
			return LoadXml_ResourceList();
		}
		
		
		return true;
	}
	
	
}
