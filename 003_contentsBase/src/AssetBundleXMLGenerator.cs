/*
 * Builds the asset bundle list and resource list XML files from registries inherited from the
 * loader: m_dicBundle maps bundle file names to S_PatchFile entries, and m_dicName maps each
 * resource name back to its bundle. A typical pass loads an existing list, calls
 * RegisterTargetBundle for each bundle being rebuilt, which detaches its old resources, then calls
 * SetBundleResource for each resource it now holds. WriteToFile then generates one or both
 * documents and saves them under m_strDirName.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using LegacySystem;




public class AssetBundleXMLGenerator : AssetBundleXMLLoader_Local {

	
	private const string strNodeName_Info = "Info";
	
	
	private const string strAttrName_TargetPlatform = "TargetPlatform";

	
	/// <summary>
	/// Output directory for WriteToFile. It is a separate field from the private directory field in
	/// AssetBundleXMLLoader_Local.
	/// </summary>
	public	string	m_strDirName;
	
	/// <summary>
	/// A null file name here or below means WriteToFile skips that document.
	/// </summary>
	public	string	m_strFileName_BundleList;
	
	public	string	m_strFileName_ResourceList;
	

	public	string	m_strTargetPlatform;
	
	
	/// <summary>
	/// When true, GenerateXML_BundleList keeps mandatory, player card and font bundles even if they
	/// have no resources.
	/// </summary>
	public	bool	m_bDontCareResourceExist;
	
	

	/// <summary>
	/// Fills in name, version and type, gives the entry an empty resource list if it has none, and
	/// stores it under strBundle, replacing any earlier entry.
	/// </summary>
	void SetBundle(S_PatchFile sBundle, string strBundle, string version , E_AssetType eType)
	{
		sBundle.m_strFileName	= strBundle;
		sBundle.m_strVersion	= version;
		sBundle.m_eType			= eType;
		
		
		if( sBundle.m_strListResource == null ) {
			sBundle.m_strListResource = new List<string>();
		}
		
		
		if( m_dicBundle.ContainsKey( strBundle ) ) {
			m_dicBundle.Remove( strBundle );
		}
		
		m_dicBundle[ strBundle ] = sBundle;
	}

	public void RegisterTargetBundle( S_PatchFile sBundle )
	{
		RegisterTargetBundle( sBundle.m_strFileName , sBundle.m_strVersion , sBundle.m_eType );
	}
	
	/// <summary>
	/// An existing entry is rewritten only if its version or type differs. In every case its listed
	/// resources are removed from m_dicName and the list is cleared. For example, re-registering a
	/// bundle holding "a" and "b" at the same version leaves it with an empty list, so
	/// SetBundleResource must add "a" and "b" again.
	/// </summary>
	public void RegisterTargetBundle( string strBundle, string version , E_AssetType eType )
	{
		
		S_PatchFile sBundle;
		
		
		if(  m_dicBundle.ContainsKey( strBundle ) ) {
		
			sBundle = m_dicBundle[strBundle];
			if( sBundle.m_strVersion != version || sBundle.m_eType != eType ) {
			
				appLog.Log( string.Format(
					"overwriting old bundle {0}, version {1}, type {2} to version {3}, type {4}" , 
					strBundle , sBundle.m_strVersion , sBundle.m_eType , version , eType
					) );
				SetBundle( sBundle, strBundle , version , eType );
			}
		
		} else {
			// 목록에 없는 번들을 처음으로 추가할 때.
			
			sBundle = new S_PatchFile();
			SetBundle( sBundle, strBundle , version , eType );
		}
		
		
		if( (sBundle.m_strListResource != null ) ) {
		
			for( int n=0 ; n < sBundle.m_strListResource.Count ; n++ ) {
			
				string strRes = sBundle.m_strListResource[n];
				
				// A missing name means the two maps were out of step; it is only logged.
				if( m_dicName.ContainsKey( strRes ) ) {
					
					m_dicName.Remove( strRes );
					
				} else {
				
					appLog.Log( string.Format(
						"XML WRITING WARNING!! 번들 {0} 을 재작성하려는데 이놈에게 딸렸던 {1} 이게 dicName에 없다." , strBundle , strRes
						)  );
					
				}
				
			}
			
			sBundle.m_strListResource.Clear();
			
		} else {
		
			appLog.Log( string.Format(
				"XML WRITING WARNING!! 번들 {0} 을 재작성하려는데 이 S_BundleFile은 어디서 났기에 리스트가 없냐?." , strBundle
				)  );
				
			sBundle.m_strListResource = new List<string>();
		}
		
	}
	
	
	/// <summary>
	/// The bundle must already be registered through RegisterTargetBundle; otherwise this returns
	/// false and changes nothing.
	/// </summary>
	public bool SetBundleResource( string strBundle , string strResource )
	{
		
		if ( !m_dicBundle.ContainsKey( strBundle ) ) {
		
			appLog.LogError(
				string.Format( "ERROR!! bundle name {0} not found" , strBundle )
				);
			
			return false;
		}
		
		// Only the bare name is kept, so "Assets/Cards/p01.prefab" becomes "p01", and names
		// differing only by folder or extension collide.
		strResource = Path.GetFileNameWithoutExtension( strResource );
		
		S_PatchFile sBundle = m_dicBundle[ strBundle ];
		
		// A name already mapped is logged as an error, with separate messages for a resource held
		// by a bundle that was not re-registered and for a repeat in the same bundle.
		if ( m_dicName.ContainsKey( strResource ) ) {
			
			string strFoundBundle = m_dicName[ strResource ];
			
			if( strFoundBundle != strBundle ) {
				appLog.LogError( string.Format(
					"XML WRITING ERROR!! 리소스 {0} 을 번들 {1} 에서 번들 {2} 로 옮기려는 상황 같은데, (구) 번들 {1} 이 현재 묶는 목록에 포함되어 있지 않으니 포함시켜라. 실행을 중단한다"  ,
					strResource , strFoundBundle , strBundle
					) );
			
			} else {
				appLog.LogError( string.Format(
					"XML WRITING ERROR!! 리소스 {0} 을 번들 {1} 에 넣으려는데 이미 들어있다. 실행중지"  ,
						strResource , strBundle
					) );
			}

		}
		
		
		m_dicName.Add( strResource, strBundle );
		
		sBundle.m_strListResource.Add( strResource );
		
		return true;
	}
	
	
	/// <summary>
	/// Writes one AssetBundle element per bundle that has resources, each with a child element per
	/// resource name; bundles with a null or empty list are left out.
	/// </summary>
	public XmlDocument GenerateXML_ResourceList()
	{
		XmlDocument	xDoc	= new XmlDocument() ;
		XmlNode		xNode	= xDoc.CreateNode( XmlNodeType.XmlDeclaration, string.Empty, string.Empty ) ;
		xDoc.AppendChild( xNode ) ;
		
		XmlElement	xRoot	= (XmlElement)xDoc.AppendChild( xDoc.CreateElement( string.Empty, strNodeName_Root, string.Empty ) ) ;
		
		
		foreach( KeyValuePair<string, S_PatchFile> kv in m_dicBundle ) {
		
			S_PatchFile sBundle = kv.Value;
			
			if( (sBundle.m_strListResource == null ) || sBundle.m_strListResource.Count == 0 ) {
			
				continue;
				
			}
			
			
			XmlElement xEntry = (XmlElement)xRoot.AppendChild( xDoc.CreateElement( "AssetBundle" ) );
			
			xEntry.SetAttribute( "Name", sBundle.m_strFileName ) ;
			
			
			for( int n = 0 ; n < sBundle.m_strListResource.Count ; n++ ) {
				
				XmlElement xSection = (XmlElement)xEntry.AppendChild( xDoc.CreateElement( strNodeName_Resource ) ) ;
				
				xSection.SetAttribute( "Name", sBundle.m_strListResource[n] ) ;
			}
			
		}
		
		return xDoc;
	}
	
	/// <summary>
	/// Under the root, an optional-download node holds the player card group, the language group
	/// and an Info element when a platform is set. An always-download node follows it. Each
	/// bundle's element carries Name and version attributes.
	/// </summary>
	public XmlDocument GenerateXML_BundleList()
	{
		
		XmlDocument xDoc = new XmlDocument() ;
		
		XmlNode xNode = xDoc.CreateNode( XmlNodeType.XmlDeclaration, string.Empty, string.Empty ) ;
		
		xDoc.AppendChild( xNode ) ;
		
		
		XmlElement xRoot = (XmlElement)xDoc.AppendChild( xDoc.CreateElement( string.Empty, strNodeName_Root, string.Empty ) ) ;
		
		
		XmlElement xOptionalDown = (XmlElement)xRoot.AppendChild( xDoc.CreateElement( strNodeName_OptionalDown ) ) ;
		
		XmlElement xOptionalPlayerCard = (XmlElement)xOptionalDown.AppendChild( xDoc.CreateElement( strNodeName_PlayerCard ) ) ;
		
		XmlElement xAlwaysDown = (XmlElement)xRoot.AppendChild( xDoc.CreateElement( strNodeName_AlwaysDown ) ) ;
		
		
		XmlElement xOptionalLanguage = (XmlElement)xOptionalDown.AppendChild( xDoc.CreateElement( strNodeName_LanguageHMD ) ) ;
		
		
		// These groups are deleted at the end if they stay empty; the always-download node and
		// Info are kept even when empty.
		List<XmlElement> earseNotneed = new List<XmlElement>();
		
		earseNotneed.Add( xOptionalPlayerCard );
		
		earseNotneed.Add( xOptionalLanguage );
		
		
		if( m_strTargetPlatform != null ) {
		
			XmlElement xOptionalInfo = (XmlElement)xOptionalDown.AppendChild( xDoc.CreateElement( strNodeName_Info ) ) ;
			
			xOptionalInfo.SetAttribute( strAttrName_TargetPlatform, m_strTargetPlatform ) ;
		}
		
		
		foreach( KeyValuePair<string, S_PatchFile> kv in m_dicBundle ) {
		
			S_PatchFile sBundle = kv.Value;
			
			// Only these three types are dropped for having no resources; BaseHMD and
			// OptionalLanguagueHMD entries are written even with an empty list.
			if( sBundle.m_eType == AssetBundleXMLLoader.E_AssetType.MandatoryBundle || sBundle.m_eType == AssetBundleXMLLoader.E_AssetType.OptionalPlayerCardBundle || sBundle.m_eType == AssetBundleXMLLoader.E_AssetType.MandatoryFont ) {
			
				if( (sBundle.m_strListResource == null ) || sBundle.m_strListResource.Count == 0 ) {
				
					if( m_bDontCareResourceExist == false ) {
						appLog.Log( string.Format(
							"번들 {0} 은 리소스가 없어서 XML에서 삭제 합니다. {1}"  ,
							sBundle.m_strFileName , sBundle.m_strListResource
							) );
						
						continue;
					}
					
				}
				
			}
			
			
			// 번들을 계속 작성합니다.
			XmlElement xRoot_Cur;
			
			string strBundleType = string.Empty;
			
			// The type picks both the element name and its parent group.
			switch ( sBundle.m_eType ) {
			case AssetBundleXMLLoader.E_AssetType.MandatoryBundle:
				strBundleType = "AssetBundle";
				xRoot_Cur = xAlwaysDown;
				break;
			case AssetBundleXMLLoader.E_AssetType.BaseHMD:
				strBundleType = strNodeName_HMDFile;
				xRoot_Cur = xAlwaysDown;
				break;
			case AssetBundleXMLLoader.E_AssetType.OptionalPlayerCardBundle:
				strBundleType = "AssetBundle";
				xRoot_Cur = xOptionalPlayerCard;
				break;
			case AssetBundleXMLLoader.E_AssetType.OptionalLanguagueHMD:
				strBundleType = strNodeName_HMDFile;
				xRoot_Cur = xOptionalLanguage;
				break;
			case AssetBundleXMLLoader.E_AssetType.MandatoryFont:
				strBundleType = strNodeName_FontBundleFile;
				xRoot_Cur = xAlwaysDown;
				break;
			// Any other type makes the whole document null, which WriteToFile logs, writing
			// nothing for that file.
			default:
				appLog.LogError( string.Format( "XML Writing error! bundle {0} type {1} unknown" , sBundle.m_strFileName , sBundle.m_eType.ToString() ) );
				return null;
			}

			XmlElement xEntry = (XmlElement)xRoot_Cur.AppendChild( xDoc.CreateElement( strBundleType ) ) ;
			
			xEntry.SetAttribute( "Name", sBundle.m_strFileName ) ;
			
			xEntry.SetAttribute( strAttrName_Version, sBundle.m_strVersion ) ;
			
		}
		
		// For example, with no player card bundles the player card element is removed from
		// optional-download.
		for( int n=0 ; n < earseNotneed.Count ; n++ ) {
			XmlElement node = earseNotneed[n];
			if( node.ChildNodes.Count == 0 ) {
				node.ParentNode.RemoveChild( node );
			}
		}
		
		return xDoc;
		
	}
	
	
	
	public void SetTargetPlatform( string strTarget )
	{
		m_strTargetPlatform = strTarget;
	}
	
	
	
	/// <summary>
	/// Full-information mode also reads the resource list from the same directory.
	/// </summary>
	public bool LoadFromXML_ForExportTool( string strDirName )
	{
		m_strDirName = strDirName;
		return LoadXMLFromDirectory( strDirName, AssetBundleXMLLoader.E_LoadType.ForExportTool_Full_Information );
	}	
	
	
	/// <summary>
	/// Simple mode does not read the resource-list file, so resource checks are switched off to
	/// keep bundles when the list is written back to strFileName.
	/// </summary>
	public bool LoadFromXML_ForExtraDownloader( string strDirName, string strFileName )
	{
		m_strDirName = strDirName;
		m_strFileName_BundleList = strFileName;
		
		m_bDontCareResourceExist = true;
		
		
		return LoadXMLFromDirectory( strDirName, AssetBundleXMLLoader.E_LoadType.Simple_BundleList, strFileName );
	}
	
	
	
	#region WriteToFile
	
	private bool WriteToFile_Internal( XmlDocument docXml, string strFileName )
	{
		if( docXml == null ) {
			return false;
		}
		
		LegacySystem.IO.File.WriteAllText( strFileName , docXml.InnerXml );
		
		return true;
	}
	
	
	/// <summary>
	/// Each named document is generated and written on its own. The result is true if either write
	/// succeeded, so true does not mean both files were written.
	/// </summary>
	public bool WriteToFile()
	{
		if( m_strDirName == null ) {
		
			appLog.LogError( "WriteToFile : Dir Name NULL" );
			
			return false;
		}
		
		
		if( m_strFileName_ResourceList == null && m_strFileName_BundleList == null  ) {
			appLog.LogError( "WriteToFile : files names NULL!!" );
			return false;
		}
		
		bool result = false;
		
		if( m_strFileName_BundleList != null ) {
		
			string strPath = Path.Combine (m_strDirName, m_strFileName_BundleList);
			
			XmlDocument docXml = GenerateXML_BundleList();
			
			if( docXml == null ) {
				appLog.LogError( string.Format( "Bundlist xml 작성 실패 : {0}" , strPath ));
			
			
			} else if ( ! WriteToFile_Internal( docXml, strPath ) ) {
			
				appLog.LogError( string.Format( "Bundlist xml 저장 실패 : {0}" , strPath ));
			
			} else {
				result = true ;
			}
		}
		
		if( m_strFileName_ResourceList != null ) {
		
			string strPath = Path.Combine (m_strDirName, m_strFileName_ResourceList);
			
			XmlDocument docXml = GenerateXML_ResourceList();
			
			if( docXml == null ) {
				appLog.LogError( string.Format( "ResourceList xml 작성 실패 : {0}" , strPath ));
			
			
			} else if ( WriteToFile_Internal( docXml, strPath ) == false ) {
			
				appLog.LogError( string.Format( "ResourceList xml 저장 실패 : {0}" , strPath ));
			
			} else {
				result = true ;
			}

		}
		
		return result;
		
	}
	
	
	/// <summary>
	/// Writes only the version-check list; clearing the resource-list name keeps that file
	/// untouched.
	/// </summary>
	public bool WriteToFile_HMD( string strDirName )
	{
		m_strDirName = strDirName;
		
		m_strFileName_BundleList = STR_FILENAME_VERSIONCHECK_XML;
		m_strFileName_ResourceList = null;
		
		return WriteToFile();
	}
	
	
	/// <summary>
	/// Writes both lists into m_strDirName, which must already be set, for example by
	/// LoadFromXML_ForExportTool.
	/// </summary>
	public bool WriteToFile_AssetBundle()
	{
		m_strFileName_BundleList = STR_FILENAME_VERSIONCHECK_XML;
		m_strFileName_ResourceList = STR_FILENAME_RESOURCELIST_XML;
		
		return WriteToFile();
	}
	
	#endregion
	
}
