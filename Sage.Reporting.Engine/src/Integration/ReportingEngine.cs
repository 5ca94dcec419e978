/*
 * The engine gives each host its own site, and that site serves every engine service the host can
 * look up. Export and preview each build an ExecutionEngine for the report, choose a renderer and
 * run it through Execute. Execute tells the host, where it is a status bar service, when the run
 * starts, its page count and how it ended. Export deletes its output file when the run throws,
 * except when printing.
 */
using System;
using System.Windows.Forms;
using Sage.Query.Engine;
using Sage.Reporting.Engine.Execution.Render;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;
using Sage.Reporting.Services;

namespace Sage.Reporting.Engine.Integration
{
	/// <summary>
	/// The reporting engine as a program hosts it: each host gets a site of its own.
	/// </summary>
	public class ReportingEngine
	{
		public IReportingEngineSite CreateInstance(IReportingEngineHost host)
		{
			if (host == null)
			{
				throw new ArgumentNullException("host");
			}
			return new ReportingEngineSite(host);
		}
	}

	/// <summary>
	/// The services of the engine for one host. A run tells the host, where it is an
	/// <see cref="IStatusBarService"/>, when it starts, how many pages it made (none where it read
	/// no rows, else one) and how it ended.
	/// </summary>
	internal class ReportingEngineSite : IReportingEngineSite, IReportInformationService, IDataSourceRegistrationService, IExportService, IPreviewService
	{
		private readonly IReportingEngineHost _host;

		public ReportingEngineSite(IReportingEngineHost host)
		{
			_host = host;
		}

		public object GetService(Guid identifier)
		{
			// The site implements all four services, so each known identifier maps to this same
			// object, and the caller casts it to the interface it asked for.
			if (identifier == ServiceIdentifiers.ReportInformation
				|| identifier == ServiceIdentifiers.DataSourceRegistration
				|| identifier == ServiceIdentifiers.Export
				|| identifier == ServiceIdentifiers.Preview)
			{
				return this;
			}
			return null;
		}

		#region IReportInformationService

		public IReportInformation GetInformation(string path)
		{
			IReportFile file = ReportFileIOFactory.CreateReportFile(path, null);
			// The file is read twice: once for the header's flags, last run date and application
			// data, and once for the report that attribute lookups fall back to.
			return new ReportInformation(ReportFile.LoadFileHeader(file), ReportFile.LoadFile(file));
		}

		#endregion

		#region IDataSourceRegistrationService

		public string[] RegisteredNames
		{
			get { return DataSourceRegistry.Current.RegisteredNames; }
		}

		public void Register(string name, string typeName, string codeBase, object configuration)
		{
			DataSourceRegistry.Current.Add(name, typeName, codeBase, configuration);
		}

		public void Unregister(string name)
		{
			DataSourceRegistry.Current.Remove(name);
		}

		#endregion

		#region IExportService

		public void Export(IReport report, ExportType type, string outputPath)
		{
			// Building the engine parses every expression, so a report with a bad expression
			// throws here, before a renderer exists and outside the delete-on-failure catch below.
			ExecutionEngine engine = new ExecutionEngine(report);
			IRenderer renderer;
			switch (type)
			{
				case ExportType.Xml:
					renderer = new XMLRenderer(engine, outputPath);
					break;
				case ExportType.Csv:
					renderer = new CSVRenderer(engine, outputPath);
					break;
				case ExportType.Excel:
					renderer = new ExcelRenderer(engine, outputPath);
					break;
				case ExportType.Pdf:
					renderer = new PdfRenderer(engine, outputPath);
					break;
				case ExportType.Printer:
					// A null or empty printer name here makes PrinterRenderer print on the default
					// printer.
					renderer = new PrinterRenderer(engine, report.PaperLayout.PrinterSettings.PrinterName);
					break;
				default:
					throw new ArgumentOutOfRangeException("type");
			}

			try
			{
				Execute(engine, renderer);
			}
			catch
			{
				// A run that failed leaves no output behind.
				if (type != ExportType.Printer && System.IO.File.Exists(outputPath))
				{
					// Printing writes no file at outputPath, so only file exports are removed; the
					// exception is then rethrown unchanged.
					System.IO.File.Delete(outputPath);
				}
				throw;
			}
		}

		#endregion

		#region IPreviewService

		public void Preview(IWin32Window owner, IReport report, string title)
		{
			ExecutionEngine engine = new ExecutionEngine(report);
			PreviewRenderer renderer = new PreviewRenderer();
			// The run finishes before the window opens, so a failed run shows no window.
			Execute(engine, renderer);

			using (PreviewForm form = new PreviewForm(string.IsNullOrEmpty(title) ? report.Name : title, renderer.Lines))
			{
				form.ShowDialog(owner);
			}
		}

		#endregion

		private void Execute(ExecutionEngine engine, IRenderer renderer)
		{
			IStatusBarService status = _host as IStatusBarService;
			if (status != null)
			{
				status.OnBeforeExecution();
			}

			Exception error = null;
			try
			{
				engine.ExecuteReport(renderer);
				if (status != null)
				{
					status.SetPageCount(engine.RowCount > 0 ? 1 : 0);
					if (engine.RowCount > 0)
					{
						status.SetCurrentPage(1);
					}
				}
			}
			catch (Exception e)
			{
				// The error is kept so that the finally block can pass it to OnExecutionComplete;
				// it stays null on success.
				error = e;
				throw;
			}
			finally
			{
				if (status != null)
				{
					status.OnExecutionComplete(error);
				}
			}
		}

		private class ReportInformation : IReportInformation
		{
			private readonly ReportHeader _header;
			private readonly IReport _report;

			public ReportInformation(ReportHeader header, IReport report)
			{
				_header = header;
				_report = report;
			}

			public object GetAttribute(string name)
			{
				switch (name)
				{
					case "Fixed":
						return (_header.Flags & ReportFlags.Fixed) != 0;
					case "NonEditable":
						return (_header.Flags & ReportFlags.NonEditable) != 0;
					case "LastRunDate":
						return _header.LastRunDate;
					case "AppSpecificData":
						return _header.AppSpecificData;
				}

				object value;
				// Header names are matched first. A report attribute stored under "Name" takes
				// precedence over the report's own name.
				if (_report.Attributes.TryGetValue(name, out value))
				{
					return value;
				}
				return (name == "Name") ? _report.Name : null;
			}
		}
	}
}
