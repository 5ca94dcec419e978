/*
 * Menu command that copies the selected report to the central folder. It refuses when the host's
 * selected folder is a Report Selections folder or when the path contains .BATCHREPORT.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sage.Reporting.Engine.Integration;

internal class CReportCopyCentralCommand : CReportCopyBaseCommand, IReportBrowserCommand
{
	public CReportCopyCentralCommand(CVallaZoReportBrowserHost parent) : base(parent)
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
			return "Copy to Central";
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
			return 103;
		}
		set
		{
		}
	}

	public virtual string Name
	{
		get
		{
			return "Copy to Ce&ntral";
		}
		set
		{
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool Invoke(object args)
	{
		// The command argument is taken as the report path through ToString.
		string strReport = args.ToString();

		bool returnValue;
		try
		{
			if (!this.m_parent.IsBatchReportFolder() &&
			    !strReport.Contains(".BATCHREPORT"))
			{
				this.CopyToCentral(strReport);
			}
			else
			{
				MessageBox.Show("Copy to central is not available for Report Selections.", "Copy to central",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		catch (DirectoryNotFoundException)
		{
			// A missing destination folder is shown to the user and still counts as handled, so
			// the method returns true. Any other exception is captured and the method returns
			// false.
			MessageBox.Show(
				"Your software is unable to copy your reports because the location selected has not been created.",
				"", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return true;
		}
		catch (Exception t)
		{
			ManagedExceptionHelper.CaptureException(t);
			GC.KeepAlive(this);
			returnValue = false;
			return returnValue;
		}

		return true;
	}
}
