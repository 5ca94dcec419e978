using System;
using System.Drawing;
using System.Drawing.Printing;

namespace BelneLor.Common.Printing
{
    /// <summary>
    /// Summary description for PrintDocument.
    /// </summary>
    public class PrintDocument : System.Drawing.Printing.PrintDocument 
	{
		private int _iPageNumber;
		private int _iCurrentRow;
		private Report _oReport;
		private int _iLastPrintedColumn;
		private int _iFirstPrintedColumn;
		/// <summary>
		/// The pagination state below is reset in OnBeginPrint, so a document can be printed or
		/// previewed more than once.
		/// </summary>
		private System.Collections.ArrayList _oHorizontalPages = new System.Collections.ArrayList();
		/// <summary>
		/// Report
		/// </summary>
		/// <param name="report">Report to be displayed.</param>
		public PrintDocument(Report report)
		{
			_oReport = report;
		}

		//To avoid showing at the generated documentation
		internal Report Report
		{
			get
			{
				return _oReport;
			}
			set
			{
				_oReport = value;
			}
		}
		protected override void OnBeginPrint(PrintEventArgs e)
		{
			// Print preview and a real print each run a full BeginPrint/PrintPage cycle. Without
			// this reset, a second run would continue from the previous run's row and column.
			_iPageNumber = 0;
			_iCurrentRow = 0;
			_iLastPrintedColumn = 0;
			_iFirstPrintedColumn = 0;

			base.OnBeginPrint(e);
		}

		protected override void OnEndPrint(PrintEventArgs e)
		{
			base.OnEndPrint(e);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			_iPageNumber++;
			Graphics g = e.Graphics;
			// Works in inches, matching column widths and report heights. MarginBounds arrives in
			// hundredths of an inch, hence the division by 100 below; for example, a margin left
			// of 100 gives 1.0 inch.
			g.PageUnit = GraphicsUnit.Inch;
			g.ScaleTransform(1.0f, 1.0f);

			float		sLeft = e.MarginBounds.Left/100.0F;
			float		sTop = e.MarginBounds.Top/100.0F;
			float		sWidth = e.MarginBounds.Width/100.0F;
			float		sHeight = e.MarginBounds.Height/100.0F;
			float		sY = sTop;
			float		sHelp = 0;

			RectangleF rectLocation = new RectangleF(sLeft, sTop, sWidth, sHeight);
				            
			//print layout settings
			rectLocation.Height = this.Report.HeaderHeight;
			sHelp = this.PrintPageHeader (rectLocation, e, false);

			sY += sHelp;

			sY += this.PrintColumnHeaders (sLeft, sY, this.Report.MinColumnHeaderHeight, this.Report.MinColumnHeaderHeight,
				sWidth, e, false);

			// Builds a fresh rectangle for the footer, anchored to the bottom margin. Its top
			// edge, rectLocation.Y, is also the limit that detail rows must stay above.
			rectLocation = new RectangleF(sLeft, sTop, sWidth, sHeight);
			rectLocation.Height = this.Report.FooterHeight;
			rectLocation.Y = sTop + sHeight - rectLocation.Height;
			this.PrintPageFooter (rectLocation, e, false);

			e.HasMorePages = false;
			// Each row is first measured (sizeOnly true), which also raises ReportLinePrinting,
			// and then drawn only if it ends above the footer. The event therefore fires once per
			// measuring pass, so a row that does not fit fires it again on the next page.
			for (int iCounter=_iCurrentRow;iCounter < this.Report.ReportLines.Count;iCounter++)
			{
				float sRowHeight = this.PrintDetailRow (sLeft, sY, this.Report.MinDetailRowHeight, this.Report.MaxDetailRowHeight,
					sWidth, e, this.Report.ReportLines[iCounter], true);

				// A row that would reach the footer ends the page, unless it is the first row on the
				// page. _iCurrentRow only advances once all columns have been printed; otherwise the
				// same rows are printed again with the next horizontal slice of columns.
				if (sY + sRowHeight < rectLocation.Y || iCounter == _iCurrentRow)
				{
					sY += this.PrintDetailRow (sLeft, sY, this.Report.MinDetailRowHeight, this.Report.MaxDetailRowHeight,
						sWidth, e, this.Report.ReportLines[iCounter], false);
				}
				else
				{
					//page ended; there a more lins to print (continue next page)
					if (this._iLastPrintedColumn == this.Report.Columns.Count)
					{
						this._iLastPrintedColumn = 0;
						this._iFirstPrintedColumn = 0;
						this._iCurrentRow = iCounter;
					}

					e.HasMorePages = true;
					break;
				}

				// Columns remain beyond this page's slice, so another page is needed even if every
				// row fitted.
				if (this._iLastPrintedColumn < this.Report.Columns.Count)
				{
					e.HasMorePages = true;
				}

			}
			base.OnPrintPage(e);
		}

		protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
		{
			base.OnQueryPageSettings (e);
		}

		private float PrintPageHeader (RectangleF bounds, PrintPageEventArgs e, bool sizeOnly) 
		{
			Graphics graphics = e.Graphics;
			System.String		strText = this.Report.ReportName;
			RectangleF rectLocation = new RectangleF (bounds.X, bounds.Y,bounds.Width, bounds.Height);
			
            StringFormat oStringFormat = 
            	new StringFormat(StringFormatFlags.LineLimit);

			oStringFormat.Trimming = this.Report.HeaderTrimming;
			oStringFormat.Alignment = this.Report.HeaderAlignment;

			int charactersFitted = 0;
			int linesFitted = 0;
			// The measurement is clamped to bounds.Height, so the title never takes more than
			// HeaderHeight, even when the text wraps further.
			float sHeight = (graphics.MeasureString(strText, this.Report.HeaderFont,
				rectLocation.Size, oStringFormat,
				out charactersFitted, out linesFitted)).Height;

			if (!sizeOnly)
			{
				graphics.DrawString (strText, this.Report.HeaderFont, this.Report.HeaderBrush, rectLocation, oStringFormat);
			}
			return System.Math.Min (bounds.Height, sHeight);
		}

		/// <summary>
		/// Measures the tallest header across the columns that fit in the width, clamped between
		/// minHeight and maxHeight. When not sizeOnly, it draws headers starting at
		/// _iLastPrintedColumn and advances that counter, which defines the column slice used for
		/// the detail rows on this page.
		/// </summary>
		private float PrintColumnHeaders (float x, float y, 
			float minHeight, float maxHeight,
			float width, System.Drawing.Printing.PrintPageEventArgs e, bool sizeOnly)
		{
			Graphics graphics = e.Graphics;
			System.String		strText;
			RectangleF rectLocation = new RectangleF (x, y,width, maxHeight);

			float sHeight = 0;

			Font fun;


			StringFormat oStringFormat = 
				new StringFormat(StringFormatFlags.LineLimit);

			//calculate the height of the column headers

			foreach (ReportColumn oReportColumn in this.Report.Columns)
			{
				oStringFormat.Alignment = oReportColumn.ColumnHeaderAlignment;
                fun =  this.Report.ColumnHeaderFont ;
				oStringFormat.Trimming = oReportColumn.ColumnHeaderTrimming;
                strText = oReportColumn.Name;

				rectLocation.Width = oReportColumn.ColumnWidth;

				// Measuring always starts from column 0, not from the current slice, so the header
				// height is the same on every horizontal page.
				if (rectLocation.X - x >= width)
				{
					//The width of the columns combined are greater than the page width. We skip those columns in this
					//iteration.
					break;
				}

				// The last partly visible column is measured in the remaining width only. For
				// example, with a 6 inch page and columns of 4 and 3 inches, the second column is
				// measured at 2 inches.
				if (rectLocation.X + rectLocation.Width - x > width)
				{
					rectLocation.Width = width - (rectLocation.X - x);
				}

				int charactersFitted = 0;
                int linesFitted = 0;
                sHeight = (System.Math.Max
					(graphics.MeasureString(strText, fun,
                       rectLocation.Size,
                                oStringFormat,
                                out charactersFitted,
                                out linesFitted).Height,sHeight));


				rectLocation.X += rectLocation.Width;
			}

			rectLocation.X = x;
			rectLocation.Height = System.Math.Max (System.Math.Min (sHeight, maxHeight), minHeight);

			if (!sizeOnly)
			{
				int oCounter;
                int iColumnCount = this.Report.Columns.Count;

				//we start at the last printed column
				int oCounterStart = this._iLastPrintedColumn;
				this._iFirstPrintedColumn = this._iLastPrintedColumn;

				for ( oCounter = oCounterStart; oCounter < iColumnCount; oCounter++ ) 
				{
                    ReportColumn oReportColumn = this.Report.Columns[oCounter];

					oStringFormat.Alignment = oReportColumn.ColumnHeaderAlignment;
                    fun =  this.Report.ColumnHeaderFont;
                    oStringFormat.Trimming =  oReportColumn.ColumnHeaderTrimming;

					strText = oReportColumn.Name;
                    Brush oBrush = oReportColumn.ColumnHeaderBrush;
                    rectLocation.Width = oReportColumn.ColumnWidth;
                    
                    
                        //I test if the X position of the next table header cell + the width of the first cell are beyond
                        //the width of the page. If the check is positive then we don't print this header.
                    if ( rectLocation.X - x >= width )
                    {	
                        break;
                    }
                    //If I'm ready the content will be beyond the width of page then I cut off the content.
                    if ( rectLocation.X + rectLocation.Width - x > width && oCounter > oCounterStart)
                    {	
                        break;
                    }
                    graphics.DrawString(strText, fun, oBrush, rectLocation, oStringFormat);
                    
                    // This counter is shared state: PrintDetailRow draws columns from
                    // _iFirstPrintedColumn up to this value minus one.
                    this._iLastPrintedColumn++;

                    rectLocation.X += rectLocation.Width;
				}

				rectLocation.X = x;
				rectLocation.Y = y;
				// The returned height is the raw measured height, not the clamped one computed
				// above, so the vertical advance can differ from the min/max limits.
				rectLocation.Height = sHeight;
				rectLocation.Width = width;
			}
			return rectLocation.Height;
		}

