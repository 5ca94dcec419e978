/*
 * Represents one job-history row as a projected entity keyed by ViewJobHistoryIdentifier, with
 * EntityType returning ViewJobHistoryEntity. The state object passed to the constructor is handed
 * to the base class. Clone creates a new instance over that same state and copies all 21 declared
 * properties, and GetHashCode passes the same 21 properties through Entity.Hash in declaration
 * order.
 */
#region Using Directives

using SDK.DomainServices;
using System;

#endregion

namespace SDK.DomainServices.Projections
{
    #region Class ViewJobHistoryProjection

    /// <summary>
    /// Class ViewJobHistoryProjection implements the <see cref="BaseProjectedDomainEntity{T}" />
    /// </summary>
    public class ViewJobHistoryProjection : BaseProjectedDomainEntity<ViewJobHistoryIdentifier>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewJobHistoryProjection" /> class.
        /// </summary>
        /// <param name="state">The state.</param>
        public ViewJobHistoryProjection(SDK.DomainServices.Interfaces.IState state) : base(state)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the entity.
        /// </summary>
        /// <value>The type of the entity.</value>
        public override Type EntityType { get { return typeof(ViewJobHistoryEntity); } }

        #endregion

        /// <summary>
        /// Create a new object that is a copy of the current object.
        /// </summary>
        /// <returns>object.</returns>
        public override object Clone()
        {
            // The copy shares this.State with the original, while the properties are assigned one
            // by one, so any property missing from this list would be null on the copy.
            return new ViewJobHistoryProjection(this.State)
            {
                JobTitle = JobTitle, DateFrom = DateFrom, DateTo = DateTo, Grade = Grade, Department = Department, CostCentre = CostCentre, YearlySalary = YearlySalary, FullTime = FullTime, ContractedHours = ContractedHours, Notes = Notes, DepartmentRef = DepartmentRef, CostCentreRef = CostCentreRef, NoticePeriod = NoticePeriod, NoticeDetails = NoticeDetails, EmploymentPeriod = EmploymentPeriod, EmploymentDetails = EmploymentDetails, SSPTerms = SSPTerms, SSPDetails = SSPDetails, EmpPeriodUntilDate = EmpPeriodUntilDate, EmpPeriodDuration = EmpPeriodDuration, EmpPeriodTimeScale = EmpPeriodTimeScale
            };
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // Hashing begins at 37; every Entity.Hash call takes this accumulator by ref and
            // updates it for the call after it.
            int hash = 37;
            Entity.Hash(ref hash, JobTitle);
            // DateFrom, DateTo and EmpPeriodUntilDate are nullable, so an open or unset date is
            // hashed as null; no check here requires DateFrom to come before DateTo.
            Entity.Hash(ref hash, DateFrom);
            Entity.Hash(ref hash, DateTo);
            Entity.Hash(ref hash, Grade);
            Entity.Hash(ref hash, Department);
            Entity.Hash(ref hash, CostCentre);
            Entity.Hash(ref hash, YearlySalary);
            Entity.Hash(ref hash, FullTime);
            Entity.Hash(ref hash, ContractedHours);
            Entity.Hash(ref hash, Notes);
            // DepartmentRef and CostCentreRef are strings hashed separately from the nullable int
            // Department and CostCentre, and nothing here keeps each pair consistent.
            Entity.Hash(ref hash, DepartmentRef);
            Entity.Hash(ref hash, CostCentreRef);
            Entity.Hash(ref hash, NoticePeriod);
            Entity.Hash(ref hash, NoticeDetails);
            Entity.Hash(ref hash, EmploymentPeriod);
            Entity.Hash(ref hash, EmploymentDetails);
            Entity.Hash(ref hash, SSPTerms);
            Entity.Hash(ref hash, SSPDetails);
            Entity.Hash(ref hash, EmpPeriodUntilDate);
            Entity.Hash(ref hash, EmpPeriodDuration);
            Entity.Hash(ref hash, EmpPeriodTimeScale);
            // Neither the state nor base.GetHashCode takes part in this result.
            return hash;
        }

        #region Properties

        /// <summary>
        /// All properties are virtual auto-properties with no validation, so any value, including
        /// null strings, is stored as given.
        /// </summary>
        public virtual System.String JobTitle { get; set; }
        public virtual System.Nullable<System.DateTime> DateFrom { get; set; }
        public virtual System.Nullable<System.DateTime> DateTo { get; set; }
        public virtual System.String Grade { get; set; }
        public virtual System.Nullable<int> Department { get; set; }
        public virtual System.Nullable<int> CostCentre { get; set; }
        public virtual System.Nullable<double> YearlySalary { get; set; }
        public virtual System.Nullable<int> FullTime { get; set; }
        public virtual System.Nullable<double> ContractedHours { get; set; }
        public virtual System.String Notes { get; set; }
        public virtual System.String DepartmentRef { get; set; }
        public virtual System.String CostCentreRef { get; set; }
        public virtual System.String NoticePeriod { get; set; }
        public virtual System.String NoticeDetails { get; set; }
        public virtual System.String EmploymentPeriod { get; set; }
        public virtual System.String EmploymentDetails { get; set; }
        public virtual System.String SSPTerms { get; set; }
        public virtual System.String SSPDetails { get; set; }
        public virtual System.Nullable<System.DateTime> EmpPeriodUntilDate { get; set; }
        /// <summary>
        /// EmpPeriodDuration is a nullable short, so it can hold whole values from -32768 to 32767
        /// or null, and it is separate from the string EmpPeriodTimeScale that follows it.
        /// </summary>
        public virtual System.Nullable<short> EmpPeriodDuration { get; set; }
        public virtual System.String EmpPeriodTimeScale { get; set; }

        #endregion
    }

    #endregion
}
