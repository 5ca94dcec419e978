/*
 * Copies a report file into one of three destination folders held in fields, then asks the host to
 * refresh its root folders.
 */
using System;
using System.IO;
using System.Windows.Forms;

internal partial class CReportCopyBaseCommand
{
	private string m_strLocalPath;
	private string m_strCompanyPath;
	private string m_strCentralPath;
	protected CVallaZoReportBrowserHost m_parent;

	public void CopyToLocal(string strReport)
	{
		this.Copy(strReport, this.m_strLocalPath);
	}

	public void CopyToCentral(string strReport)
	{
		this.Copy(strReport, this.m_strCentralPath);
	}

	public void CopyToCompany(string strReport)
	{
		this.Copy(strReport, this.m_strCompanyPath);
	}

	private void Copy(string strSourceFile, string strDestinationFolder)
	{
		string destFileName;
		FileInfo fileInfo = new FileInfo(strSourceFile);
		// Folder and file name are joined by plain concatenation, so each destination must already
		// end with a separator. File.Copy throws if the target file already exists.
		destFileName = strDestinationFolder + fileInfo.Name;
		File.Copy(strSourceFile, destFileName);
		this.m_parent.UpdateRootFolders(1);
		GC.KeepAlive(this);
	}
}
