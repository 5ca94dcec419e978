/*
 * Builds a report from a List control's rows and sends it to a printer or a preview. A caller sets
 * PrintOptions, the range bounds and the preview flag, either directly or through the
 * ListPrintForm shown by DisplayPrintOptions, and then calls Print. PrintPrivate chooses one of
 * four routines based on PrintOptions. Each routine resets the shared coordinator's report, adds
 * the visible columns in display order, and adds one line per chosen row holding that row's
 * visible sub-item texts. It then previews or prints the report.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BelneLor.Common.Printing;
using BelneLor.Common.Controls;

namespace BelneLor.Common.Controls
{
	public class ListPrintController
	{
		#region Fields

		/// <summary>
		/// Assigned as the report name in the constructor; callers can replace it through
		/// ReportName.
		/// </summary>
		private const string DEFAULT_REPORT_NAME = "Sage";

		/// <summary>
		/// Report, Landscape, ReportName and DisplayPrinterSettings all go through this one
		/// instance, so they share its report and PrintDocument.
		/// </summary>
		private ReportCoordinator _oCoordinator = new ReportCoordinator();
		private List _oList;
		private System.Windows.Forms.PrintDialog	_oPrintDialog = new PrintDialog();
		/// <summary>
		/// AllRows is the enum's zero value, so a new controller prints all rows until this is
		/// changed.
		/// </summary>
		private PrintOptionsEnum	_ePrintOptions;
		/// <summary>
		/// StartRange and EndRange are one-based row numbers read only by PrintRange, and they may
		/// be given in either order.
		/// </summary>
		private int	_iStartRange;
		private int _iEndRange;
		private bool _bPrintPreview;
		private bool _bDisplayPrintRangeOption;

		#endregion

		#region Constructor

		public ListPrintController(List list)
		{
			// Sets the report name at once, so the coordinator's report has a name before anything
			// is printed.
			_oList = list;

            // Report name needs to be unique; just need a default name here.
            ReportName = DEFAULT_REPORT_NAME;
		}

		#endregion

		#region Properties

		public List List
		{
			get { return _oList; }
		}

		public Report Report
		{
			get { return _oCoordinator.Report; }
		}

		public bool PrintPreview
		{
			get { return _bPrintPreview; }
			set { _bPrintPreview = value; }
		}

		public int StartRange
		{
			get { return _iStartRange; }
			set { _iStartRange = value; }
		}

		public int EndRange
		{
			get { return _iEndRange; }
			set { _iEndRange = value; }
		}

		public PrintOptionsEnum PrintOptions
		{
			get { return _ePrintOptions; }
			set { _ePrintOptions = value; }
		}

		public bool Landscape
		{
			get { return _oCoordinator.PrintDocument.DefaultPageSettings.Landscape;	}
			set { _oCoordinator.PrintDocument.DefaultPageSettings.Landscape = value; }
		}

		public string ReportName
		{
			get { return _oCoordinator.Report.ReportName; }
			set { _oCoordinator.Report.ReportName = value; }
		}

		#endregion

		#region Interface Methods

		public void DisplayPrintOptions()
		{
			// Force to all rows
			PrintOptions = PrintOptionsEnum.AllRows;

			// Passes this controller to a modal form and disposes of the form when it closes.
			using (ListPrintForm form = new ListPrintForm(this))
			{
				form.DisplayPrintRangeOption = _bDisplayPrintRangeOption;
				form.ShowDialog();
			}
		}

		public void Print()
		{
			PrintPrivate();
		}

		/// <summary>
		/// Landscape and ReportName keep their values. With both bounds at zero, PrintRange works
		/// on positions -1 to -1 and adds no lines.
		/// </summary>
		public void RestoreDefaults()
		{
			_ePrintOptions = PrintOptionsEnum.AllRows;
			_iStartRange = 0;
			_iEndRange = 0;
			_bPrintPreview = false;
		}

		#endregion

		#region Properties

		public bool IsPaged 
		{
			get 
			{
				// Returns true when no list is attached; otherwise returns the list's AllowPaging
				// value.
				bool paged = true;

				if (_oList != null) 
				{
					paged = _oList.AllowPaging;
				}
				
				return paged;
			}
		}

		#endregion

		#region Private Methods

		private void PrintPrivate()
		{
			switch (_ePrintOptions)
			{
				case PrintOptionsEnum.AllRows:
					PrintAllRows();
					break;
				case PrintOptionsEnum.Range:
					PrintRange();
					break;
				case PrintOptionsEnum.SelectedRows:
					PrintSelectedRows();
					break;
				case PrintOptionsEnum.VisibleRows:
					PrintVisibleRows();
					break;
				// A value outside the four named options prints nothing.
				default:
					break;
			}
		}

		private void PopulateColumnList()
		{
			float scaleRatio;
			// The Graphics object is only needed for its horizontal DPI, so it is disposed of
			// right away.
			using ( Graphics graphics = List.CreateGraphics() )
			{
				scaleRatio = graphics.DpiX;
			}

			SortedList sortedColumns = new SortedList();

			foreach (ListColumn oColumn in List.Columns)
			{
				if (oColumn.Visible == true)
				{
					// Keying by Order makes Values return the columns in display order; two
					// visible columns with the same Order make SortedList.Add throw
					// ArgumentException.
					sortedColumns.Add(oColumn.Order, oColumn);
				}
			}

			foreach (ListColumn oColumn in sortedColumns.Values)
			{
				// Dividing by the DPI converts the pixel width: at 96 DPI, a 192-pixel column is
				// added with width 2.
				Report.AddColumn(oColumn.Caption, oColumn.Width / scaleRatio).ColumnHeaderAlignment = ConvertCaptionAlignment(oColumn.Alignment);
			}
		}

		private void PrintAllRows()
		{
			Report.ResetReport();
			PopulateColumnList();
			// Rows come in the order of List.Items, and only sub-items marked Visible become
			// cells.
			foreach (ListItem oItem in List.Items)
			{
				ReportLine oLine = Report.AddLine();
				foreach (ListSubItem oSubItem in oItem.SubItems)
				{
					// Here we only want to add the columns that are 
					//		also visible in the grid
					if (oSubItem.Visible)
					{
						oLine.AddDataItem(oSubItem.Text).Alignment = ConvertContentAlignment(oSubItem.Alignment);
					}
				}
			}

			SendReport();
		}

		/// <summary>
		/// Keeps only the horizontal part of the alignment: the center values map to Center, the
		/// left values to Near, and every other value, including the right values, maps to Far.
		/// </summary>
		private System.Drawing.StringAlignment ConvertContentAlignment(ContentAlignment alignment)
		{
			System.Drawing.StringAlignment result;

			if ((alignment == ContentAlignment.BottomCenter) || (alignment == ContentAlignment.MiddleCenter) || (alignment == ContentAlignment.TopCenter))
			{
				result = System.Drawing.StringAlignment.Center;
			}
			else if ((alignment == ContentAlignment.BottomLeft) || (alignment == ContentAlignment.MiddleLeft) || (alignment == ContentAlignment.TopLeft))
			{
				result = System.Drawing.StringAlignment.Near;
			}
			else
			{
				result = System.Drawing.StringAlignment.Far;
			}

			return result;
		}

		/// <summary>
		/// Center maps to Center and Left to Near; any other value becomes Far.
		/// </summary>
		private System.Drawing.StringAlignment ConvertCaptionAlignment(CaptionAlignment alignment)
		{
			System.Drawing.StringAlignment result;

			if (alignment == CaptionAlignment.Center)
			{
				result = System.Drawing.StringAlignment.Center;
			}
			else if (alignment == CaptionAlignment.Left)
			{
				result = System.Drawing.StringAlignment.Near;
			}
			else
			{
				result = System.Drawing.StringAlignment.Far;
			}

			return result;
		}

		private void PrintRange()
		{
			Report.ResetReport();

			// Sorting the bounds and then subtracting one turns the row numbers into zero-based
			// positions: StartRange 5 and EndRange 2 select the items at positions 1 through 4.
			int	startIndex = Math.Min(StartRange, EndRange);
			int endIndex = Math.Max(StartRange, EndRange);

			startIndex--;
			endIndex--;

			int i = 0;

			PopulateColumnList();

			foreach (ListItem oItem in List.Items)
			{
				// Both ends are inclusive, and the loop still walks every item, because positions
				// are counted with i.
				if ((i >= startIndex) && (i <= endIndex))
				{
					ReportLine oLine = Report.AddLine();
					foreach (ListSubItem oSubItem in oItem.SubItems)
					{
						// Here we only want to add the columns that are 
						//		also visible in the grid
						if (oSubItem.Visible)
						{
							oLine.AddDataItem(oSubItem.Text).Alignment = ConvertContentAlignment(oSubItem.Alignment);
						}
					}
				}

				i++;
			}

			SendReport();
		}

		private void PrintSelectedRows()
		{
			Report.ResetReport();
			PopulateColumnList();
			// Only selected items are added, in the order SelectedItems returns them.
			foreach (ListItem oItem in List.SelectedItems)
			{
				ReportLine oLine = Report.AddLine();
				foreach (ListSubItem oSubItem in oItem.SubItems)
				{
					// Here we only want to add the columns that are 
					//		also visible in the grid
					if (oSubItem.Visible)
					{
						oLine.AddDataItem(oSubItem.Text).Alignment = ConvertContentAlignment(oSubItem.Alignment);
					}
				}
			}

			SendReport();
		}

		private void PrintVisibleRows()
		{
			Report.ResetReport();

			// Unlike PrintRange, TopItem and BottomItem are compared with zero-based positions
			// directly, without subtracting one, and both ends are inclusive.
			int	startIndex = List.TopItem;
			int endIndex = List.BottomItem;

			int i = 0;

			PopulateColumnList();

			foreach (ListItem oItem in List.Items)
			{
				if ((i >= startIndex) && (i <= endIndex))
				{
					ReportLine oLine = Report.AddLine();
					foreach (ListSubItem oSubItem in oItem.SubItems)
					{
						// Here we only want to add the columns that are 
						//		also visible in the grid
						if (oSubItem.Visible)
						{
							oLine.AddDataItem(oSubItem.Text).Alignment = ConvertContentAlignment(oSubItem.Alignment);
						}
					}
				}

				i++;
			}

			SendReport();
		}

		private void SendReport()
		{
			// The same built report goes either to the preview or straight to the printer.
			if (_bPrintPreview)
			{
                _oCoordinator.PrintPreview();
			}
			else
			{
				_oCoordinator.Print();
			}
		}

		#endregion

		#region Public Methods

		public void DisplayPrinterSettings()
		{
			// Prints on OK without rebuilding the report from the list first.
			_oPrintDialog.Document = _oCoordinator.PrintDocument;
			if (_oPrintDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				_oCoordinator.Print();
			}
		}

		public bool DisplayPrintRangeOption
		{
			// DisplayPrintOptions copies this value onto the form each time the form is shown.
			get { return _bDisplayPrintRangeOption; }
			set { _bDisplayPrintRangeOption = value; }
		}

		#endregion

		#region Enumerations

		public enum PrintOptionsEnum
		{
			AllRows,
			SelectedRows,
			VisibleRows,
			Range
		}

		#endregion
	}
}
