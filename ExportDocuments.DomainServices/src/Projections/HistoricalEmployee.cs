/*
 * Collects an employee's identity, works and payroll numbers, pay period, department and
 * cost-centre links, key dates, pay status and online-reports contact settings into a projection
 * keyed by EmployeeIdentifier over EmployeeEntity. The online-reports flag and email are held
 * directly here, rather than through EmployeeOnlineReportsSettings. Clone creates a new instance
 * on the same State and copies all 16 properties. GetHashCode passes the same 16, in the same
 * order, to the Hash extension from a seed of 37.
 */
namespace ExportDocuments.DomainServices.Projections
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;
    using SDK.CrossCutting;

    public class HistoricalEmployee : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        public HistoricalEmployee(IState state)
            : base(state)
        {
        }

        public override Type EntityType
        {
            get
            {
                return typeof(EmployeeEntity);
            }
        }

        public string Surname { get; set; }

        public string Forename { get; set; }

        public string Title { get; set; }

        public string Initials { get; set; }

        /// <summary>
        /// WorksNumber and PayrollId are separate strings with no rule linking them, so either may
        /// be set without the other.
        /// </summary>
        public string WorksNumber { get; set; }

        public string PayrollId { get; set; }

        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        /// <summary>
        /// Department and CostCentre hold IIdentifier references, not names.
        /// </summary>
        public IIdentifier Department { get; set; }

        public IIdentifier CostCentre { get; set; }

        /// <summary>
        /// LastProcessedDate, WorkStartDate and WorkEndDate are nullable and unchecked against one
        /// another. Null means the date is not recorded.
        /// </summary>
        public DateTime? LastProcessedDate { get; set; }

        public DateTime? WorkStartDate { get; set; }

        public DateTime? WorkEndDate { get; set; }

        public PayStatus PayStatus { get; set; }

        public string PersonalEmail { get; set; }

        /// <summary>
        /// UseOnlineReports and OnlineReportsEmail are independent here, as they are in
        /// EmployeeOnlineReportsSettings.
        /// </summary>
        public bool UseOnlineReports { get; set; }

        public string OnlineReportsEmail { get; set; }

        #region ### Implementation of ICloneable ###

        public override object Clone()
        {
            // Property order matches GetHashCode, so the two lists can be checked line by line
            // when a field is added.
            return new HistoricalEmployee(this.State)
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
                OnlineReportsEmail = this.OnlineReportsEmail
            };
        }

        #endregion

        public override int GetHashCode()
        {
            // Every one of the 16 properties passes through the Hash extension after seeding with
            // 37.
            int hash = 37;
            hash.Hash(this.Surname);
            hash.Hash(this.Forename);
            hash.Hash(this.Title);
            hash.Hash(this.Initials);
            hash.Hash(this.WorksNumber);
            hash.Hash(this.PayrollId);
            hash.Hash(this.PaymentPeriod);
            hash.Hash(this.Department);
            hash.Hash(this.CostCentre);
            hash.Hash(this.LastProcessedDate);
            hash.Hash(this.WorkStartDate);
            hash.Hash(this.WorkEndDate);
            hash.Hash(this.PayStatus);
            hash.Hash(this.PersonalEmail);
            hash.Hash(this.UseOnlineReports);
            hash.Hash(this.OnlineReportsEmail);
            
            return hash;
        }
    }
}
