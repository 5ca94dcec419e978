using System;

namespace BelneLor.Common.Printing
{
	/// <summary>
	/// Report Line class describe a report line
	/// </summary>
	public class ReportLine
	{
		/// <summary>
		/// Place holder for ReportLines index.
		/// </summary>
		private int _iIndex;

		/// <summary>
		/// Place holder for Report instance.
		/// </summary>
		private Report _oReport;

		/// <summary>
		/// Place holder for DataItems of the ReportLine
		/// </summary>
		private DataItems _oDataItems = new DataItems();


		internal ReportLine(int index, Report report)
		{
			_iIndex = index;
			_oReport = report;
		}

		/// <summary>
		/// Index of the DataItem in a DataItems collction
		/// </summary>
		public int Index
		{
			get
			{
				return _iIndex;
			}
		}

		/// <summary>
		/// Report this Line is a part of
		/// </summary>
		public Report Report
		{
			get
			{
				return _oReport;
			}
		}

		/// <summary>
		/// DataItems of this ReportLine
		/// </summary>
		public DataItems DataItems
		{
			get
			{
				return this._oDataItems;
			}
		}

		/// <summary>
		/// Adds a dataitem to the ReportLine
		/// </summary>
		/// <returns>The added DataItem</returns>
		/// <exception cref="System.ApplicationException">Thrown if there are more DataItems than columns in a report.</exception>
		public DataItem AddDataItem(string data)
		{
			// Items map to columns by position. Columns must be added before lines are filled, and
			// each line can hold at most one item per column.
			if (this.DataItems.Count >= this.Report.Columns.Count)
			{
				throw new ApplicationException("Number of data items exceeds the number of columns");
			}
            
			// The new item is bound to the column at the same position, so formatting falls back
			// to that column.
			DataItem oDataItem = new  DataItem (data, this, this.Report.Columns[this.DataItems.Count]);
			this.DataItems.Add(oDataItem);

			return oDataItem;
		}

		/// <summary>
		/// Adds a dataitem to the ReportLine
		/// </summary>
		/// <returns>The added DataItem</returns>
		/// <exception cref="System.ApplicationException">Thrown if there are more DataItems than columns in a report.</exception>
		public DataItem AddDataItem()
		{
			// An empty string still takes up a column slot, so later items keep their positions.
			return AddDataItem(string.Empty);
		}
	}

	/// <summary>
	/// ReportLines describes an array for ReportLine objects
	/// </summary>
	public class ReportLines: System.Collections.ArrayList
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public ReportLines()
		{

		}

		public new ReportLine this[int index]
		{
			get
			{
				return (ReportLine) base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
