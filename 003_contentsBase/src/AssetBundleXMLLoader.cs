/*
 * Parses asset bundle XML manifests into a table of patch entries keyed by bundle name, plus a map
 * from resource name to bundle name. LoadBundleList must run first: it clears both tables, finds
 * every AssetBundle, HMD and FontAssetBundle element, registers each as an S_PatchFile and tracks
 * the largest numeric Version. LoadResourceList then reads a second document and attaches Res
 * names to bundles already registered. Each entry's asset type comes from the name of its parent
 * element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

public class AssetBundleXMLLoader
{
	public enum E_AssetType
	{
		MandatoryBundle,
		OptionalPlayerCardBundle,
		BaseHMD,
		OptionalLanguagueHMD,
		MandatoryFont,
		End
	}

	public class S_PatchFile
	{
		public E_AssetType m_eType;

		public string m_strFileName;

		public string m_strVersion;

		public List<string> m_strListResource;

	    /// <summary>
	    /// Reads Name and Version, classifies the element, then adds this instance to the shared
	    /// dictionary; on a duplicate name it logs, adds nothing and returns false, which stops
	    /// LoadBundleList.
	    /// </summary>
	    public virtual bool LoadBundleFromXML(XmlElement nodeBundleXml, Dictionary<string, S_PatchFile> dicBundle)
		{
			m_strFileName = nodeBundleXml.GetAttribute("Name");
			m_strVersion = nodeBundleXml.GetAttribute("Version");
			m_eType = GetAssetType(nodeBundleXml);
			if (dicBundle.ContainsKey(m_strFileName))
			{
				appLog.LogError(string.Format("XML Parsing Error: bundle name {0} exists", m_strFileName));
				return false;
			}
			else
			{
				dicBundle.Add(m_strFileName, this);
				return true;
			}
		}

		/// <summary>
		/// Only the player card and language HMD types count as optional.
		/// </summary>
		public bool IsOptional()
		{
			return m_eType == E_AssetType.OptionalLanguagueHMD || m_eType == E_AssetType.OptionalPlayerCardBundle;
		}
	}

	public enum E_LoadType
	{
		Simple_BundleList,
		ForExportTool_Full_Information = 2
	}

	public const string STR_FILENAME_VERSIONCHECK_XML = "000_VersionCheck.xml";
	public const string STR_FILENAME_RESOURCELIST_XML = "001_ResourceList.xml";
	public const string STR_FILENAME_ACTUALDOWN_XML = "002_ActualDown.xml";
	protected const string strNodeName_Root = "Root";
	protected const string strNodeName_AlwaysDown = "AlwaysDown";
	protected const string strNodeName_OptionalDown = "OptionalDown";
	protected const string strNodeName_PlayerCard = "PlayerCard";
	protected const string strNodeName_LanguageHMD = "LanguageHMD";
	protected const string strNodeName_BundleFile = "AssetBundle";
	protected const string strNodeName_HMDFile = "HMD";
	protected const string strNodeName_FontBundleFile = "FontAssetBundle";
	protected const string strNodeName_AssetBundleResourceList = "AssetBundle";
	protected const string strNodeName_Resource = "Res";
	protected const string strAttrName_FileName = "Name";
	protected const string strAttrName_ResourceFileName = "Name";
	protected const string strAttrName_Version = "Version";
	/// <summary>
	/// Tag names that LoadBundleList scans, in this order.
	/// </summary>
	private readonly string[] const_str_FinalNodeNames = new string[3] { "AssetBundle", "HMD", "FontAssetBundle" };
	public Dictionary<string, string> m_dicName = new Dictionary<string, string>();
	public Dictionary<string, S_PatchFile> m_dicBundle = new Dictionary<string, S_PatchFile>();
	/// <summary>
	/// Decimal string compared through Convert.ToUInt64, so "12" beats "3" even though "3" sorts
	/// later as text.
	/// </summary>
	public string m_strHighestVersion = "0";
	public bool m_bResourceListLoadSuccess;

	/// <summary>
	/// Under AlwaysDown, the element's own local name picks the type, and an unknown name falls
	/// back to MandatoryBundle. PlayerCard and LanguageHMD parents map straight to the optional
	/// types, and any other parent gives End.
	/// </summary>
	protected static E_AssetType GetAssetType(XmlElement nodeBundle)
	{
		XmlNode parentNode = nodeBundle.ParentNode;
		switch (parentNode.Name)
		{
		case "AlwaysDown":
			if (nodeBundle.LocalName == "AssetBundle")
			{
				return E_AssetType.MandatoryBundle;
			}
			else if (nodeBundle.LocalName == "HMD")
			{
				return E_AssetType.BaseHMD;
			}
			else if (nodeBundle.LocalName == "FontAssetBundle")
			{
				return E_AssetType.MandatoryFont;
			}
			else
			{
				appLog.LogError(string.Format("GetAssetType : unknown node name {0} under AlwaysDown", nodeBundle.LocalName));
				return E_AssetType.MandatoryBundle;
			}
		case "PlayerCard":
			return E_AssetType.OptionalPlayerCardBundle;
		case "LanguageHMD":
			return E_AssetType.OptionalLanguagueHMD;
		default:
			appLog.LogError(string.Format("XML PARSING ERROR : Unknown node string {0}", parentNode.Name));
			return E_AssetType.End;
		}
	}

	protected bool LoadResourceList(XmlDocument docXml)
	{
		if (docXml == null)
		{
			appLog.LogError("XmlDocument IS NULL!!");
			return false;
		}
		// GetElementsByTagName matches at any depth, so nesting under grouping nodes does not
		// matter.
		XmlNodeList xmlNodeList = docXml.GetElementsByTagName("AssetBundle");
		for (int i = 0; i < xmlNodeList.Count; i++)
		{
			XmlElement xmlEle = (XmlElement)xmlNodeList.Item(i);
			string strBundleName = xmlEle.GetAttribute("Name");
			if (!m_dicBundle.ContainsKey(strBundleName))
			{
				appLog.LogError(string.Format("XML PARSING ERROR : bundle name {0} not found from dicBundle!!", strBundleName));
				continue;
			}
			S_PatchFile s_PatchFile = m_dicBundle[strBundleName];
			// Created on first use; later calls append to the existing list.
			if (s_PatchFile.m_strListResource == null)
			{
				s_PatchFile.m_strListResource = new List<string>();
			}
			XmlNodeList xmlResList = xmlEle.GetElementsByTagName("Res");
			for (int j = 0; j < xmlResList.Count; j++)
			{
				XmlElement xmlRes = (XmlElement)xmlResList.Item(j);
				string strResName = xmlRes.GetAttribute("Name");
				// The extension is stripped, so "icon.png" and "icon.prefab" both become "icon".
				strResName = Path.GetFileNameWithoutExtension(strResName);

				// Dictionary.Add throws on a repeated key, so the same stripped name appearing
				// twice anywhere in the document aborts the load.
				m_dicName.Add(strResName, strBundleName);
				s_PatchFile.m_strListResource.Add(strResName);
			}
		}
		// Set even when bundles were skipped, because unknown bundles are only logged.
		m_bResourceListLoadSuccess = true;
		return true;
	}

	public bool LoadBundleList(XmlDocument docXml, E_LoadType eLoadType)
	{
		// Clearing first means a failed load keeps only the entries parsed before the failure.
		Clear();
		if (docXml == null)
		{
			appLog.LogError("XmlDocument IS NULL!!");
			return false;
		}
		for (int i = 0; i < const_str_FinalNodeNames.Length; i++)
		{
			XmlNodeList xmlNodeList = docXml.GetElementsByTagName(const_str_FinalNodeNames[i]);
			for (int j = 0; j < xmlNodeList.Count; j++)
			{
				S_PatchFile s_PatchFile = new S_PatchFile();
				XmlElement xmlEle = (XmlElement)xmlNodeList.Item(j);
				if (!s_PatchFile.LoadBundleFromXML(xmlEle, m_dicBundle))
				{
					return false;
				}
				// Example: after versions "5" and "20", the value is "20". Missing Version
				// attributes come back as empty strings, which Convert.ToUInt64 cannot parse.
				if (Convert.ToUInt64(m_strHighestVersion) < Convert.ToUInt64(s_PatchFile.m_strVersion))
				{
					m_strHighestVersion = s_PatchFile.m_strVersion;
				}
			}
		}

		return true;
	}

	public virtual void Clear()
	{
		if (m_dicName != null)
		{
			m_dicName.Clear();
		}
		if (m_dicBundle != null)
		{
			m_dicBundle.Clear();
		}
	}

}
