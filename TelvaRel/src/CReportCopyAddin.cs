/*
 * Bundles the copy-to-local, copy-to-company and copy-to-central commands, followed by a
 * separator, into one addin whose copy commands share the host passed in.
 */
using Sage.Reporting.Engine.Integration;

internal class CReportCopyAddin : IReportBrowserAddin
{
	private IReportBrowserCommand[] m_caCommands;
	private CVallaZoReportBrowserHost m_parent;

	public CReportCopyAddin(CVallaZoReportBrowserHost parent)
	{
		this.m_parent = parent;
		// There are four slots: Local, Company, Central, then a separator that takes no host. The
		// no-op setters on Commands, Description and Name keep these values fixed.
		this.m_caCommands = new IReportBrowserCommand[4];
		CReportCopyLocalCommand cReportCopyLocalCommand =
			new CReportCopyLocalCommand(this.m_parent);
		this.m_caCommands[0] = cReportCopyLocalCommand;
		CReportCopyCompanyCommand cReportCopyCompanyCommand =
			new CReportCopyCompanyCommand(this.m_parent);
		this.m_caCommands[1] = cReportCopyCompanyCommand;
		CReportCopyCentralCommand cReportCopyCentralCommand =
			new CReportCopyCentralCommand(this.m_parent);
		this.m_caCommands[2] = cReportCopyCentralCommand;
		CReportSeparatorCommand cReportSeparatorCommand =
			new CReportSeparatorCommand();
		this.m_caCommands[3] = cReportSeparatorCommand;
	}

	public virtual IReportBrowserCommand[] Commands
	{
		get
		{
			return this.m_caCommands;
		}
		set
		{
		}
	}

	public virtual string Description
	{
		get
		{
			return "Copy File Commands";
		}
		set
		{
		}
	}

	public virtual string Name
	{
		get
		{
			return "Copy File Commands";
		}
		set
		{
		}
	}

	public virtual CVallaZoReportBrowserHost Parent => this.m_parent;
}
