/*
 * Describes the New toolbar button for the File context, with a Cancel flag that callers can set
 * and read. All other properties return constants and ignore assignment.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Sage.Reporting.Engine.Integration;

internal class CReportNewButtonCommand : IReportBrowserCommand, IReportBrowserCommand2
{
	protected CVallaZoReportBrowserHost m_parent;
	/// <summary>
	/// Holds the Cancel value. It starts false, since the constructor leaves it at its default.
	/// </summary>
	protected bool m_cancel;

	public CReportNewButtonCommand(CVallaZoReportBrowserHost parent)
	{
		m_parent = parent;
	}

	public virtual string Name
	{
		get
		{
			return "New";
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
			return m_cancel;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			m_cancel = value;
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
			return "New Report";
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
