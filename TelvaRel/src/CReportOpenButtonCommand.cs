/*
 * Describes the Open toolbar button with a File context, a fixed name, description and index, and
 * a stored Cancel flag. Every other setter ignores its value.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Sage.Reporting.Engine.Integration;

internal class CReportOpenButtonCommand : IReportBrowserCommand, IReportBrowserCommand2
{
	protected CVallaZoReportBrowserHost m_parent;
	/// <summary>
	/// Starts false and changes only through the Cancel setter.
	/// </summary>
	protected bool m_cancel;

	public CReportOpenButtonCommand(CVallaZoReportBrowserHost parent)
	{
		this.m_parent = parent;
	}

	public virtual string Name
	{
		get
		{
			return "Open";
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