		private float PrintPageFooter (RectangleF bounds, PrintPageEventArgs e, bool sizeOnly) 
		{
			Graphics graphics = e.Graphics;
			// The page number counts every physical page, including pages that only carry further
			// columns of the same rows.
			System.String		strText = "Page " + this._iPageNumber;
			RectangleF rectLocation = new RectangleF (bounds.X, bounds.Y,bounds.Width, bounds.Height);

			StringFormat oStringFormat = 
                new StringFormat(StringFormatFlags.LineLimit);

			oStringFormat.Alignment = StringAlignment.Center;

            
			if (!sizeOnly)
			{
				graphics.DrawString (strText, this.Report.FooterFont, this.Report.FooterBrush, rectLocation, oStringFormat);
			}
			// The footer always reports its full configured height, whatever the text needs.
			return bounds.Height;
		}

		private float PrintDetailRow (float x, float y, 
			float minHeight, float maxHeight, 
			float width, System.Drawing.Printing.PrintPageEventArgs e, ReportLine row, bool sizeOnly)
		{
			// The event fires only during the measuring call, so it is raised before the line is
			// drawn and each handler sees the line once per measuring pass.
			if (sizeOnly)
			{
				this.Report.OnReportLinePrinted(row);
			}

			Graphics graphics = e.Graphics;
			System.String		strText;
			RectangleF rectLocation = new RectangleF (x, y,width, maxHeight);
			Font oFont;
			float sHeight = 0;

			StringFormat oStringFormat = 
                new StringFormat(StringFormatFlags.LineLimit);

			//calculate the height of the detail row

			// Every column is measured at its own width, as the slice that draws it does, so a row
			// has the same height on every horizontal page and all slices break at the same rows.
			foreach (ReportColumn oReportColumn in this.Report.Columns)
			{
				// Requires one DataItem per column; a line with fewer items throws
				// ArgumentOutOfRangeException here.
				DataItem oDataItem = row.DataItems[oReportColumn.Index];

				oStringFormat.Alignment = oDataItem.Alignment;
            	// Measuring and drawing use the report-wide detail font, not DataItem.Font, so
            	// per-item and per-column fonts have no effect on output.
            	oFont =  this.Report.ColumnDetailFont ;
				strText = oDataItem.Data;
                oStringFormat.Trimming = oDataItem.Trimming;
                rectLocation.Width = oReportColumn.ColumnWidth;

				int charactersFitted = 0;
				int linesFitted = 0;
				sHeight = (System.Math.Max (graphics.MeasureString (strText,oFont,
					rectLocation.Size, oStringFormat,
					out charactersFitted, out linesFitted).Height,sHeight));
			}

			rectLocation.X = x;
			rectLocation.Height = System.Math.Max (System.Math.Min (sHeight, maxHeight), minHeight);
		
			if (!sizeOnly)
			{
				// Draws only the column slice chosen by PrintColumnHeaders for this page.
				for (int oCounter=_iFirstPrintedColumn; oCounter <= _iLastPrintedColumn - 1; oCounter ++ ) 
				{
                    ReportColumn oReportColumn = this.Report.Columns[oCounter];
                    DataItem oDataItem = row.DataItems[oCounter];
					oStringFormat.Alignment = oDataItem.Alignment;
                    oFont = this.Report.ColumnDetailFont;
					oStringFormat.Trimming = oDataItem.Trimming;

					Brush oBrush = oDataItem.Brush;
					
					strText = oDataItem.Data;
					rectLocation.Width = oReportColumn.ColumnWidth;

					//I test if the X position of the next table cell + the width of the first cell are beyond
					//the width of the page. If the check is positive then we don't print this column.
					if ( rectLocation.X - x >= width )
					{	
						break;
					}

					//If I'm ready the content will be beyond the width of page then I cut off the content.
					if ( rectLocation.X + rectLocation.Width - x > width && oCounter > _iFirstPrintedColumn)
					{	
						break;
					}
					graphics.DrawString (strText, oFont, 
						              oBrush, rectLocation, oStringFormat);

					rectLocation.X += rectLocation.Width;
				}

				rectLocation.X = x;
				rectLocation.Y = y;
				// As with the headers, the returned height is the unclamped measurement, while the
				// drawn text box used the clamped height.
				rectLocation.Height = sHeight;
				rectLocation.Width = width;

			}
			return rectLocation.Height;
		}
	}
}
