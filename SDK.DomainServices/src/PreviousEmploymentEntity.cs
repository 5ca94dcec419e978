/*
 * Details of an employee's previous employment. There is no constructor, so the strings and
 * DateLeftPreviousEmployment start null and Wk1BasisPreviousEmployment starts false. Clone copies
 * all five properties into a new instance.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class PreviousEmploymentEntity : IEntity, ICloneable
	{
		public virtual string PreviousTaxDistrict { get; set; }

		public virtual string PreviousTaxRef { get; set; }

		public virtual DateTime? DateLeftPreviousEmployment { get; set; }

		public virtual string TaxCodePreviousEmployment { get; set; }

		public virtual bool Wk1BasisPreviousEmployment { get; set; }

		public virtual object Clone()
		{
			return new PreviousEmploymentEntity()
			{
				PreviousTaxDistrict = PreviousTaxDistrict,
				PreviousTaxRef = PreviousTaxRef,
				DateLeftPreviousEmployment = DateLeftPreviousEmployment,
				TaxCodePreviousEmployment = TaxCodePreviousEmployment,
				Wk1BasisPreviousEmployment = Wk1BasisPreviousEmployment
			};
		}
	}
}
