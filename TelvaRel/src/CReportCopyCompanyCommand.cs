/*
 * Menu command that copies the selected report to the company folder. It refuses when the host's
 * selected folder is a Report Selections folder or when the path contains .BATCHREPORT.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Sage.Reporting.Engine.Integration;

internal class CReportCopyCompanyCommand : CReportCopyBaseCommand, IReportBrowserCommand
{
	public CReportCopyCompanyCommand(CVallaZoReportBrowserHost parent) : base(parent)
	{
	}

	public virtual ReportBrowserContext Context
	{
		get
		{
			return ReportBrowserContext.None;
		}
		set
		{
		}
	}

	public virtual string Description
	{
		get
		{
			return "Copy to Company";
		}
		set
		{
		}
	}

	public virtual IPicture Image
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	public virtual int Index
	{
		get
		{
			return 102;
		}
		set
		{
		}
	}

	public virtual string Name
	{
		get
		{
			// The ampersand marks "a" as the menu access key.
			return "Copy to Comp&any";
		}
		set
		{
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool Invoke(object args)
	{
		string strReport = args.ToString();
		try
		{
			if (!this.m_parent.IsBatchReportFolder() &&
			    !strReport.Contains(".BATCHREPORT"))
			{
				this.CopyToCompany(strReport);
			}
			else
			{
				MessageBox.Show("Copy to company is not available for Report Selections.", "Copy to company",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		catch (Exception t)
		{
			// Failures are captured here and the method still returns true, unlike the local and
			// central commands, which return false on error.
			ManagedExceptionHelper.CaptureException(t);
		}

		GC.KeepAlive(this);
		return true;
	}
}
