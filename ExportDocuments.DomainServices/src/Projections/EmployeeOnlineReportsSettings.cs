/*
 * Holds an employee's document-hosting preferences as a projection keyed by
 * EmployeeDocumentHostingIdentifier, with EmployeeDocumentHostingEntity as its entity type. The
 * projection has two flags and an email address. Clone copies all three onto a new instance built
 * on the same State, and GetHashCode feeds the same three into the Hash extension.
 */
namespace ExportDocuments.DomainServices.Projections
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;

    /// <summary>
    /// Summary description for EmployeeOnlineReportsSettings. Implements all the functionality
    /// for the Employee Online Reports Settings object
    /// </summary>
    public class EmployeeOnlineReportsSettings : BaseProjectedDomainEntity<EmployeeDocumentHostingIdentifier>
    {
        public EmployeeOnlineReportsSettings(IState state)
            : base(state)
        {
        }

        public override Type EntityType
        {
            get
            {
                return typeof(EmployeeDocumentHostingEntity);
            }
        }

        /// <summary>
        /// UseOnlineReports and OnlinePayslipsEmailAddress are set independently. Nothing here
        /// requires an address when the flag is true, or clears it when the flag is false.
        /// </summary>
        public bool UseOnlineReports { get; set; }

        public string OnlinePayslipsEmailAddress { get; set; }

        /// <summary>
        /// A separate flag from UseOnlineReports, so opting out here does not change the online
        /// reports setting.
        /// </summary>
        public bool WageVerificationOptOut { get; set; }

        #region ### Implementation of ICloneable ###

        public override object Clone()
        {
            var eeed = new EmployeeOnlineReportsSettings(this.State)
            {
                UseOnlineReports = this.UseOnlineReports,
                OnlinePayslipsEmailAddress = this.OnlinePayslipsEmailAddress,
                WageVerificationOptOut = this.WageVerificationOptOut
            };

            return eeed;
        }

        #endregion

        public override int GetHashCode()
        {
            // Seeded with 37, then each of the three settings is passed to the Hash extension.
            int hash = 37;
            hash.Hash(this.UseOnlineReports);
            hash.Hash(this.OnlinePayslipsEmailAddress);
            hash.Hash(this.WageVerificationOptOut);
            return hash;
        }
    }
}
