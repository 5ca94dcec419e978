/*
 * Checks whether a report folder holds a FolderMetaData.xml file, and through Create writes that
 * metadata for the folder given to the constructor.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Sage.Reporting.Engine.Integration;
using Sage.Reporting.Model;

internal class CFolderMetaDataChecker
{
	private string m_strFolder;

	public CFolderMetaDataChecker(string strFolder)
	{
		this.m_strFolder = strFolder;
	}

	public bool Exists
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool exists = Directory.Exists(this.m_strFolder);
			if (exists)
			{
				// The file test runs only when the directory exists, so a missing folder gives
				// false without a file lookup.
				exists = File.Exists(this.m_strFolder + "\\" + "FolderMetaData.xml");
			}

			GC.KeepAlive(this);
			return exists;
		}
	}

	public void Create(string strFolderName, string strDescription)
	{
		FolderMetaData folderMetaData = new FolderMetaData();
		folderMetaData.SourceFolder = this.m_strFolder;
		folderMetaData.Name = strFolderName;
		folderMetaData.Description = strDescription;
		FolderMetaData.SaveMetaData(folderMetaData);
		GC.KeepAlive(this);
	}
}
