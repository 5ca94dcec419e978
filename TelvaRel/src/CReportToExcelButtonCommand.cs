/*
 * Describes the ReportToExcel toolbar button for the File context. Its properties are constants
 * whose setters ignore input, and its Cancel flag is kept in a field.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sage.Reporting.Engine.Integration;

internal class CReportToExcelButtonCommand : IReportBrowserCommand, IReportBrowserCommand2
{
	protected CVallaZoReportBrowserHost m_parent;
	/// <summary>
	/// Defaults to false and changes only through the Cancel setter.
	/// </summary>
	protected bool m_cancel;

	public CReportToExcelButtonCommand(CVallaZoReportBrowserHost parent)
	{
		this.m_parent = parent;
	}

	public virtual string Name
	{
		get
		{
			return "ReportToExcel";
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
			return "Open Report";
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
