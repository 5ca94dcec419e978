/*
 * Presents the confirmation summary shown before timesheet hours are imported, and then performs
 * the import. The caller passes an args object with the period dates, process date, tax week and
 * month, the employees to upload and the updated and not-updated counts, and the text lines are
 * formatted from it. Saving marks the view busy and starts an asynchronous job. That job builds
 * one import DTO from the selected employees and their pay lines, sends it to the application
 * service, and on success records the import date on each employee. When the job completes, the
 * view clears busy, sets Saved on the args and asks to close.
 */
using Common.UI.Helpers;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using ImportTimesheets.AppServices.Interfaces;
using ImportTimesheets.AppServices.Interfaces.DTOs;
using ImportTimesheets.UI.Wrappers;
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ImportTimesheets.UI
{
    /// <summary>
    /// Saved lets the caller tell, once the dialog has closed, that the import job ran to
    /// completion.
    /// </summary>
    public class ImportTimesheetsSummaryViewModelArgs
    {
        public List<ImportTimesheetsWrapper> EmployeesToUpload { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }

        public int EmployeesNotUpdate { get; set; }

        public int EmployeesUpdated { get; set; }

        public DateTime ProcessDate { get; set; }

        public int TaxWeek { get; set; }

        public int TaxMonth { get; set; }

        public bool Saved { get; set; }
    }

    public class ImportTimesheetsSummaryViewModel : PersistingViewModel
    {
        private readonly IImportTimesheetsAppService _timesheetsService;

        #region constructor
        public ImportTimesheetsSummaryViewModel(INavigationService ns, IImportTimesheetsAppService timesheetsService)
            : base(ns)
        {
            this._timesheetsService = timesheetsService;
        }
        #endregion

        #region properties
        public ImportTimesheetsSummaryViewModelArgs Arguments { get; set; }
        #endregion

        #region methods

        public override void Initialise<A>(IView view, A args)
        {
            // Other argument types leave Arguments unset, and the text properties below read it
            // without a null check, so callers must pass this type.
            if (args is ImportTimesheetsSummaryViewModelArgs)
            {
                this.Arguments = args as ImportTimesheetsSummaryViewModelArgs;
            }
        }
        #endregion

        #region labels

        private String DateFormat { get { return "dd/MM/yyy"; } }

        public String TextLine1
        {
            get
            {
                return $"The current process date is {Arguments.ProcessDate.ToString(DateFormat)}, for tax week {Arguments.TaxWeek}/tax month {Arguments.TaxMonth}.";
            }
        }
        public String TextLine2
        {
            get
            {
                return $"The timesheet period used is {Arguments.DateFrom.ToString(DateFormat)} - {Arguments.DateTo.ToString(DateFormat)}.";
            }
        }
        public String TextLine3
        {
            get
            {
                StringBuilder _sb = new StringBuilder();
                // Example: a count of 1 gives "1 employee will have…" and a count of 3 gives "3
                // employees will have…"; a count of 0 takes the plural form.
                if (Arguments.EmployeesUpdated == 1)
                    _sb.Append("1 employee ");
                else
                    _sb.AppendFormat("{0} employees ", Arguments.EmployeesUpdated);
                _sb.Append("will have their hours updated for the current pay period.");

                return string.Format(_sb.ToString());
            }
        }
        public String TextLine4
        {
            get
            {
                StringBuilder _sb = new StringBuilder();
                if (Arguments.EmployeesNotUpdate == 1)
                    _sb.Append("1 employee ");
                else
                    _sb.AppendFormat("{0} employees ", Arguments.EmployeesNotUpdate);
                _sb.Append("will not have their hours updated for the current pay period.");
                return string.Format(_sb.ToString());
            }
        }
        public String PleaseWaitText
        {
            get { return "Importing Data - Please Wait."; }
        }
        #endregion

        protected override void OnSave()
        {
            this.IsBusy = true;       // Stop the screen updating whilst we import
            this.RaisePropertyChanged("IsBusy");

            // Each read of ImportTimesheets builds a new async processor, so this starts a fresh
            // job.
            this.ImportTimesheets.Start(false);
        }

        private AsyncProcessorBase ImportTimesheets
        {
            get
            {
                return new AsyncProperty<IResult>(
                    () => 
                {
                    // One DTO covers every employee, and all of them are stamped with the same
                    // process date.
                    ImportTimesheetsDTO toSave = new ImportTimesheetsDTO();
                    
                    toSave.ProcessPeriod = this.Arguments.ProcessDate;
                    toSave.Employees = new List<ImportTimesheetsEmployeeDTO>();
                    foreach (var emp in this.Arguments.EmployeesToUpload)
                    {
                        ImportTimesheetsEmployeeDTO employee = new ImportTimesheetsEmployeeDTO();
                        employee.EmployeeReference = emp.Reference;
                        employee.Payments = new List<ImportTimesheetsEmployeePaymentDTO>();
                         
                        // Each child row becomes one payment made up of its timesheet hours, the
                        // reference of its chosen payroll pay element and the service's pay type
                        // id.
                        foreach( var employeePayment in emp.Children )
                        {
                            ImportTimesheetsEmployeePaymentDTO payment = new ImportTimesheetsEmployeePaymentDTO();
                            payment.Hours = employeePayment.TimesheetHours ;
                            payment.PayrollPaymentReference = employeePayment.SelectedPayElement.Reference;
                            payment.ServicePaymentReference = employeePayment.PayTypeId ;
                            employee.Payments.Add( payment );
                        }

                        toSave.Employees.Add( employee );
                    }

                    // A single service call carries the whole batch.
                    IResult result = this._timesheetsService.ImportTimesheetOperations.ImportTimesheetsForEmployees(SDK.API.Interfaces.CommandOperation.None, toSave);

                    // Local records are updated only when the service reports validation success;
                    // otherwise these employees are not marked here.
                    if( result.Validation.Succeeded )
                    {
                        foreach( var emp in this.Arguments.EmployeesToUpload )
                        {
                            // Update local data store with the date of the import process.
                            emp.LastImportProcessDate = this.Arguments.ProcessDate;
                            emp.UpdatedInCurrentPayPeriod = true;
                            emp.Save();
                        }
                    }
                    return result;

                }, ca =>
                {
                    // Completion handler: it sets Saved and requests close whatever the result's
                    // validation outcome.
                    this.IsBusy = false;

                    this.Arguments.Saved = true;
                    this.RequestCloseAction(r =>
                    { });
                    
                });
            }
        }

        public override void OnClosing(Action<bool> closingAction)
        {
            // While the import is busy, the close request is dropped and closingAction is not
            // called.
            if (!this.IsBusy)
                base.OnClosing(closingAction);
        }
    }
}
