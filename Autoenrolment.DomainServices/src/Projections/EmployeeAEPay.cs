using System;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Projections
{
    /// <summary>
    /// EmployeeAEPay
    /// Identifier is the employeeid, but we want to be able to have multiple
    /// identifiers that represent the "Identifier", one of which is the employee id.
    /// different contexts and scenarios provide different criteria to construct the hash
    /// the cache of the entity.
    /// </summary>
    public class EmployeeAEPay : BaseProjectedDomainEntity<EmployeePayValuesIdentifier>, IEmployeeAEPay
    {
        public EmployeeAEPay(IState state) : base(state) { }
        /// <summary>
        /// The projection is backed by EmployeePayValuesEntity, not by a type of its own name.
        /// </summary>
        public override Type EntityType { get { return typeof(EmployeePayValuesEntity); } }

        #region Attributes
        /// <summary>
        /// Holiday period (number of weeks that the employees holiday contribuion is spread across)
        /// </summary>
        public short? HolPrd { get; set; }

        /// <summary>
        /// Qualifying earnings,
        /// </summary>
        public virtual double? QualifyingEarnings { get; set; }

        public virtual double? QualifyingEarningsHol { get; set; }

        public virtual double? QualifyingEarningsForAssessment { get; set; }

        
        public virtual double? EmployeeMinimum { get; set; }
        public virtual double? EmployerMinimum { get; set; }
        public virtual double? TotalMinimum { get; set; }

        public virtual double? EmployeeMinimumHol { get; set; }
        public virtual double? EmployerMinimumHol { get; set; }
        public virtual double? TotalMinimumHol { get; set; }

        /// <summary>
        /// JobHolderStatus
        /// The status of the PAYE employee with respect to Auto Enrolment
        /// </summary>
        public virtual JobHolderStatus JobHolderStatus { get; set; }

        /// <summary>
        /// AutoEnrolmentStatus
        /// Complete, Postponed or NotChecked
        /// </summary>
        public virtual AutoEnrolmentStatus AutoEnrolmentStatus { get; set; }


        /// <summary>
        /// ProcessDate
        /// AE Pay Values for this payreferenceperiod calculated on..
        /// </summary>
        public virtual DateTime? ProcessDate { get; set;}

        #endregion

        #region ICloneable Implemenation
        /// <summary>
        /// Clone
        /// Create a copy of the entity, as this is a projection based on the core entity
        /// we only need to copy the fields that are stored here.
        /// </summary>
        public override object Clone()
        {
             // The copy shares the same State instance and copies only the values held on this
             // projection. The Hol, minimum and status values must be listed here, or a clone
             // silently loses them.
             return new EmployeeAEPay(State)
             {
                HolPrd = this.HolPrd,
                ProcessDate = this.ProcessDate,
                QualifyingEarnings = this.QualifyingEarnings,
                QualifyingEarningsHol = this.QualifyingEarningsHol,
                QualifyingEarningsForAssessment = this.QualifyingEarningsForAssessment,
                EmployeeMinimum = this.EmployeeMinimum,
                EmployerMinimum = this.EmployerMinimum,
                TotalMinimum = this.TotalMinimum,
                EmployeeMinimumHol = this.EmployeeMinimumHol,
                EmployerMinimumHol = this.EmployerMinimumHol,
                TotalMinimumHol = this.TotalMinimumHol,
                JobHolderStatus = this.JobHolderStatus,
                AutoEnrolmentStatus = this.AutoEnrolmentStatus
             };
        }


        #endregion

        #region Object Overrides
        public override int GetHashCode()
        {
            // The hash starts at 37 and each property is folded in by reference, one after
            // another. Adding, removing or reordering a line changes every resulting hash.
            var hash = 37;
            Entity.Hash(ref hash, HolPrd);
            Entity.Hash(ref hash, QualifyingEarnings);
            Entity.Hash(ref hash, QualifyingEarningsHol);
            Entity.Hash(ref hash, QualifyingEarningsForAssessment);
            Entity.Hash(ref hash, EmployeeMinimum);
            Entity.Hash(ref hash, EmployerMinimum);
            Entity.Hash(ref hash, TotalMinimum);
            Entity.Hash(ref hash, EmployeeMinimumHol);
            Entity.Hash(ref hash, EmployerMinimumHol);
            Entity.Hash(ref hash, TotalMinimumHol);
            Entity.Hash(ref hash, JobHolderStatus);
            Entity.Hash(ref hash, AutoEnrolmentStatus);
            Entity.Hash(ref hash, ProcessDate);
            return hash;
        }

        public override bool Equals(object obj)
        {
            // The exact runtime type must match, so a subclass instance never compares equal to
            // this class through this branch. It also makes the cast on the next line non-null.
            if (obj != null && GetType() == obj.GetType())
            {
                var pay = obj as EmployeeAEPay;

                return
                (pay.HolPrd == this.HolPrd) &&
                (pay.QualifyingEarnings == this.QualifyingEarnings) &&
                (pay.QualifyingEarningsHol == this.QualifyingEarningsHol) &&
                (pay.QualifyingEarningsForAssessment == this.QualifyingEarningsForAssessment) &&
                (pay.EmployeeMinimum == this.EmployeeMinimum) &&
                (pay.EmployerMinimum == this.EmployerMinimum) &&
                (pay.TotalMinimum == this.TotalMinimum) &&
                (pay.EmployeeMinimumHol == this.EmployeeMinimumHol) &&
                (pay.EmployerMinimumHol == this.EmployerMinimumHol) &&
                (pay.TotalMinimumHol == this.TotalMinimumHol) &&
                (pay.JobHolderStatus == this.JobHolderStatus) &&
                (pay.AutoEnrolmentStatus == this.AutoEnrolmentStatus) &&
                (pay.ProcessDate == this.ProcessDate);
            }

            // A null or a different type is passed to the base comparison rather than returning
            // false outright.
            return base.Equals(obj);
        }
        #endregion

        /// <summary>
        /// This returns the earnings payable in the pay reference period for the given pay status,
        /// never null.
        /// </summary>
        public double TotalEarningsPayableInPayReferencePeriod(PayStatus payStatus)
        {
            // Both NotPayable and ResumeOrJoiningDate count as no pay due in this period, so they
            // return zero whatever earnings are stored. Any other status falls through to the
            // assessment figure.
            if (payStatus == PayStatus.NotPayable || payStatus == PayStatus.ResumeOrJoiningDate)
                return 0;

            // The figure used is QualifyingEarningsForAssessment, not QualifyingEarnings or the
            // holiday figure. A null value gives 0.
            return QualifyingEarningsForAssessment.GetValueOrDefault();
        }
    }
}
