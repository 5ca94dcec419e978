/*
 * Holds the date and flag values projected from ViewCyclicalReenrolmentDetailsHistoryEntity, along
 * with a copy method and a hash computed from those values. Clone and GetHashCode each list all
 * seven properties, so a newly added property has to be added to both before it is copied or
 * affects the hash.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Projection onto the entity ViewCyclicalReenrolmentDetailsHistoryEntity
    /// </summary>
    public class ViewCyclicalReenrolmentDetailsHistoryProjection : BaseProjectedDomainEntity<ViewCyclicalReenrolmentDetailsHistoryIdentifier>
    {
		public ViewCyclicalReenrolmentDetailsHistoryProjection(IState state) : base(state) {}
	
		/// <summary>
		///  Gets the type of the entity being projected onto
		/// </summary>
		public override Type EntityType { get { return typeof(ViewCyclicalReenrolmentDetailsHistoryEntity); } }
		
		/// <summary>
		///  Gets a copy of the entity
		/// </summary>
		public override object Clone()
		{
			// The copy is built with this projection's State and an object initializer that sets
			// each property from this instance.
			return new ViewCyclicalReenrolmentDetailsHistoryProjection(this.State) {
				CRPeriodStart = CRPeriodStart, CRDate = CRDate, AnniversaryDate = AnniversaryDate, CRSettingsConfirmed = CRSettingsConfirmed, InfoPromptShown = InfoPromptShown, ExcludeOptOutEmployeesFromCR = ExcludeOptOutEmployeesFromCR, CRPeriodEnd = CRPeriodEnd
			};
		}

		public override int GetHashCode()
		{
 			// Starts from 37 and passes the running result by ref to Hash once per property, so
 			// each call updates it in turn.
 			int result = 37;
			Hash(ref result, CRPeriodStart);
			Hash(ref result, CRDate);
			Hash(ref result, AnniversaryDate);
			Hash(ref result, CRSettingsConfirmed);
			Hash(ref result, InfoPromptShown);
			Hash(ref result, ExcludeOptOutEmployeesFromCR);
			Hash(ref result, CRPeriodEnd);
			return result;
		}
		public virtual DateTime? CRPeriodStart { get; set; }
		public virtual DateTime? CRDate { get; set; }
		/// <summary>
		/// Unlike the other dates, AnniversaryDate is not nullable, so it reads as
		/// DateTime.MinValue until set.
		/// </summary>
		public virtual DateTime AnniversaryDate { get; set; }
		public virtual Boolean CRSettingsConfirmed { get; set; }
		public virtual Boolean InfoPromptShown { get; set; }
		public virtual Boolean ExcludeOptOutEmployeesFromCR { get; set; }
		public virtual DateTime? CRPeriodEnd { get; set; }
    }
}
