/*
 * Wraps a ClaimSubmissionDTO as a bindable object: one submission's period, totals, bank and
 * contact details, and a list of per-employee claim wrappers. The constructor copies each DTO
 * value into a backing field and wraps every DTO employee in an EmployeeClaimWrapper. It then
 * calls Reset. After construction, each property setter goes through SetProperty, so edits raise
 * change notifications. IsSelected is not taken from the DTO; the list view sets it.
 */
using QuaviTia.Payroll.JRS.Presentation;
using QuaviTia.Payroll.UI.Common.Wrappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.UI.JRS.Wrapper
{
    public class ClaimSubmissionWrapper : StatefulObject
    {
        private DateTime? _dateFrom;
        private DateTime? _dateTo;
        private int _numberOfEmployees;
        private double? _totalClaimable;
        private double? _furloughClaim;
        private double? _employersNI;
        private double? _employersPension;
        List<EmployeeClaimWrapper> _employeeClaims;
        private string _bankAccountNumber;
        private string _bankSortCode;
        private string _bankHoldersName;
        private string _bankHoldersAddress;
        private string _bankBuildingSocietyRollNumber;
        private string _contactName;
        private string _contactNumber;
        private string _submissionID;
        private bool _isSelected;

        /// <summary>
        /// Most fields are assigned directly rather than through their properties, so SetProperty
        /// does not run for them. EmployeeClaims is the only value set through its property setter.
        /// A null dto causes a NullReferenceException on its first access.
        /// </summary>
        public ClaimSubmissionWrapper(ClaimSubmissionDTO dto)
        {
            this._dateFrom = dto.DateFrom;
            this._dateTo = dto.DateTo;
            this._numberOfEmployees = dto.NumberOfEmployees;
            this._totalClaimable = dto.TotalClaimable;
            this._furloughClaim = dto.FurloughClaim;
            this._employersNI = dto.EmployersNI;
            this._employersPension = dto.EmployersPension;
            this._bankAccountNumber = dto.BankAccountNumber;
            this._bankSortCode = dto.BankSortCode;
            this._bankHoldersName = dto.BankHoldersName;
            this._bankHoldersAddress = dto.BankHoldersAddress;
            this._bankBuildingSocietyRollNumber = dto.BankBuildingSocietyRollNumber;
            this._contactName = dto.ContactName;
            this._contactNumber = dto.ContactNumber;
            this._submissionID = dto.SubmissionID;
            this._isSelected = false;
            // dto.Employees must be non-null, because Select throws on a null source. Copying the
            // projection into a List creates each EmployeeClaimWrapper once, so later reads return
            // the same instances instead of re-running the projection.
            this.EmployeeClaims = new List<EmployeeClaimWrapper>(dto.Employees.Select((employeeClaim) => { return new EmployeeClaimWrapper(employeeClaim); }));
            // Reset runs last, after every field and EmployeeClaims hold their DTO values.
            this.Reset();
        }

        public DateTime? DateFrom
        {
            get { return this._dateFrom; }
            set { this.SetProperty(ref this._dateFrom, value); }
        }

        public DateTime? DateTo
        {
            get { return this._dateTo; }
            set { this.SetProperty(ref this._dateTo, value); }
        }

        public int NumberOfEmployees
        {
            get { return this._numberOfEmployees; }
            set { this.SetProperty(ref this._numberOfEmployees, value); }
        }

        public double? TotalClaimable
        {
            get { return this._totalClaimable; }
            set { this.SetProperty(ref this._totalClaimable, value); }
        }

        public double? FurloughClaim
        {
            get { return this._furloughClaim; }
            set { this.SetProperty(ref this._furloughClaim, value); }
        }

        public double? EmployersNI
        {
            get { return this._employersNI; }
            set { this.SetProperty(ref this._employersNI, value); }
        }

        public double? EmployersPension
        {
            get { return this._employersPension; }
            set { this.SetProperty(ref this._employersPension, value); }
        }

        /// <summary>
        /// Assigning a new list raises a change notification. Adding to or removing from the
        /// existing List does not, because List&lt;T&gt; raises no change events.
        /// </summary>
        public List<EmployeeClaimWrapper> EmployeeClaims
        {
            get { return this._employeeClaims; }
            set { this.SetProperty(ref this._employeeClaims, value); }
        }

        public string BankAccountNumber
        {
            get { return this._bankAccountNumber; }
            set { this.SetProperty(ref this._bankAccountNumber, value); }
        }

        public string BankSortCode
        {
            get { return this._bankSortCode; }
            set { this.SetProperty(ref this._bankSortCode, value); }
        }

        public string BankHoldersName
        {
            get { return this._bankHoldersName; }
            set { this.SetProperty(ref this._bankHoldersName, value); }
        }

        public string BankHoldersAddress
        {
            get { return this._bankHoldersAddress; }
            set { this.SetProperty(ref this._bankHoldersAddress, value); }
        }

        public string BankBuildingSocietyRollNumber
        {
            get { return this._bankBuildingSocietyRollNumber; }
            set { this.SetProperty(ref this._bankBuildingSocietyRollNumber, value); }
        }

        public string ContactName
        {
            get { return this._contactName; }
            set { this.SetProperty(ref this._contactName, value); }
        }

        public string ContactNumber
        {
            get { return this._contactNumber; }
            set { this.SetProperty(ref this._contactNumber, value); }
        }

        public string SubmissionID
        {
            get { return this._submissionID; }
            set { this.SetProperty(ref this._submissionID, value); }
        }

        /// <summary>
        /// Starts false in the constructor. ClaimSubmissionsView sets it to true or false as rows
        /// are selected or deselected in ClaimsTable.
        /// </summary>
        public bool IsSelected
        {
            get { return this._isSelected; }
            set { this.SetProperty(ref this._isSelected, value); }
        }
    }
}
