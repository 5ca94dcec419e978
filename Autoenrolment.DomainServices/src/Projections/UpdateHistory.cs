/*
 * Holds one pay period's auto-enrolment record as a projection over shared state: period and
 * process dates, job holder and enrolment statuses, and earnings and pension amounts. Clone builds
 * a new instance on the same State and copies values across, and GetHashCode combines selected
 * values into one hash for set lookups.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Projections
{
    public class UpdateHistory : BaseProjectedDomainEntity<UpdateHistoryIdentifier>
    {
        /// <summary>
        /// State goes straight to the base class. Clone passes this same reference on, so a copy
        /// and its source share one state object.
        /// </summary>
        public UpdateHistory(IState state) : base(state)
        {
        }

        /// <summary>
        /// Reports UpdateHistoryEntity, not this projection class, as the entity type.
        /// </summary>
        public override Type EntityType => typeof(UpdateHistoryEntity);

        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }
        public DateTime ProcessDate { get; set; }

        public JobHolderStatus JobHolderStatus { get; set; }
        public AutoEnrolmentStatus AutoEnrolmentStatus { get; set; }

        public double? QualifyingEarnings { get; set; }

        public virtual double? QualifyingEarningsBelowAEThreshold { get; set; }
        public double? EmployerPensionCurrent { get; set; }
        public double? EmployeePensionCurrent { get; set; }
        public EmployeePaymentPeriod PaymentPeriod { get; set; }
        public double? Pensionable { get; set; }
        public double? GrossForSalarySacrifice { get; set; }

        public override object Clone()
            => new UpdateHistory(State)
            {
                QualifyingEarnings = QualifyingEarnings,
                QualifyingEarningsBelowAEThreshold = QualifyingEarningsBelowAEThreshold,
                PeriodStart = PeriodStart,
                PeriodEnd = PeriodEnd,
                ProcessDate = ProcessDate,
                EmployerPensionCurrent = EmployerPensionCurrent,
                EmployeePensionCurrent = EmployeePensionCurrent,
                JobHolderStatus = JobHolderStatus,
                AutoEnrolmentStatus = AutoEnrolmentStatus
            };

        //Sets the hash to be used when the object is inserted into a HashSet
        public override int GetHashCode()
        {
            // Starting seed. Each Entity.Hash call below receives the running hash by reference,
            // so each value can be folded into it in turn.
            int hash = 37;

            Entity.Hash(ref hash, QualifyingEarnings);
            Entity.Hash(ref hash, QualifyingEarningsBelowAEThreshold);
            Entity.Hash(ref hash, PeriodStart);
            Entity.Hash(ref hash, PeriodEnd);
            Entity.Hash(ref hash, ProcessDate);
            Entity.Hash(ref hash, EmployerPensionCurrent);
            Entity.Hash(ref hash, EmployeePensionCurrent);
            Entity.Hash(ref hash, JobHolderStatus);
            Entity.Hash(ref hash, AutoEnrolmentStatus);

            return hash;
        }
    }
}
