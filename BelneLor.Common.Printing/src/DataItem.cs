using System.Drawing;

namespace BelneLor.Common.Printing
{
    /// <summary>
    /// Summary description for DataItem.
	/// A report consist of ReportLines. A report line consist of DataItems. The number of DataItems
	/// in a ReportLine should equal to the number of ReportColumns in a report.
	/// 
	/// In this class we describe a dataItem, both the content (Data) and the formatting. For the formatting
	/// we have defines variables like Font, Alignment etc.
	/// 
	/// This way we can create alterations in the formatting at the lowest level an change these. At this level we can
	/// format a specific DataItem differently than other DataItems in the same column. This is accomplished very simple. We
	/// can just overwrite the formatting variable. If no formatting variable is defined for a DataItem then we use the
	/// formatting variables from the Report column.
	/// 
	/// For example, we have Header Font. Header Font can be defined in the Report, Reportcolumn or in a DataItem.
	/// If it is defined in all three places then the DataItem Font will be used.
	/// 
	/// A ReportLine could be regarded as a row of the report and a DataItem could be a cell of the report.
	/// There is no 2 dimensional array which could be compared with the report.
	/// 
	/// 
    /// </summary>
    public class DataItem
	{
		/// <summary>
		/// The line and column are fixed at construction; only the content and the formatting
		/// overrides can change afterwards.
		/// </summary>
		private ReportLine	_oReportLine;
		private ReportColumn _oReportColumn;
		private string		_strData;
		private Font		_oFont;
		private Brush		_oBrush;
		private StringAlignment _eAlignment;
		private bool		_bDefinesAlignment = false;
		private StringTrimming _eTrimming;
		private bool		_bDefinesTrimming = false;

		//We want the Dataitem (This class) being created by a reportline only. This is why we have an internal constructor

		internal DataItem (string data, ReportLine reportLine,ReportColumn column) 
		{
			_strData = data;
			_oReportLine = reportLine;
			_oReportColumn = column;
		}

		public ReportLine ReportLine
		{
			get
			{
				return _oReportLine;
			}
		}

        public ReportColumn ReportColumn
		{
			get
			{
				return _oReportColumn;
			}
		}
		public string Data 
		{
			get 
			{
				return _strData;
			}
			set 
			{
				_strData = value;
			}
		}

        public Brush Brush 
		{
			get 
			{
				// A null brush means no override, so the column's detail brush is used. Setting
				// the property back to null restores that fallback.
				if (_oBrush == null)
                    return ReportColumn.ColumnDetailBrush;

				return _oBrush;
			}

			set 
			{
				_oBrush = value;
			}
		}

		public Font Font 
		{
			get 
			{
				// Same fallback rule as the brush: null defers to the column's detail font.
				if (_oFont == null)
                    return ReportColumn.ColumnDetailFont;
                
				return _oFont;
			}
			set 
			{
				_oFont = value;
			}
		}

		public StringAlignment Alignment 
		{
			get 
			{
				// StringAlignment has no "unset" value, so a separate flag records whether this
				// item overrides the column. Once set, the override cannot be cleared.
				if (_bDefinesAlignment)
					return _eAlignment;

                return ReportColumn.ColumnDetailAlignment;
			}
			set 
			{
				_eAlignment = value;
				_bDefinesAlignment = true;
			}
		}

		public StringTrimming Trimming 
		{
			get 
			{
				// Trimming uses the same flag scheme as alignment; the column value applies until
				// the setter is called.
				if (_bDefinesTrimming)
					return _eTrimming;
                
				return ReportColumn.ColumnDetailTrimming;
			}
			set 
			{
				_eTrimming = value;
				_bDefinesTrimming = true;
			}
		}
	}

	/// <summary>
	/// DataItems the collection of DataItems classes.
	/// </summary>
	public class DataItems : System.Collections.ArrayList
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public DataItems()
		{

		}

		/// <summary>
		/// Indexer to the class.
		/// </summary>
		public new DataItem this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if something other than a DataItem was
				// stored through the untyped base members.
				return (DataItem) base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
