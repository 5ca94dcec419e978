#region Using Directives

using SDK.DomainServices;
using System;

#endregion

namespace SDK.DomainServices.Projections
{
    #region Class ViewForecastValuesProjection

    /// <summary>
    /// Class ViewForecastValuesProjection implements the <see cref="BaseProjectedDomainEntity{T}" />
    /// </summary>
    public class ViewForecastValuesProjection : BaseProjectedDomainEntity<ViewForecastValuesIdentifier>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewForecastValuesProjection" /> class.
        /// </summary>
        /// <param name="state">The state.</param>
        public ViewForecastValuesProjection(SDK.DomainServices.Interfaces.IState state) : base(state)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the entity.
        /// </summary>
        /// <value>The type of the entity.</value>
        public override Type EntityType { get { return typeof(ViewForecastValuesEntity); } }

        #endregion

        /// <summary>
        /// Create a new object that is a copy of the current object.
        /// </summary>
        /// <returns>object.</returns>
        public override object Clone()
        {
            // The copy keeps the same State and copies the department reference, its display name
            // and all eight current and increased values.
            return new ViewForecastValuesProjection(this.State)
            {
                DeptCCRef = DeptCCRef, DeptCCRefAndName = DeptCCRefAndName, CurValTotal = CurValTotal, CurValWages = CurValWages, CurValPen = CurValPen, CurValNI = CurValNI, IncValTotal = IncValTotal, IncValWages = IncValWages, IncValPen = IncValPen, IncValNI = IncValNI
            };
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // Seed 37, with each field folded in order, so two rows with the same values in a
            // different field order would not be treated as equal by this hash.
            int hash = 37;
            Entity.Hash(ref hash, DeptCCRef);
            Entity.Hash(ref hash, DeptCCRefAndName);
            Entity.Hash(ref hash, CurValTotal);
            Entity.Hash(ref hash, CurValWages);
            Entity.Hash(ref hash, CurValPen);
            Entity.Hash(ref hash, CurValNI);
            Entity.Hash(ref hash, IncValTotal);
            Entity.Hash(ref hash, IncValWages);
            Entity.Hash(ref hash, IncValPen);
            Entity.Hash(ref hash, IncValNI);
            return hash;
        }

        #region Properties

        public virtual System.String DeptCCRef { get; set; }
        public virtual System.String DeptCCRefAndName { get; set; }
        /// <summary>
        /// Each current and increased value is nullable, so a missing figure is null rather than
        /// zero; totals built from them must decide how to treat null.
        /// </summary>
        public virtual System.Nullable<double> CurValTotal { get; set; }
        public virtual System.Nullable<double> CurValWages { get; set; }
        public virtual System.Nullable<double> CurValPen { get; set; }
        public virtual System.Nullable<double> CurValNI { get; set; }
        public virtual System.Nullable<double> IncValTotal { get; set; }
        public virtual System.Nullable<double> IncValWages { get; set; }
        public virtual System.Nullable<double> IncValPen { get; set; }
        public virtual System.Nullable<double> IncValNI { get; set; }

        #endregion
    }

    #endregion
}
