/*
 * Reads the version file from the app's persistent data folder and writes what it returns to
 * appLog when OnPatch is called.
 */
using UnityEngine;
using System;
using System.IO;

using utilCommon;

public class PatchManager : utilSingleTon<PatchManager>
{
	const	string	m_strVersionFileName = "version";

	string	m_strFilePath = Application.persistentDataPath;
	
	/*----------------------------------------*/
	// 패치
	public	bool	OnPatch()
	{
		string[] strMessages = CheckPatchVersion();
		foreach(string val in strMessages)
		{
			appLog.Log(val);
		}
		
		// The result does not depend on what was read.
		return true;
	}
	
	public	int		CheckPatchFile()
	{
		return 0;
	}

	string[]	CheckPatchVersion()
	{
		// Stays empty, so nothing is logged, if the file has no lines.
		string[] strData = new string[0];
		StreamReader reader = new StreamReader(string.Format("{0}/{1}",m_strFilePath, m_strVersionFileName));
		appLog.Log(reader.BaseStream.Length);
		while (!reader.EndOfStream)
		{
			string strLine = reader.ReadLine();
			strData = strLine.Split('\n');    
		}

		reader.Close();
		
		return strData;
	}
}
