#region Using Directives

using SDK.DomainServices;
using System;

#endregion

namespace SDK.DomainServices.Projections
{
    #region Class ViewForecastSettingsProjection

    /// <summary>
    /// Class ViewForecastSettingsProjection implements the <see cref="BaseProjectedDomainEntity{T}" />
    /// </summary>
    public class ViewForecastSettingsProjection : BaseProjectedDomainEntity<ViewForecastSettingsIdentifier>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewForecastSettingsProjection" /> class.
        /// </summary>
        /// <param name="state">The state.</param>
        public ViewForecastSettingsProjection(SDK.DomainServices.Interfaces.IState state) : base(state)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the entity.
        /// </summary>
        /// <value>The type of the entity.</value>
        public override Type EntityType { get { return typeof(ViewForecastSettingsEntity); } }

        #endregion

        /// <summary>
        /// Create a new object that is a copy of the current object.
        /// </summary>
        /// <returns>object.</returns>
        public override object Clone()
        {
            // The copy keeps the same State and copies all ten settings; a setting left out here
            // would be lost on clone while still affecting the hash.
            return new ViewForecastSettingsProjection(this.State)
            {
                ByDepartment = ByDepartment, EmployeeFilter = EmployeeFilter, DeptCCRef = DeptCCRef, PaymentReference = PaymentReference, TypeOfChange = TypeOfChange, AmountOfChange = AmountOfChange, PaymentName = PaymentName, NameOfChange = NameOfChange, DeptCCName = DeptCCName, DeptCCUserDefRef = DeptCCUserDefRef
            };
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // Seed 37, then each setting folded in declaration order; the sequence matters because
            // each step depends on the running hash.
            int hash = 37;
            Entity.Hash(ref hash, ByDepartment);
            Entity.Hash(ref hash, EmployeeFilter);
            Entity.Hash(ref hash, DeptCCRef);
            Entity.Hash(ref hash, PaymentReference);
            Entity.Hash(ref hash, TypeOfChange);
            Entity.Hash(ref hash, AmountOfChange);
            Entity.Hash(ref hash, PaymentName);
            Entity.Hash(ref hash, NameOfChange);
            Entity.Hash(ref hash, DeptCCName);
            Entity.Hash(ref hash, DeptCCUserDefRef);
            return hash;
        }

        #region Properties

        /// <summary>
        /// ByDepartment, PaymentReference, TypeOfChange and AmountOfChange are nullable so an unset
        /// value stays distinct from zero.
        /// </summary>
        public virtual System.Nullable<int> ByDepartment { get; set; }
        /// <summary>
        /// EmployeeFilter is a plain byte, so it is never null and reads as zero when not set.
        /// </summary>
        public virtual System.Byte EmployeeFilter { get; set; }
        public virtual System.String DeptCCRef { get; set; }
        public virtual System.Nullable<int> PaymentReference { get; set; }
        public virtual System.Nullable<byte> TypeOfChange { get; set; }
        public virtual System.Nullable<double> AmountOfChange { get; set; }
        public virtual System.String PaymentName { get; set; }
        public virtual System.String NameOfChange { get; set; }
        public virtual System.String DeptCCName { get; set; }
        public virtual System.String DeptCCUserDefRef { get; set; }

        #endregion
    }

    #endregion
}
