using System.Collections.Generic;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Reporting.Model
{
	/// <summary>
	/// A report definition: the data it reads, the criteria it asks for and its pages.
	/// Its children are its pages.
	/// </summary>
	public interface IReport : IElement
	{
		/// <summary>
		/// The attributes the report's query runs with.
		/// </summary>
		IAttributes QueryAttributes { get; }

		ICriteria Criteria { get; }

		IList<IPage> Pages { get; }

		/// <summary>
		/// The name the report's data source is registered under.
		/// </summary>
		string DataProvider { get; set; }

		/// <summary>
		/// The data provider of the report's data source, or null where none is registered under
		/// that name.
		/// </summary>
		IDataProvider DataProviderInstance { get; }

		/// <summary>
		/// The tables the report reads, as the data source names them (joins included).
		/// </summary>
		string DataObject { get; set; }

		/// <summary>
		/// Values kept with the report by name (the report's name, description and kind, extended
		/// printer settings and the like).
		/// </summary>
		IDictionary<string, object> Attributes { get; }

		/// <summary>
		/// The file of the report the report's layout comes from; null for none.
		/// </summary>
		string Template { get; set; }

		/// <summary>
		/// Words the report can be found by.
		/// </summary>
		string Tags { get; set; }

		ReportFlags Flags { get; set; }

		IPaperLayout PaperLayout { get; }
	}

	/// <summary>
	/// How a report file may be used.
	/// </summary>
	[System.Flags]
	public enum ReportFlags
	{
		None = 0,
		/// <summary>
		/// The report is read-only.
		/// </summary>
		Fixed = 0x01,
		/// <summary>
		/// The report cannot be opened in design mode.
		/// </summary>
		NonEditable = 0x02,
		/// <summary>
		/// The report is saved without its printer settings.
		/// </summary>
		RemovePrinterSettings = 0x04,
		/// <summary>
		/// The report cannot be added to the favourites.
		/// </summary>
		NotInFavourites = 0x08,
		/// <summary>
		/// The application's data in the report's header is reset when the report is saved
		/// under another name.
		/// </summary>
		ResetAppSpecificDataOnSaveAs = 0x10
	}

	/// <summary>
	/// The paper a report prints on and the printer it prints with.
	/// </summary>
	public interface IPaperLayout
	{
		IPrinterSettings PrinterSettings { get; }

		IPaperSize PaperSize { get; }

		IPaperSource PaperSource { get; }
	}

	public interface IPrinterSettings
	{
		string PrinterName { get; set; }
	}

	/// <summary>
	/// A paper size as the printer names it; width and height in hundredths of an inch, and the
	/// printer's own number for it.
	/// </summary>
	public interface IPaperSize
	{
		string PaperName { get; set; }

		int Width { get; set; }

		int Height { get; set; }

		int RawKind { get; set; }
	}

	/// <summary>
	/// The tray the printer takes the paper from.
	/// </summary>
	public interface IPaperSource
	{
		string SourceName { get; set; }

		int RawKind { get; set; }
	}

	/// <summary>
	/// A page layout of a report; its children are its sections. Margins are in hundredths of
	/// an inch.
	/// </summary>
	public interface IPage : IElement
	{
		IList<ISection> Sections { get; }

		float TopMargin { get; set; }

		float BottomMargin { get; set; }

		float LeftMargin { get; set; }

		float RightMargin { get; set; }
	}

	/// <summary>
	/// A page that moves what it prints by the printer's offsets.
	/// </summary>
	public interface IPrinterOffsetPage : IPage
	{
		float PrinterOffsetX { get; set; }

		float PrinterOffsetY { get; set; }
	}

	/// <summary>
	/// A band of a page (page header, group header, detail, group footer, page footer); its
	/// children are its elements.
	/// </summary>
	public interface ISection : IElement
	{
		IList<IReportElement> Elements { get; }

		/// <summary>
		/// For a group header, the expression whose value starts a new group when it changes.
		/// </summary>
		string GroupExpression { get; set; }
	}

	/// <summary>
	/// Something placed on a section.
	/// </summary>
	public interface IReportElement : IElement
	{
	}


	/// <summary>
	/// What kind of document a report file holds.
	/// </summary>
	public enum ReportType
	{
		Report,
		Layout,
		Letter,
		Label,
		Template,
		DataForm,
		ReportData
	}
}
