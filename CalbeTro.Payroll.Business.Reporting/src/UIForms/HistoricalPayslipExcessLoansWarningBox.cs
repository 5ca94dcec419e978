#region Namespaces

using System.Windows.Forms;

#endregion

namespace CalbeTro.Payroll.Business.Reporting.UIForms
{
    /// <summary>
    /// Warning box listing employees whose loans exceed the number the historical payslip layout can show.
    /// </summary>
    class HistoricalPayslipExcessLoansWarningBox : BaseExcessItemsWarningBox
    {

		#region Member variables
			// Constants
			private const int _noOfLoans = 10;
			/// <summary>
			/// The excess-items base class reads this view and compares each employee's item count
			/// against the maximum of 10 loans.
			/// </summary>
			private const string _viewToProcess = "PayslipLoans";
			private const string _loanDescriptionRoot = "paysliploans.desc";
		#endregion

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public HistoricalPayslipExcessLoansWarningBox() : base()
        {
        }

        /// <summary>
        /// Returns the explanation text shown in the warning box.
        /// </summary>
		protected override string GetExplanationText()
		{
			// This text is shown above the list of employees who go over the limit.
			return ("The following employees have too many loans for this payslip layout.\n\nTry clearing the Show Zero Values flag in company settings to reduce the number of items shown.");
		}

		protected override int GetMaximumNumberOfItems()
		{
			return _noOfLoans;
		}

		protected override string GetViewToProcess()
		{
			return _viewToProcess;
		}

		protected override string GetItemRootDescription()
		{
			return _loanDescriptionRoot;
		}
	}
}
