/*
 * Stores holiday entitlement figures as parallel day and hour values: brought forward, taken,
 * remaining, booked, carried forward and booked this pay period. It also holds a
 * manual-entitlement switch with two manual amounts. The class calculates none of these values
 * from the others; DaysRemaining, for example, holds whatever was last assigned. The constructor
 * sets every figure to zero and the switch off. Clone copies each property into a new instance.
 */
#region using

using System.ComponentModel.DataAnnotations;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

#endregion

namespace SDK.DomainServices
{
	public class HolidayEntitlementEntity : IEntity, System.ICloneable
	{
		public HolidayEntitlementEntity()
		{
			// These values already equal the defaults for double and bool. The assignments only
			// make the starting state explicit, and each one passes through the virtual setter.
			this.DaysBroughtForward = 0;
			this.DaysTaken = 0;
			this.DaysRemaining = 0;
			this.DaysBooked = 0;
			this.HoursBroughtForward = 0;
			this.HoursTaken = 0;
			this.HoursRemaining = 0;
			this.HoursBooked = 0;
			// Manual entitlement starts disabled, and both manual amounts start at zero.
			this.UseManualEntitlement = false;
			this.ManualEntitlement = 0;
			this.ManualEmployeeEntitlement = 0;
			this.DaysCF = 0;
			this.HoursCF = 0;
			this.DaysBookedThisPayPeriod = 0;
			this.HoursBookedThisPayPeriod = 0;

		}

		public virtual double DaysBroughtForward
		{
			get;
			set;
		}
		public virtual double DaysTaken
		{
			get;
			set;
		}
		public virtual double DaysRemaining
		{
			get;
			set;
		}
		public virtual double DaysBooked
		{
			get;
			set;
		}

		public virtual double HoursBroughtForward
		{
			get;
			set;
		}
		public virtual double HoursTaken
		{
			get;
			set;
		}
		public virtual double HoursRemaining
		{
			get;
			set;
		}
		public virtual double HoursBooked
		{
			get;
			set;
		}

		public virtual bool UseManualEntitlement
		{
			get;
			set;
		}

		public virtual double ManualEntitlement
		{
			get;
			set;
		}

		public virtual double ManualEmployeeEntitlement
		{
			get;
			set;
		}

		public virtual double DaysCF
		{
			get;
			set;
		}

		public virtual double HoursCF
		{
			get;
			set;
		}

		public virtual double DaysBookedThisPayPeriod
		{
			get;
			set;
		}

		public virtual double HoursBookedThisPayPeriod
		{
			get;
			set;
		}

		/// <summary>
		/// All members are doubles or a bool, so the copies are independent values. A property
		/// missing from this initializer would come out of Clone with the constructor's zero or
		/// false.
		/// </summary>
		public virtual object Clone()
		{
			HolidayEntitlementEntity ret = new HolidayEntitlementEntity
				{
					DaysBroughtForward = this.DaysBroughtForward,
					DaysTaken = this.DaysTaken,
					DaysRemaining = this.DaysRemaining,
					DaysBooked = this.DaysBooked,
					HoursBroughtForward = this.HoursBroughtForward,
					HoursTaken = this.HoursTaken,
					HoursRemaining = this.HoursRemaining,
					HoursBooked = this.HoursBooked,
					UseManualEntitlement = this.UseManualEntitlement,
					ManualEntitlement = this.ManualEntitlement,
					ManualEmployeeEntitlement = this.ManualEmployeeEntitlement,
					DaysCF = this.DaysCF,
					HoursCF = this.HoursCF,
					DaysBookedThisPayPeriod = this.DaysBookedThisPayPeriod,
					HoursBookedThisPayPeriod = this.HoursBookedThisPayPeriod
				};
			return ret;
		}
	}
}
