/*
 * Groups the New, Open and ToExcel button commands into one addin for the report browser, with
 * every command built around the same host.
 */
using Sage.Reporting.Engine.Integration;

internal class CReportButtonAddin : IReportBrowserAddin
{
	private IReportBrowserCommand[] m_caCommands;
	private CVallaZoReportBrowserHost m_parent;

	public CReportButtonAddin(CVallaZoReportBrowserHost parent)
	{
		this.m_parent = parent;
		// The slot order is fixed: New at 0, Open at 1, ToExcel at 2. The Commands setter ignores
		// assignment, so the array keeps this content for the addin's life.
		this.m_caCommands = new IReportBrowserCommand[3];
		CReportNewButtonCommand cReportNewButtonCommand =
			new CReportNewButtonCommand(this.m_parent);
		this.m_caCommands[0] = cReportNewButtonCommand;
		CReportOpenButtonCommand cReportOpenButtonCommand =
			new CReportOpenButtonCommand(this.m_parent);
		this.m_caCommands[1] = cReportOpenButtonCommand;
		CReportToExcelButtonCommand cReportToExcelButtonCommand =
			new CReportToExcelButtonCommand(this.m_parent);
		this.m_caCommands[2] = cReportToExcelButtonCommand;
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
			return "Toolbar Button Commands";
		}
		set
		{
		}
	}

	public virtual string Name
	{
		get
		{
			return "Toolbar Button Commands";
		}
		set
		{
		}
	}

	public virtual CVallaZoReportBrowserHost Parent => this.m_parent;
}
