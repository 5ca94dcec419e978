/*
 * Projects the employee entity into an exclusion view keyed by EmployeeIdentifier: identity
 * details plus the exclusion reason, non-UK worker flag and work end date. Clone copies every
 * property into a new instance that shares the same IState. GetHashCode folds in the same seven
 * properties, so a clone hashes equal to its source.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;


namespace Autoenrolment.DomainServices.Projections
{
    public class EmployeeEnrolmentExclusion : BaseProjectedDomainEntity<EmployeeIdentifier>
    {
        public EmployeeEnrolmentExclusion(IState state)
            : base(state)
        {
        }

        //From Employee
        public int Reference { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public string NINumber { get; set; }

        public ExclusionReason EmployeeExclusionReason { get; set; }
        public bool NonUKWorker { get; set; }
        public DateTime? WorkEndDate { get; set; }

        /// <summary>
        /// EmployeeEntity is the source entity type, as it is for EmployeeLastUpdated, and both
        /// projections are keyed by EmployeeIdentifier.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(EmployeeEntity); }
        }

        public override object Clone()
        {
            return new EmployeeEnrolmentExclusion(State)
            {
                Reference = Reference,
                Forename = Forename,
                Surname = Surname,
                NINumber = NINumber,
                EmployeeExclusionReason = EmployeeExclusionReason,
                NonUKWorker = NonUKWorker,
                WorkEndDate = WorkEndDate
            };
        }

        public override int GetHashCode()
        {
            // unchecked lets the running hash wrap on overflow instead of throwing, whatever the
            // field values are.
            unchecked
            {
                var result = 37; // prime

                Hash(ref result, Reference);
                Hash(ref result, Forename);
                Hash(ref result, Surname);
                Hash(ref result, NINumber);

                Hash(ref result, EmployeeExclusionReason);
                Hash(ref result, NonUKWorker);
                Hash(ref result, WorkEndDate);

                return result;
            }
        }
    }
}
