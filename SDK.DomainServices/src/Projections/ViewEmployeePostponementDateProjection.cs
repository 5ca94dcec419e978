using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// Projection class for ViewEmployeePostponementDateProjection. 
	/// </summary>
	public class ViewEmployeePostponementDateProjection : BaseProjectedDomainEntity<ViewEmployeePostponementDateIdentifier>
	{
		#region Constructor
		/// <summary>
		/// The view holds a single value. The constructor only hands the state to the base class.
		/// </summary>
		public ViewEmployeePostponementDateProjection(IState state) : 
			base(state)
        {
		}
		#endregion
		#region Public Instance Properties
		#region EntityType
		/// <summary>
		/// Must return ViewEmployeePostponementDateEntity so the projection is tied to the matching
		/// entity type.
		/// </summary>
		public override Type EntityType
		{
			get
			{
				return typeof(ViewEmployeePostponementDateEntity);
			}
		}
		#endregion
		/// <summary>
		/// Null when no postponement end date is held for the employee.
		/// </summary>
		public virtual DateTime? PostponementExpiryDate { get; set; }
		#endregion
		#region Public Instance Methods
		#region Clone
		///<summary>
		/// Returns a new instance of <see cref="ViewEmployeePostponementDateProjection"/> whose properties
		/// match the current  instance.
		/// </summary>
		/// <returns>Cloned instance</returns>
		public override object Clone()
		{
			// The single date is assigned into a new instance over the same State reference.
			return 
				new ViewEmployeePostponementDateProjection(this.State)
				{
					PostponementExpiryDate = PostponementExpiryDate
				};
		}
		#endregion
		#region GetHashCode
        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms 
        /// and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            // Uses the same fixed seed as the pensions view, so equal expiry dates always give
            // equal hashes.
            int hash = 37;

            Hash(ref hash, PostponementExpiryDate);

            return hash;
        }
		#endregion
		#endregion
	}
}
