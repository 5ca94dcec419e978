/*
 * Supplies the separator entry at the end of the copy addin's command list: a fixed name and
 * description, no image, index 100, and an Invoke that does nothing.
 */
using System;
using System.Runtime.InteropServices;
using Sage.Reporting.Engine.Integration;
using Sage.Reporting.Model;

internal class CReportSeparatorCommand : IReportBrowserCommand
{
	public CReportSeparatorCommand()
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
			return "Separator";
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
			return 100;
		}
		set
		{
		}
	}

	public virtual string Name
	{
		get
		{
			return "Separator";
		}
		set
		{
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool Invoke(object args)
	{
		// Choosing the separator has no effect and always reports success.
		return true;
	}
}
