/*
 * Describes an employee for the timesheet import as a detached projection of EmployeeEntity. It
 * holds names, payroll identifiers, pay period, department and cost centre identifiers, work
 * dates, pay status, and online-access flags and email addresses.
 * CompanyNavigation.TimesheetsEmployees returns collections of this type. Clone and GetHashCode go
 * over the same properties, so both methods must be edited when a property is added.
 */
using System;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using ImportTimesheets.DomainServices;

namespace ImportTimesheets.DomainServices.Projections
{
    [CheckedForSdkCompatibility(SdkCompatibility.V1)]
    public class TimesheetsEmployee : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        public TimesheetsEmployee(IState state) : base(state)
        {
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String Surname { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String Forename { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String Title { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String Initials { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String WorksNumber { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String PayrollId { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeePaymentPeriod PaymentPeriod { get; set; }
        /// <summary>
        /// Department and CostCentre hold only IIdentifier references, not the department or cost
        /// centre records themselves.
        /// </summary>
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public IIdentifier Department { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public IIdentifier CostCentre { get; set; }
        /// <summary>
        /// On the entity side, the WithLastProcessedDate specifications compare LastProcessedDate
        /// by calendar day.
        /// </summary>
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public DateTime? LastProcessedDate { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public DateTime? WorkStartDate { get; set; }
        /// <summary>
        /// On EmployeeEntity, the specifications in this assembly read a null WorkEndDate as having
        /// no leave date, and WithoutLeavers keeps exactly those employees.
        /// </summary>
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public DateTime? WorkEndDate { get; set; }
        /// <summary>
        /// PayStatus.OnHold is the value that WithoutOnHold excludes on the entity side.
        /// </summary>
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public PayStatus PayStatus { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String PersonalEmail { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public Boolean UseOnlineReports { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String EmailAddress { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public Boolean UseOnlineTimesheets { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public Boolean IsInService { get; set; }
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String EmployeeUUID { get; set; }

        /// <summary>
        /// EmployeeEntity is also the stored type of TimesheetsEmployeeIdentification, so the two
        /// classes are different views of the same entity.
        /// </summary>
        public override Type EntityType { get { return typeof(EmployeeEntity); } }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public override Object Clone()
        {
            // This is a shallow copy that shares State. Department and CostCentre are assigned by
            // reference, so the clone and its source point at the same identifier objects; the
            // strings, dates, flags and enums need no deeper copy.
            return new TimesheetsEmployee(this.State)
            {
                Surname = this.Surname,
                Forename = this.Forename,
                Title = this.Title,
                Initials = this.Initials,
                WorksNumber = this.WorksNumber,
                PayrollId = this.PayrollId,
                PaymentPeriod = this.PaymentPeriod,
                Department = this.Department,
                CostCentre = this.CostCentre,
                LastProcessedDate = this.LastProcessedDate,
                WorkStartDate = this.WorkStartDate,
                WorkEndDate = this.WorkEndDate,
                PayStatus = this.PayStatus,
                PersonalEmail = this.PersonalEmail,
                UseOnlineReports = this.UseOnlineReports,
                EmailAddress = this.EmailAddress,
                UseOnlineTimesheets = this.UseOnlineTimesheets,
                EmployeeUUID = this.EmployeeUUID,
                IsInService = this.IsInService
            };
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public override Int32 GetHashCode()
        {
            // Starts at 37 and passes each property that Clone copies to Entity.Hash. EmployeeUUID
            // and IsInService are taken in the reverse of Clone's order.
            Int32 result = 37;

            unchecked
            {
                Entity.Hash(ref result, this.Surname);
                Entity.Hash(ref result, this.Forename);
                Entity.Hash(ref result, this.Title);
                Entity.Hash(ref result, this.Initials);
                Entity.Hash(ref result, this.WorksNumber);
                Entity.Hash(ref result, this.PayrollId);
                Entity.Hash(ref result, this.PaymentPeriod);
                Entity.Hash(ref result, this.Department);
                Entity.Hash(ref result, this.CostCentre);
                Entity.Hash(ref result, this.LastProcessedDate);
                Entity.Hash(ref result, this.WorkStartDate);
                Entity.Hash(ref result, this.WorkEndDate);
                Entity.Hash(ref result, this.PayStatus);
                Entity.Hash(ref result, this.PersonalEmail);
                Entity.Hash(ref result, this.UseOnlineReports);
                Entity.Hash(ref result, this.EmailAddress);
                Entity.Hash(ref result, this.UseOnlineTimesheets);
                Entity.Hash(ref result, this.IsInService);
                Entity.Hash(ref result, this.EmployeeUUID);
            }

            return result;
        }
    }
}
