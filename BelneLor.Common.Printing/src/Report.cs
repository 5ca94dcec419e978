using System;
using System.Drawing;
using System.Drawing.Printing;

namespace BelneLor.Common.Printing
{
	/// <summary>
	/// Report describes the information to be printed.
	/// This class could be regarded as table module independant.
	/// </summary>
	public class Report
	{
		//Collections
		ReportColumns _oColumns = new ReportColumns();
		/// <summary>
		/// ResetReport clears both collections, but the indices already stored in existing lines
		/// and columns are not renumbered.
		/// </summary>
		ReportLines _oReportLines = new ReportLines();

		//Header variables
		private string _strReportName;
		private Font _oHeaderFont = new Font("Arial", 12, FontStyle.Bold);
		/// <summary>
		/// Heights are in inches, because PrintDocument draws with GraphicsUnit.Inch.
		/// </summary>
		private float _sHeaderHeight = 1.0F;
		private Brush _oHeaderBrush = Brushes.Black;
		private StringAlignment _eHeaderAlignment = StringAlignment.Center;
		private StringTrimming _eHeaderTrimming = StringTrimming.EllipsisWord;
		
		//Footer variables
		private Font _oFooterFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point);
		private float _sFooterHeight = 1.0F;
		private Brush _oFooterBrush = Brushes.Black;

		//Table variables
		private float _sMinDetailRowHeight = 0.5F;
		private float _sMinColumnHeaderHeight = 0.5F;
		private float _sMaxDetailRowHeight = 1.0F;
		private float _sMaxColumnHeaderHeight = 1.0F;

		private Font _oColumnHeaderFont = new Font("Arial", 12, FontStyle.Bold);
		private Font _oColumnDetailFont = new Font("Arial", 12, FontStyle.Bold);


		//Event
		public event ReportLineEventHandler ReportLinePrinting;


		public Report()
		{
		}

		/// <summary>
		/// Add columns to the report 
		/// </summary>
		/// <param name="name">Column Header Title</param>
		/// <param name="width">Column Width</param>
		/// <returns>Return the added column</returns>
		public ReportColumn AddColumn(string name, float width)
		{
            // The index is the current count, so it matches the column's position only while
            // columns are added and never removed or reordered.
            ReportColumn oColumn = new ReportColumn(name, width, this.Columns.Count, this);
			Columns.Add(oColumn);
			return(oColumn);
		}

		/// <summary>
		/// Add columns to the report 
		/// </summary>
		/// <returns>Return the added column</returns>
		public ReportColumn AddColumn()
		{
			ReportColumn oColumn = new ReportColumn(Columns.Count, this);
			Columns.Add(oColumn);
			return oColumn;
		}

		/// <summary>
		/// Add a new row to the collection
		/// </summary>
		/// <returns>The new row</returns>
		public ReportLine AddLine()
		{
			// Lines are numbered the same way as columns: by the count at the time they are added.
			ReportLine oRow = new ReportLine(this.ReportLines.Count, this);
			this.ReportLines.Add(oRow);
			return oRow;
		}


		/// <summary>
		/// Clears the report
		/// </summary>
		public void ResetReport()
		{
			this.ReportLines.Clear();
			this.Columns.Clear();
		}

		/// <summary>
		/// Triggers the ReportLinePrinting event.
		/// </summary>
		internal void OnReportLinePrinted(ReportLine reportLine)
		{
			// The null check means that with no subscribers, printing proceeds without raising
			// anything.
			if (ReportLinePrinting != null)
			{
				ReportLinePrinting(this, new ReportLineEventArgs(reportLine));
			}
		}

		/// <summary>
		///  Columns of the report
		/// </summary>
		public ReportColumns Columns
		{
			get
			{
				return _oColumns;
			}
		}

		/// <summary>
		/// All the report lines 
		/// </summary>
		public ReportLines ReportLines
		{
			get
			{
				return _oReportLines;
			}
		}

		/// <summary>
		/// Name of the report
		/// </summary>
		public string ReportName 
		{
			get 
			{
				return _strReportName;
			}

			set
			{
				_strReportName = value;
			}
		}




		/// <summary>
		/// Font of the report title (Header).
		/// </summary>
		public Font HeaderFont 
		{
			get 
			{
				return _oHeaderFont;
			}

			set 
			{
				_oHeaderFont = value;
			}
		}

		/// <summary>
		/// Font of the column headers (In the table). 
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
		/// Font of the column details (In the table).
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
		/// Height of the report header
		/// </summary>
		public float HeaderHeight 
		{
			get 
			{
				return _sHeaderHeight;
			}

			set 
			{
				_sHeaderHeight = value;
			}
		}

		/// <summary>
		/// Color of the report title (Header).
		/// </summary>
		public Brush HeaderBrush 
		{
			get 
			{
				return _oHeaderBrush;
			}

			set 
			{
				_oHeaderBrush = value;
			}
		}

		/// <summary>
		/// Alignment of the report title (Header).
		/// </summary>
		public StringAlignment HeaderAlignment 
		{
			get 
			{
				return _eHeaderAlignment;
			}

			set 
			{
				_eHeaderAlignment = value;
			}
		}

		/// <summary>
		/// Trimming of the report title (Header)
		/// </summary>
		public StringTrimming HeaderTrimming 
		{
			get 
			{
				return _eHeaderTrimming;
			}

			set 
			{
				_eHeaderTrimming = value;
			}
		}




		/// <summary>
		/// Report footer Font
		/// </summary>
		public Font FooterFont 
		{
			get 
			{
				return _oFooterFont;
			}

			set 
			{
				_oFooterFont = value;
			}
		}

		/// <summary>
		/// Report footer color
		/// </summary>
		public Brush FooterBrush 
		{
			get 
			{
				return _oFooterBrush;
			}

			set 
			{
				_oFooterBrush = value;
			}
		}

		/// <summary>
		/// Frooter height
		/// </summary>
		public float FooterHeight 
		{
			get 
			{
				return _sFooterHeight;
			}

			set 
			{
				_sFooterHeight = value;
			}
		}



		/// <summary>
		/// Minimum height of the report detail row(s) (In the table only).
		/// </summary>
		public float MinDetailRowHeight 
		{
			get 
			{
				return _sMinDetailRowHeight;
			}

			set 
			{
				_sMinDetailRowHeight = value;
			}
		}

		/// <summary>
		/// Maximum height of the report detail row(s) (In the table only).
		/// </summary>
		public float MaxDetailRowHeight 
		{
			get 
			{
				return _sMaxDetailRowHeight;
			}

			set 
			{
				_sMaxDetailRowHeight = value;
			}
		}
		
		/// <summary>
		/// Minimum height of the column headers (In the table only).
		/// </summary>
		public float MinColumnHeaderHeight 
		{
			get 
			{
				return _sMinColumnHeaderHeight;
			}

			set 
			{
				_sMinColumnHeaderHeight = value;
			}
		}

		/// <summary>
		/// Maximum height of the column headers (In the talbe only).
		/// </summary>
		public float MaxColumnHeaderHeight 
		{
			get 
			{
				return _sMaxColumnHeaderHeight;
			}

			set 
			{
				_sMaxColumnHeaderHeight = value;
			}
		}
	}
}
