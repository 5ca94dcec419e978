/*
 * Menu command that copies the selected report into the local folder, guarded against Report
 * Selections folders and .BATCHREPORT paths like the other copy commands.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Sage.Reporting.Engine.Integration;

internal class CReportCopyLocalCommand : CReportCopyBaseCommand, IReportBrowserCommand
{
	public CReportCopyLocalCommand(CVallaZoReportBrowserHost parent) : base(parent)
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
			return "Copy to Local";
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
			return 101;
		}
		set
		{
		}
	}

	public virtual string Name
	{
		get
		{
			// The ampersand makes "L" the menu access key.
			return "Copy to &Local";
		}
		set
		{
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool Invoke(object args)
	{
		string strReport = args.ToString();

		bool returnValue;
		try
		{
			if (!this.m_parent.IsBatchReportFolder() &&
			    !strReport.Contains(".BATCHREPORT"))
			{
				this.CopyToLocal(strReport);
			}
			else
			{
				MessageBox.Show("Copy to local is not available for Report Selections.", "Copy to local",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		catch (Exception t)
		{
			// Any exception, including a missing destination folder or an existing target file, is
			// captured here and the command returns false.
			ManagedExceptionHelper.CaptureException(t);
			GC.KeepAlive(this);
			returnValue = false;
			return returnValue;
		}

		return true;
	}
}
