using System;

using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// A auto-generated Projection
	/// </summary>
	public class ViewCostCentresProjection : BaseProjectedDomainEntity<ViewCostCentresIdentifier>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ViewCostCentresProjection"/> class.
		/// </summary>
		/// <param name="state">The state this Projection should represent.</param>
		public ViewCostCentresProjection(IState state) : base(state)
		{
		}

		/// <summary>
		/// Establishes the type of the ProjectionOf entity.
		/// </summary>
		public override Type EntityType
		{
			// Constant mapping to the projected entity type.
			get { return typeof(ViewCostCentresEntity); }
		}

		/// <summary>
		/// Returns a deep copy of this object.
		/// </summary>
		/// <returns>A System.Object that is a deep copy of this object.</returns>
		public override object Clone()
		{
			// Only two strings are copied, and the copy receives the same State instance as the
			// original.
			return new ViewCostCentresProjection(State)
			       	{
			       		CCReference = CCReference, 
			       		CCName = CCName};
		}

		#region Property and Hash
		/// <summary>
		/// The hash covers CCReference and CCName only. Two cost centres with equal reference and
		/// name values produce the same hash.
		/// </summary>
		public override int GetHashCode()
		{
			// Same seed, 37, as the sibling projections.
			int hash = 37;
			Hash(ref hash, CCReference);
			Hash(ref hash, CCName);
			return hash;
		}
		
		/// <summary>
		/// Gets or Sets the CCReference
		/// </summary>
		public virtual string CCReference { get; set; }
		
		/// <summary>
		/// Gets or Sets the CCName
		/// </summary>
		public virtual string CCName { get; set; }
		#endregion
	}
}
