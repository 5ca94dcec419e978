/*
 * Carries one row of a correspondence listing for an employee: name, NINumber, group, notice type
 * and format, due and given dates, scheme start date, and the sender by identifier and name. It
 * uses EmployeeAEInformationGivenIdentifier as its key and reports
 * EmployeeAEInformationGivenEntity as its entity type, the same pair used by
 * EmployeeAEInformationGiven.
 */
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace Reporting.DomainServices.Projections
{
    public class EmployeeCorrespondence : BaseProjectedDomainEntity<EmployeeAEInformationGivenIdentifier>
    {
        public EmployeeCorrespondence(IState state)
            : base(state)
        {

        }

        public string EmployeeName { get; set; }
        public string NINumber { get; set; }
        public string GroupName { get; set; }
        public CorrespondenceFormat? Format { get; set; }
        public AEInformationGiven InformationType { get; set; }
        /// <summary>
        /// DateDue is non-nullable, unlike DateGiven and SchemeStartDate. A row built without a due
        /// date therefore holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DateDue { get; set; }
        public DateTime? DateGiven { get; set; }
        public DateTime? SchemeStartDate { get; set; }
        public IIdentifier SentBy { get; set; }
        public string SentByEmployeeName { get; set; }

        public override object Clone()
        {
            return null;
        }
        public override int GetHashCode()
        {
            return 37;
        }
        public override Type EntityType
        {
            get
            {
                return typeof(EmployeeAEInformationGivenEntity);
            }
        }
    }
}
