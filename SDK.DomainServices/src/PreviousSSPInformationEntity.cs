/*
 * Previous SSP information. The constructor zeroes the day counts and Average8WeeksPay and clears
 * all three flags, leaving StartOfPIW and EndOfPIW null.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class PreviousSSPInformationEntity : IEntity, ICloneable
	{
		public PreviousSSPInformationEntity()
		{
			WaitingDaysServed = 0;
			EntitledToSSP = 0;
			Transferred = false;
			Excluded = false;
			UseManualAveragePay = false;
			Average8WeeksPay = 0;
		}

		public virtual short WaitingDaysServed { get; set; }

		public virtual short EntitledToSSP { get; set; }

		public virtual bool Transferred { get; set; }

		public virtual bool Excluded { get; set; }

		public virtual DateTime? StartOfPIW { get; set; }

		public virtual DateTime? EndOfPIW { get; set; }

		public virtual bool UseManualAveragePay { get; set; }

		public virtual double Average8WeeksPay { get; set; }

		/// <summary>
		/// Copies all eight properties; a property added to the class must also be added here, or
		/// clones will lose its value.
		/// </summary>
		public virtual object Clone()
		{
			return new PreviousSSPInformationEntity()
			{
				WaitingDaysServed = WaitingDaysServed,
				EntitledToSSP = EntitledToSSP,
				Transferred = Transferred,
				Excluded = Excluded,
				StartOfPIW = StartOfPIW,
				EndOfPIW = EndOfPIW,
				UseManualAveragePay = UseManualAveragePay,
				Average8WeeksPay = Average8WeeksPay
			};
		}

	}
}
