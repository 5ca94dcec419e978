using System;
using System.Windows.Forms;
using BelneLor.Common.Exceptions;

namespace BelneLor.Common.Printing
{
	/// <summary>
	/// ReportCoordinator class controls a report's PrintPreview and Print behaviour
	/// </summary>
	public class ReportCoordinator
	{
		/// <summary>
		/// Place holder for Report instance.
		/// </summary>
        private Report _oReport = null;

		/// <summary>
		/// Place holder for PrintDocument instance.
		/// </summary>
		private PrintDocument _oPrintDocument = null;

		/// <summary>
		/// Place holder for PrintPreviewDialog.
		/// </summary>
		private PrintPreviewDialog _oPrintPreviewDialog = null;


		/// <summary>
		/// Default constructor.
		/// </summary>
		public ReportCoordinator()
		{

		}

		/// <summary>
		/// Report constructor. Use this one if you want the ReportCoordinator add your report reference to it.
		/// </summary>
		public ReportCoordinator(Report report) : this()
		{
			this.Report = report;
		}		

		/// <summary>
		/// Executes the current print document default printer.
		/// </summary>
		public void Print()
		{
			try
			{
				// Any printing exception is routed to the application's friendly handler instead
				// of propagating to the caller.
				this.PrintDocument.Print();
			}
			catch (Exception ex)
			{
				ExceptionManager.HandleUnexpectedExceptionUserFriendly(ex);
			}
		}

		/// <summary>
		/// shows the default PrintPreviewDialog
		/// </summary>
		public void PrintPreview()
		{
			// Preview is not wrapped like Print, so exceptions from preview rendering propagate to
			// the caller.
			this.PrintPreviewDialog.ShowDialog();
		}


		/// <summary>
		/// Report class containing all the information to printed.
		/// </summary>
		public Report Report
		{
			get
			{
				// Created lazily so that the getter never returns null; a null assigned through
				// the setter is replaced on the next read.
				if (this._oReport == null)
				{
					this._oReport = new Report();
				}

				return _oReport;
			}
			set 
			{
				_oReport = value;

				// Keeps the document on the same report. Reading PrintDocument here may create the
				// document first, using the value just stored.
				this.PrintDocument.Report = value;
			}
		}


		/// <summary>
		/// PrintDocument
		/// </summary>
		public PrintDocument PrintDocument
		{
			get 
			{
                
				if (this._oPrintDocument == null)
				{
					this._oPrintDocument = new PrintDocument(this.Report);
				}

				return _oPrintDocument;
			}
		}

		/// <summary>
		/// PrintPreviewDialog
		/// </summary>
		public PrintPreviewDialog PrintPreviewDialog
		{
			get 
			{
				if (this._oPrintPreviewDialog == null)
				{
					this._oPrintPreviewDialog = new PrintPreviewDialog();
					// The dialog is bound once; since the document instance is never replaced,
					// later report changes still reach the preview.
					this._oPrintPreviewDialog.Document = this.PrintDocument;
				}

				return this._oPrintPreviewDialog;
			}
		}
	}
}
