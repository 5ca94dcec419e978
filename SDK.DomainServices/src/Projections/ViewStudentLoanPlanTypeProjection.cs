/*
 * Carries one plan type record, a numeric SLRType with a description and optional start and end
 * dates, projected as ViewStudentLoanPlanTypeEntity; Clone and GetHashCode cover the same four
 * properties.
 */
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.DomainServices.Projections
{
	public class ViewStudentLoanPlanTypeProjection : BaseProjectedDomainEntity<ViewStudentLoanPlanTypeIdentifier>
	{
		public ViewStudentLoanPlanTypeProjection(IState state)
			: base(state)
		{
		}

		public override Type EntityType
		{
			get
			{
				return typeof(ViewStudentLoanPlanTypeEntity);
			}
		}

		public override object Clone()
		{
			// The description string is shared by reference, but strings are immutable, so neither
			// copy can alter it for the other.
			return new ViewStudentLoanPlanTypeProjection(State)
			{
				SLRType=SLRType,
				SLRTypeDescription= SLRTypeDescription,
				SLRTypeEffectiveFromDate =SLRTypeEffectiveFromDate,
				SLRTypeEndDate=SLRTypeEndDate
			};
		}

		public override int GetHashCode()
		{
			int hashCode = 37;
			Hash(ref   hashCode,SLRType);
			Hash(ref   hashCode,SLRTypeDescription);
			Hash(ref   hashCode,SLRTypeEffectiveFromDate);
			Hash(ref   hashCode,SLRTypeEndDate);
			return hashCode;
		}

		public virtual int SLRType
		{
			get;
			set;
		}

		public virtual string SLRTypeDescription
		{
			get;
			set;
		}

		/// <summary>
		/// Both dates are nullable, so either bound can be absent; nothing here checks that the
		/// start precedes the end.
		/// </summary>
		public virtual DateTime? SLRTypeEffectiveFromDate
		{
			get;set;
		}

		public virtual DateTime? SLRTypeEndDate
		{
			get;set;
		}
	}
}
