/*
 * Terms-of-employment text and period values. The constructor sets only StatementUpdateRequired
 * and the two duration fields, so the strings start null and EmpPeriodUntilDate starts at
 * default(DateTime).
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class TermsOfEmploymentEntity : IEntity, ICloneable
	{
		public TermsOfEmploymentEntity()
		{
			StatementUpdateRequired = false;
			EmpPeriodDuration = (short)0;
			EmployeePeriodDuration = (short)0;
		}

		public virtual string StatementOfEmployment { get; set; }

		public virtual bool StatementUpdateRequired { get; set; }

		public virtual string NoticePeriod { get; set; }

		public virtual string NoticeDetails { get; set; }

		public virtual string EmploymentPeriod { get; set; }

		public virtual string EmploymentDetails { get; set; }

		public virtual string SSPTerms { get; set; }

		public virtual string SSPDetails { get; set; }

		public virtual DateTime EmpPeriodUntilDate { get; set; }

		public virtual short EmployeePeriodDuration { get; set; }

		/// <summary>
		/// EmpPeriodDuration and EmployeePeriodDuration are separate properties; each is set in the
		/// constructor and copied on its own in Clone.
		/// </summary>
		public virtual short EmpPeriodDuration { get; set; }

		public virtual string EmpPeriodTimeScale { get; set; }

		/// <summary>
		/// Copies all twelve properties; a new property needs a matching line here, or clones will
		/// hold only the constructor default.
		/// </summary>
		public virtual object Clone()
		{
			return new TermsOfEmploymentEntity()
			{
				StatementOfEmployment = StatementOfEmployment,
				StatementUpdateRequired = StatementUpdateRequired,
				NoticePeriod = NoticePeriod,
				NoticeDetails = NoticeDetails,
				EmploymentPeriod = EmploymentPeriod,
				EmploymentDetails = EmploymentDetails,
				SSPTerms = SSPTerms,
				SSPDetails = SSPDetails,
				EmpPeriodUntilDate = EmpPeriodUntilDate,
				EmployeePeriodDuration = EmployeePeriodDuration,
				EmpPeriodDuration = EmpPeriodDuration,
				EmpPeriodTimeScale = EmpPeriodTimeScale
			};
		}
	}
}
