using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Reporting.Model;

namespace Sage.Reporting.Services
{
	/// <summary>
	/// The kinds of folder the reporting engine asks a data provider for.
	/// </summary>
	public enum PathType
	{
		Root,
		Reports,
		Output,
		EmployeeNotice
	}

	/// <summary>
	/// What the path is wanted for: the root of the reports, or one report (the operation
	/// argument is then the report).
	/// </summary>
	public enum PathOperation
	{
		Root,
		Report
	}

	/// <summary>
	/// Where a data provider keeps its reports, and which kinds of report it offers.
	/// </summary>
	public interface IReportConfigurationService
	{
		string GetFilePath(PathType type, PathOperation operation, object operationArgument);

		IReportTypeGroup ReportTypes { get; }

		string GetDefaultReport(ReportType type);
	}

	/// <summary>
	/// A group of report types, with groups inside it. The report types are the data provider's
	/// own descriptions of the kinds of report it offers.
	/// </summary>
	public interface IReportTypeGroup
	{
		string Name { get; }

		IList<IReportTypeGroup> SubGroups { get; }

		IList ReportTypes { get; }
	}

	/// <summary>
	/// Features of the reporting engine a data provider turns on or off.
	/// </summary>
	[Flags]
	public enum Features
	{
		None = 0,
		Insertion = 0x01,
		Update = 0x02,
		Deletion = 0x04,
		NoConfidentialFields = 0x08
	}

	public interface IFeatureConfigurationService
	{
		Features EnabledFeatures { get; }

		Features DisabledFeatures { get; }
	}

	/// <summary>
	/// Told when reports are loaded and saved; BeforeSaveReport may refuse the save.
	/// </summary>
	public interface IReportEventHandlerService
	{
		void AfterLoadReport(IReport report);

		bool BeforeSaveReport(IReport report, string filename);

		void AfterSaveReport(IReport report);
	}

	/// <summary>
	/// Which folders and files the engine's file dialogs show.
	/// </summary>
	public interface IFileExplorerConfigurationService
	{
		bool IncludeFolder(PathType[] pathTypes, PathOperation operation, string path);

		bool IncludeFile(PathType[] pathTypes, PathOperation operation, string path);
	}

	/// <summary>
	/// The path of the help file the engine's help menu opens.
	/// </summary>
	public interface IHelpFileProvider
	{
		string GetHelpFilePath();
	}

	/// <summary>
	/// Names that users read for tables and fields, and back.
	/// </summary>
	public interface IFriendlyNameProvider
	{
		string GetFriendlyTableName(string physicalTableName);

		string GetFriendlyFieldName(string physicalTableName, string physicalFieldName);

		string GetPhysicalTableName(string friendlyTableName);

		string GetPhysicalFieldName(string friendlyTableName, string friendlyFieldName);
	}

	/// <summary>
	/// Facts about a data provider that the engine shows to the user (name and value).
	/// </summary>
	public interface IInformation
	{
		Dictionary<string, string> Details { get; }
	}

	/// <summary>
	/// Lets a data provider name the tables a query of a report needs besides those it uses.
	/// </summary>
	public interface ICustomQueryProcessor
	{
		/// <summary>
		/// The tables the query needs in addition to the ones in use; null where it needs none.
		/// </summary>
		string[] GetAdditionalUsedTables(string[] tablesInUse, Sage.Query.Engine.Model.IAttributes queryAttributes);
	}

	/// <summary>
	/// The host's progress display, told about a report run as it goes.
	/// </summary>
	public interface IStatusBarService
	{
		void SetCurrentPage(int page);

		void SetPageCount(int count);

		void SetImage(System.Drawing.Image image);

		void OnBeforeExecution();

		/// <summary>
		/// The run has ended; the exception it ended with, or null where it succeeded.
		/// </summary>
		void OnExecutionComplete(Exception e);
	}
}
