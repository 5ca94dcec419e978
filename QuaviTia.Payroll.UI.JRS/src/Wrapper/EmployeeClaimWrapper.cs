/*
 * Wraps an EmployeeClaimDTO as a bindable object for one employee's line in a claim. The
 * constructor copies each DTO value into a backing field and then calls Reset. Each property
 * setter goes through SetProperty. FurloughHours is computed from NormalHours and ActualHours
 * rather than stored. The setters of those two inputs also raise a change notification for
 * FurloughHours, so bound views refresh it.
 */
using QuaviTia.Payroll.JRS.Presentation;
using QuaviTia.Payroll.UI.Common.Wrappers;
using System;
using System.Linq;

namespace QuaviTia.Payroll.UI.JRS.Wrapper
{
    public class EmployeeClaimWrapper : StatefulObject
    {
        string _forename;
        string _surname;
        string _fullName;
        string _niNumber;
        DateTime? _employeeDateFrom;
        DateTime? _employeeDateTo;
        double? _hmrcFundedAmount;
        double? _employerFundedAmount;
        int _reference;
        double? _normalHours;
        double? _actualHours;
        string _payrollId;

        /// <summary>
        /// Fields are assigned directly, so SetProperty raises no notifications during
        /// construction. Reset runs after every field holds its DTO value. A null dto causes a
        /// NullReferenceException.
        /// </summary>
        public EmployeeClaimWrapper(EmployeeClaimDTO dto)
        {
            this._forename = dto.Forename;
            this._surname = dto.Surname;
            this._fullName = dto.FullName;
            this._niNumber = dto.NiNumber;
            this._employeeDateFrom = dto.EmployeeDateFrom;
            this._employeeDateTo = dto.EmployeeDateTo;
            this._hmrcFundedAmount = dto.HmrcFundedAmount;
            this._employerFundedAmount = dto.EmployerFundedAmount;
            this._reference = dto.Reference;
            this._normalHours = dto.NormalHours;
            this._actualHours = dto.ActualHours;
            this._payrollId = dto.PayrollId;
            this.Reset();
        }
           
        public string Forename
        {
            get { return this._forename; }
            set { this.SetProperty(ref this._forename, value); }
        }

        public string Surname
        {
            get { return this._surname; }
            set { this.SetProperty(ref this._surname, value); }
        }

        public string FullName
        {
            get { return this._fullName; }
            set { this.SetProperty(ref this._fullName, value); }
        }

        public string NiNumber
        {
            get { return this._niNumber; }
            set { this.SetProperty(ref this._niNumber, value); }
        }

        public DateTime? EmployeeDateFrom
        {
            get { return this._employeeDateFrom; }
            set { this.SetProperty(ref this._employeeDateFrom, value); }
        }

        public DateTime? EmployeeDateTo
        {
            get { return this._employeeDateTo; }
            set { this.SetProperty(ref this._employeeDateTo, value); }
        }

        public double? HmrcFundedAmount
        {
            get { return this._hmrcFundedAmount; }
            set { this.SetProperty(ref this._hmrcFundedAmount, value); }
        }

        public double? EmployerFundedAmount
        {
            get { return this._employerFundedAmount; }
            set { this.SetProperty(ref this._employerFundedAmount, value); }
        }

        public int Reference
        {
            get { return this._reference; }
            set { this.SetProperty(ref this._reference, value); }
        }

        /// <summary>
        /// SetProperty returns true only when the value actually changed. That result gates the
        /// extra FurloughHours notification, so setting an equal value raises nothing.
        /// </summary>
        public double? NormalHours
        {
            get { return this._normalHours; }
            set 
            {
                if(this.SetProperty(ref this._normalHours, value))
                {
                    this.RaisePropertyChanged(nameof(FurloughHours));
                }
            }
        }

        /// <summary>
        /// Same gating as NormalHours, because FurloughHours depends on both inputs.
        /// </summary>
        public double? ActualHours
        {
            get { return this._actualHours; }
            set 
            {
                if(this.SetProperty(ref this._actualHours, value))
                {
                    this.RaisePropertyChanged(nameof(FurloughHours));
                }
            }
        }

        /// <summary>
        /// Treats a null value for either input as 0 and never returns a negative number. For
        /// example, normal 37.5 and actual 15 gives 22.5. Normal 37.5 and actual 40 gives -2.5,
        /// which is clamped to 0. A null NormalHours always gives 0.
        /// </summary>
        public double FurloughHours
        {
            get { return Math.Max(0, (this.NormalHours ?? 0) - (this.ActualHours ?? 0)); }
        }

        public string PayrollId
        {
            get { return this._payrollId; }
            set { this.SetProperty(ref this._payrollId, value); }
        }
    }
}
