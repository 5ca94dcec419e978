using System;
using System.Drawing;

namespace BelneLor.Common.Printing
{
	/// <summary>
	/// ReportColumn class describes the colmn of a report.
	/// </summary>
	public class ReportColumn
	{
		#region Private Variables
		/// <summary>
		/// Index is the position of the column in a Report Column Collection. For example index can be 0, 1 ...
		/// </summary>
		private int _iIndex;

		/// <summary>
        /// Place holder for the Name of the column (column header title, first row in a report)
		/// </summary>
		private string _strName = string.Empty;

		/// <summary>
		/// Place holder for report to whom this column belongs.
		/// </summary>
		private Report _oReport = null;

		/// <summary>
		/// Place holder for the column width. The width is expressed in inches.
		/// </summary>
		private float _sColumnWidth;

		/// <summary>
		/// Place holder for the font of the the column header
		/// </summary>
        private Font _oColumnHeaderFont = new Font("Arial", 10, FontStyle.Bold);

		/// <summary>
		/// Palce holder for brush of the column header.
		/// </summary>
		private Brush _oColumnHeaderBrush = Brushes.Black;

		/// <summary>
		/// Place holder for the detail font.
		/// </summary>
        private Font _oColumnDetailFont = new Font("Arial", 10);

		/// <summary>
		/// Palce holder for brush of the detail font.
		/// </summary>
		private Brush _oColumnDetailBrush = Brushes.Black;

		/// <summary>
		/// The text alignment of the detail columns.
		/// </summary>
		private StringAlignment _eColumnDetailAlignment;


		/// <summary>
		/// Place holder for trimming design of the detail font.
		/// </summary>
		private StringTrimming _eTrimming = StringTrimming.EllipsisWord;

		/// <summary>
		/// A boolean indicating whether the column is to be summed in the report totals.
		/// </summary>
		private bool _bReportTotals;


		/// <summary>
		/// Place holder for trimming design of the columnHeader font.
		/// </summary>
		private StringTrimming _eColumnHeaderTrimming = StringTrimming.EllipsisWord;

		/// <summary>
		/// The text alignment of the column headers.
		/// </summary>
		private StringAlignment _eColumnHeaderAlignment;

		#endregion

		/// <summary>
		/// Internal so that columns are only created through Report.AddColumn, which assigns the
		/// index.
		/// </summary>
		internal ReportColumn (int index, Report report)
		{
			_iIndex = index;
			_oReport = report;
		}
		/// <summary>
		/// A column created without a width has a width of 0. It is measured at zero width and adds
		/// nothing horizontally.
		/// </summary>
		internal ReportColumn (string name, float width, int index, Report report) :
			this (index, report)
		{
			this._sColumnWidth = width;
			this._strName = name;
		}
		
		/// <summary>
		/// Index is the position of the column in a Report Column Collection. For example index can be 0, 1 ...
		/// </summary>
		public int Index
		{
			get
			{
				return _iIndex;
			}
		}

		/// <summary>
		/// The reference to the report
		/// </summary>
		public Report Report
		{
			get
			{
				return _oReport;
			}
		}

		/// <summary>
		/// The name of the header
		/// </summary>
		public string Name
		{
			get
			{
				return _strName;
			}
			set
			{
				_strName = value;
			}
		}

		/// <summary>
		/// The text alignment of the detail columns.
		/// </summary>
		public StringAlignment ColumnDetailAlignment
		{
			get 
			{
				return this._eColumnDetailAlignment;
			}
			set 
			{
				this._eColumnDetailAlignment = value;
			}
		}

		/// <summary>
		/// A boolean indicating whether the column is to be summed in the report totals.
		/// </summary>
		public bool ReportTotals
		{
			get 
			{
				return this._bReportTotals;
			}
			set 
			{
				this._bReportTotals = value;
			}
		}

		/// <summary>
		/// The width of the column
		/// </summary>
		public float ColumnWidth 
		{
			get 
			{
				return _sColumnWidth;
			}
			set 
			{
				_sColumnWidth = value;
			}
		}
		/// <summary>
		/// Brush of the column header
		/// </summary>
		public Brush ColumnHeaderBrush 
		{
			get 
			{
				return _oColumnHeaderBrush;
			}
			set 
			{
				_oColumnHeaderBrush = value;
			}
		}

		/// <summary>
		/// Font of the columns in the table of report header
		/// </summary>
		public Font ColumnHeaderFont 
		{
			get 
			{
				return _oColumnHeaderFont;
			}
			set 
			{
				_oColumnHeaderFont = value;
			}
		}

		/// <summary>
		/// Brush of the column details
		/// </summary>
		public Brush ColumnDetailBrush 
		{
			get 
			{
				return _oColumnDetailBrush;
			}
			set 
			{
				_oColumnDetailBrush = value;
			}
		}

		/// <summary>
		/// Font of the columns in the table of the report
		/// </summary>
		public Font ColumnDetailFont 
		{
			get 
			{
				return _oColumnDetailFont;
			}
			set 
			{
				_oColumnDetailFont = value;
			}
		}

		/// <summary>
		/// Trimming of the column content (meand wether the text should fit within a text box).
		/// </summary>
		public StringTrimming ColumnDetailTrimming 
		{
			get 
			{
				return _eTrimming;
			}
			set 
			{
				_eTrimming = value;
			}
		}

		/// <summary>
		/// Trimming of the column header (meand wether the text should fit within a text box).
		/// </summary>
		public StringTrimming ColumnHeaderTrimming 
		{
			get 
			{
				return _eColumnHeaderTrimming;
			}
			set 
			{
				_eColumnHeaderTrimming = value;
			}
		}

		/// <summary>
		/// The text alignment of the column header.
		/// </summary>
		public StringAlignment ColumnHeaderAlignment
		{
			get 
			{
				return this._eColumnHeaderAlignment;
			}
			set 
			{
				this._eColumnHeaderAlignment = value;
			}
		}



	}

	/// <summary>
	/// ReportColumns describes an array for ReportColumn objects
	/// Used in a Report object
	/// </summary>
	public class ReportColumns: System.Collections.ArrayList
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public ReportColumns()
		{

		}

		/// <summary>
		/// This typed indexer hides the base ArrayList indexer; code reaching the base type
		/// directly can store other objects, which then fail the cast here.
		/// </summary>
		public new ReportColumn this[int index]
		{
			get
			{
				return (ReportColumn) base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
