using System;
using System.Windows.Forms;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine.Integration
{
	/// <summary>
	/// A program that uses the reporting engine. The engine gives it a site, through which it
	/// reaches the engine's services; the engine asks the host for the host's own services.
	/// </summary>
	public interface IReportingEngineHost
	{
		IReportingEngineSite Site { get; set; }

		object GetService(Guid identifier);
	}

	/// <summary>
	/// The engine's side of a host: its services, found by their identifiers.
	/// </summary>
	public interface IReportingEngineSite
	{
		/// <summary>
		/// The service with that identifier, or null where the engine has none.
		/// </summary>
		object GetService(Guid identifier);
	}

	/// <summary>
	/// The identifiers of the engine's services.
	/// </summary>
	public static class ServiceIdentifiers
	{
		/// <summary>
		/// <see cref="IPreviewService"/>.
		/// </summary>
		public static readonly Guid Preview = new Guid("053D67D4-D114-4C8D-ACBC-7127B241D8AE");

		/// <summary>
		/// <see cref="IExportService"/>.
		/// </summary>
		public static readonly Guid Export = new Guid("378A4096-51A2-4BAB-9DF7-0347886F12BB");

		/// <summary>
		/// <see cref="IDataSourceRegistrationService"/>.
		/// </summary>
		public static readonly Guid DataSourceRegistration = new Guid("A33EA356-8E0B-49D1-9232-CBA2CC934947");

		/// <summary>
		/// <see cref="IReportInformationService"/>.
		/// </summary>
		public static readonly Guid ReportInformation = new Guid("68E3A9D8-A859-4DBB-86D3-9ADBE1160A7E");
	}

	/// <summary>
	/// The file formats a report can be exported to, and the printer.
	/// </summary>
	public enum ExportType
	{
		Xml,
		Csv,
		Excel,
		Pdf,
		/// <summary>
		/// The printer the report's paper layout names, else the default printer; no file is
		/// written.
		/// </summary>
		Printer
	}

	/// <summary>
	/// What the engine knows about a report file without running it.
	/// </summary>
	public interface IReportInformation
	{
		/// <summary>
		/// The named value: Fixed, NonEditable, LastRunDate and AppSpecificData come from the
		/// file's header, Name from the report, anything else from the report's attributes; null
		/// where the report has none of that name.
		/// </summary>
		object GetAttribute(string name);
	}

	public interface IReportInformationService
	{
		IReportInformation GetInformation(string path);
	}

	/// <summary>
	/// The data sources reports can read from, by name (see Sage.Query.Engine.DataSourceRegistry).
	/// </summary>
	public interface IDataSourceRegistrationService
	{
		string[] RegisteredNames { get; }

		/// <summary>
		/// Registers a data provider type (assembly-qualified, or found in the assembly at the
		/// code base) under a name, with its configuration.
		/// </summary>
		void Register(string name, string typeName, string codeBase, object configuration);

		void Unregister(string name);
	}

	/// <summary>
	/// Runs a report and writes what it renders to a file; where the run fails there is no file.
	/// </summary>
	public interface IExportService
	{
		void Export(IReport report, ExportType type, string outputPath);
	}

	/// <summary>
	/// Runs a report and shows what it renders in a window.
	/// </summary>
	public interface IPreviewService
	{
		void Preview(IWin32Window owner, IReport report, string title);
	}
}
