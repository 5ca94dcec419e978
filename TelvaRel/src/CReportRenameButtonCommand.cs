/*
 * Describes a command named EditReportDescription, shown as Rename Report, in the File context. It
 * keeps a settable Cancel flag while its other properties are constants.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Sage.Reporting.Engine.Integration;

internal class CReportRenameButtonCommand : IReportBrowserCommand, IReportBrowserCommand2
{
	protected CVallaZoReportBrowserHost m_parent;
	/// <summary>
	/// Defaults to false, and only the Cancel setter changes it.
	/// </summary>
	protected bool m_cancel;

	public CReportRenameButtonCommand(CVallaZoReportBrowserHost parent)
	{
		this.m_parent = parent;
	}

	public virtual string Name
	{
		get
		{
			return "EditReportDescription";
		}
		set
		{
		}
	}

	public virtual bool Cancel
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return this.m_cancel;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			this.m_cancel = value;
		}
	}

	public virtual ReportBrowserContext Context
	{
		get
		{
			return ReportBrowserContext.File;
		}
		set
		{
		}
	}

	public virtual string Description
	{
		get
		{
			return "Rename Report";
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
}
